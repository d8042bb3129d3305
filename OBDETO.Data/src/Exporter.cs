using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Ionic.Zip;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using MellaVan.Data;

namespace OBDETO.Data
{
  /// <summary>
  /// Packs a node, its files, their directories and a manifest into a zip at ResultPath. Process
  /// reports progress to the BackgroundWorker and stops when it asks to cancel.
  /// </summary>
  public class Exporter
  {
    private readonly BaseNode SrcNode;
    /// <summary>
    /// Путь к экспортируемому файлу
    /// </summary>
    private readonly String ResultPath;
    private readonly ExportFileCollector Collector;
    /// <summary>
    /// Комментарии пользователя, добавленные в узел "Экспорт"
    /// </summary>
    private readonly String Comments;
    private BackgroundWorker Worker { get; set; }

    public Exporter(BaseNode srcNode, String resultPath, ExportFileCollector collector, String comments)
    {
      SrcNode = srcNode;
      ResultPath = resultPath;
      Collector = collector;
      Comments = comments;
    }

    /// <summary>
    /// Nodes are SrcNode plus its children; file nodes are dropped unless Documents is set. TCC
    /// settings go in only with the Settings flag, otherwise null.
    /// </summary>
    ExportManifest CreateManifest()
    {
      // Создаем список узлов для экспорта
      List<BaseNode> nodes = new List<BaseNode>();
      // Добавляем узел, выбранный для экспорта
      nodes.Add(SrcNode);
      // Добавляем его дочерние узлы
      BaseNode[] childs = SrcNode.GetChilds(true);
      if (childs != null)
      {
        // проверяем, нужно ли добавлять дочерние узлы "Документы"
        if ((Collector.Flags & eExpDataTypes.Documents) != eExpDataTypes.Documents)
          childs = childs.Where(o => !(o is FileNode)).ToArray();
        if (childs.Length > 0)
        {
          nodes.AddRange(childs);
        }
      }
      // This filter applies to SrcNode too, so it stays only if its vId is in the list.
      if (Collector.SelectedNode_vIds != null)
      {
        // Если задан список дочерних узлов для экспорта
        // оставляем в списке лишь их и сам узел для экспорта
        nodes = nodes
          .Where(o => Collector.SelectedNode_vIds.Contains(o.vId))
          .ToList();
      }

      // Получаем текущую версию приложения
      Version ver = Assembly.GetExecutingAssembly().GetName().Version;

      // Создаем манифест
      ExportManifest man = new ExportManifest(
        SrcNode,
        nodes,
        Collector.Flags,
        ver.ToString(),
        Comments,
        (Collector.Flags & eExpDataTypes.Settings) == eExpDataTypes.Settings 
          ? Collector.TCCs.Values.ToArray() 
          : null);
      return man;
    }

    public void Process(BackgroundWorker worker)
    {
      // Если файл уже существовал - удаляем его.
      if (File.Exists(ResultPath))
        File.Delete(ResultPath);

      Worker = worker;
      bool isCanceled = false;

      // Entry names and comments are encoded as UTF-8.
      using (ZipFile zip = new ZipFile(ResultPath, Encoding.UTF8))
      {
        zip.AddProgress += new EventHandler<AddProgressEventArgs>(zip_AddProgress);
        zip.SaveProgress += new EventHandler<SaveProgressEventArgs>(zip_SaveProgress);

        String DIR_ROOT = SrcNode.FDb.RootDir;
        
        // Получить список всех путей к узлам
        List<String> allFilePaths = Collector.GetAllPaths();
        // Получить список директорий, в котором содержател файлы или поддиректории
        List<String> allDirPaths = allFilePaths
          .Select(o => Path.GetDirectoryName(o))
          .Distinct()
          .Select(o => Helper.RemovePrefixI(o, DIR_ROOT + Path.DirectorySeparatorChar))
          .ToList();

		//
		// Добавляем в список пути верхних директорий (с сохранением отсортированной последовательности полного пути), 
		// чтобы добавились верхние директории подиректорий.
		//
		int i;
		string[] arr;
		string pathPart;
		int subInd;
		string SEP = Path.DirectorySeparatorChar + "";
		// allDirPaths grows inside this loop and Count is re-read on each pass, so added ancestors
		// are visited too. Joining the first subInd parts adds every ancestor but not the path
		// itself: "a\b\c" adds "a" and "a\b". subInd 0 gives an empty string, which is skipped.
		for (i = 0; i < allDirPaths.Count; i++)
		{
			arr = allDirPaths[i].Split(Path.DirectorySeparatorChar);
			for (subInd = 0; subInd < arr.Length; subInd++)
			{
				pathPart = String.Join(SEP, arr, 0, subInd);
				if (!pathPart.IsEmpty() && !allDirPaths.Contains(pathPart))
					allDirPaths.Add(pathPart);
			}
		}

        // Добавляем файлы
        foreach (var item in allFilePaths)
        {
          var dir = Path.GetDirectoryName(item);
          // Root prefix and leading separator are removed, so files directly in DIR_ROOT go to the
          // archive root.
          var dirRel = Helper.RemovePrefixI(Helper.RemovePrefixI(dir, DIR_ROOT), Path.DirectorySeparatorChar.ToString());
          var ext = Path.GetExtension(item);
          ext = ext.ToLower();
          ZipEntry e = zip.AddFile(item, dirRel);
          // Archives are stored without recompression. ext is lower-cased so the test ignores
          // case.
          if (Helper.In(ext, ".zip", ".rar"))
            e.CompressionLevel = Ionic.Zlib.CompressionLevel.None;

          // Проверка на завершение работы
          if (worker.CancellationPending)
          {
            // Cancel is checked after each file is added. The remaining files are skipped, but the
            // archive is still saved and then deleted below.
            isCanceled = true;
            break;
          }
        }

        // Добавляем каталоги, 
        // упорядочив по полному пути директорий по возрастанию,
        // чтобы вышележащие директории добавлялись первыми.
        allDirPaths = allDirPaths.OrderBy(o => o).ToList();
        foreach (var item in allDirPaths)
        {
          DirectoryInfo di = new DirectoryInfo(Path.Combine(DIR_ROOT, item));
          // Directories missing on disk get no entry of their own.
          if (di.Exists)
          {
            ZipEntry e = zip.AddDirectoryByName(item);
            e.ModifiedTime = di.LastWriteTimeUtc;
            e.CreationTime = di.CreationTimeUtc;
            e.AccessedTime = di.LastAccessTimeUtc;
          }
        }

        // Создаем манифест, сериализуем и сохраняем в архив 
        ExportManifest manifest = CreateManifest();
        String xmlManifest = Helper.SerializeToString(manifest, false, false, true);
        zip.AddEntry("obdeto.export", xmlManifest, Encoding.UTF8);

        zip.Save();
      }

      // Cancelling during Save sets e.Cancel in zip_SaveProgress. Either way the partial file is
      // deleted, and a failed delete is ignored.
      if (isCanceled || worker.CancellationPending)
      {
        // Удаляем частично запакованный файл, так как работа была прервана пользователем.
        try
        {
          if (File.Exists(ResultPath))
            File.Delete(ResultPath);
        }
        catch (Exception)
        { }
      }
    }

    private int fPercent;
    private String fEntryMsg;
    private DateTime? fLastEntryBytesRead;

    void zip_SaveProgress(object sender, SaveProgressEventArgs e)
    {
      if (e.EventType == Ionic.Zip.ZipProgressEventType.Saving_BeforeWriteEntry)
      {
        // Подсчет процентов работы
        fPercent = (int)(e.EntriesSaved / (0.01 * e.EntriesTotal));

        fEntryMsg = Helper.Fill("{0} - ({1}/{2})", e.CurrentEntry.FileName, e.EntriesSaved, e.EntriesTotal);
        Worker.ReportProgress(fPercent, fEntryMsg);
      }
      else if (e.EventType == Ionic.Zip.ZipProgressEventType.Saving_EntryBytesRead)
      {
        // Byte progress within an entry is reported at most once per 300 ms, appended to the last
        // entry message.
        if (fLastEntryBytesRead == null ||
          DateTime.Now.Subtract(fLastEntryBytesRead.Value) > TimeSpan.FromMilliseconds(300))
        {
          var msg = Helper.Fill("{0}   ({1:N0}%)", fEntryMsg, e.BytesTransferred / (0.01 * e.TotalBytesToTransfer));
          Worker.ReportProgress(fPercent, msg);
          fLastEntryBytesRead = DateTime.Now;
        }
      }

      if (Worker.CancellationPending)
      {
        e.Cancel = true;
      }
    }

    void zip_AddProgress(object sender, AddProgressEventArgs e)
    {
      if (e.CurrentEntry != null)
      {
        // Zero total bytes report 0 instead of dividing by zero.
        var pos = e.TotalBytesToTransfer > 0 ? e.BytesTransferred * 100 / e.TotalBytesToTransfer : 0;
        Worker.ReportProgress((int)pos, e.CurrentEntry.FileName);
      }
    }
  }
}

/*
 * Replays a recorded log of firmware-upload events into the upload control, paced by the recorded
 * timestamps. Once the form is shown, a background worker reads the log file and splits it into
 * records. It sleeps between records by their time gap divided by TimeMultiplier, then reports
 * each record. The progress handler passes each record to the control on the UI thread. Window
 * settings are applied at construction and saved when a close is allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using CYDENOR.Common;
using OBDETO.Data.ConnectionLog;
using OBDETO.RC5;
using OBDETO.AllDevices;
using MellaVan.Data;

namespace VeltaRio.Forms
{
   public partial class frmTestRC5FwUpload : Form
   {
      private frmTestRC5FwUpload()
      {
         InitializeComponent();
      }

      public frmTestRC5FwUpload(string logPath, FwVerPair[] fwVers, Metabase meta, bool devMode, eLangs lang, int timeMultiplier = 1)
         : this()
      {
         LoadSettings();
         LogPath = logPath;
         TimeMultiplier = timeMultiplier;
         ctrlRC5FwUpload21.Init(fwVers, meta, devMode, lang);
      }

      private String LogPath
      {
         get;
         set;
      }

      private int TimeMultiplier
      {
         get;
         set;
      }

      /// <summary>
      /// Splitting on endTag drops the tag, so it is appended back to each piece before
      /// deserializing. Blank pieces are skipped, such as whitespace after the last tag:
      /// "&lt;a&gt;1&lt;/a&gt;\n&lt;a&gt;2&lt;/a&gt;\n" split on "&lt;/a&gt;" gives "&lt;a&gt;1",
      /// "\n&lt;a&gt;2" and "\n", and only the first two are kept.
      /// </summary>
      private static List<T> LoadRolledXml<T>(String path, String endTag)
      {
         String cont = File.ReadAllText(path, Encoding.UTF8);

         List<T> ret = new List<T>();

         String[] recs = cont.Split(new String[] { endTag },
                                    StringSplitOptions.RemoveEmptyEntries);
         foreach (var rec in recs)
         {
            String recTrim = rec.Trim();
            if (Helper.IsEmpty(recTrim))
               continue;

            recTrim = recTrim + endTag;

            T t = Helper.DeserializeFromString<T>(recTrim);
            ret.Add(t);
         }

         return ret;
      }

      private void NextRec(object rec, DateTime time, ref DateTime prevTime)
      {
         TimeSpan ts = time.Subtract(prevTime);

         // The recorded gap is scaled down by TimeMultiplier, so a 3000 ms gap with multiplier 2
         // sleeps 1500 ms. A multiplier of 0 uses a fixed 200 ms instead of dividing.
         int sleep = TimeMultiplier == 0 ? 200 : (int) (ts.TotalMilliseconds / TimeMultiplier);

         Thread.Sleep(sleep);

         prevTime = time;

         // The percentage is always 0; the record itself travels in UserState.
         worker.ReportProgress(0, rec);
      }

      private void worker_DoWork(object sender, DoWorkEventArgs e)
      {
         BackgroundWorker bw = sender as BackgroundWorker;

         // A path ending in connlog.xml is read as ConnLogRec entries; any other path is read as
         // RC5SrvNotify entries.
         if (Helper.EndsWithI(LogPath, "connlog.xml"))
         {
            //
            // 1. Conn Log Xml.
            //
            var recs = LoadRolledXml<ConnLogRec>(LogPath, "</ConnLogRec>");

            if (recs.Count > 0)
            {
               // Starting prevTime at the first record's time makes the first record play with no
               // delay.
               DateTime prevTime = recs.First().Time;
               foreach (var rec in recs)
               {
                  NextRec(rec, rec.Time, ref prevTime);
               }
            }
         }
         else
         {
            //
            // 2. Notify Xml.
            //
            var notifies = LoadRolledXml<RC5SrvNotify>(LogPath, "</Notify>");

            if (notifies.Count > 0)
            {
               DateTime prevTime = notifies.First().Time;
               foreach (var notify in notifies)
               {
                  NextRec(notify, notify.Time, ref prevTime);
               }
            }
         }
      }

      /// <summary>
      /// Runs on the UI thread and routes each record by its type; any other UserState is ignored.
      /// </summary>
      private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         if (e.UserState is RC5SrvNotify)
         {
            ctrlRC5FwUpload21.ReportProgress((RC5SrvNotify)e.UserState);
            return;
         }

         if (e.UserState is ConnLogRec)
         {
            ctrlRC5FwUpload21.ReportProgress((ConnLogRec)e.UserState);
            return;
         }
      }

      private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
      }

      private void frmTestFwUpload_Shown(object sender, EventArgs e)
      {
         // Replay starts only after the form is visible.
         worker.RunWorkerAsync();
      }

      //
      // Events
      //
      private void frmTestRC5FwUpload_FormClosing(object sender, FormClosingEventArgs e)
      {
         // The dialog stays open while the control disallows closing, and settings are saved only
         // on a close that goes through.
         if (!ctrlRC5FwUpload21.AllowClose)
         {
            e.Cancel = true;
            return;
         }

         SaveSettings();
         return;
      }

      private void ctrlRC5FwUpload21_OnUserAbort(object sender, EventArgs e)
      {
      }

      private void ctrlRC5FwUpload21_OnCloseClick(object sender, EventArgs e)
      {
         // Setting DialogResult before Close makes ShowDialog return OK to the caller.
         DialogResult = DialogResult.OK;
         Close();
      }

      //
      // Settings
      //
      private void LoadSettings()
      {
         VeltaRio.UIS.UISettings.S.ApplyWnd(this);
      }

      private void SaveSettings()
      {
         VeltaRio.UIS.UISettings.S.SaveWnd(this);
      }
   }
}

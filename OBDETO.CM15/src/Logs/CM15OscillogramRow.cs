/*
 * Holds one sampled instant of a CM15 oscillogram: its id, driver sequence number, sample time, a
 * float array of measurements and a bit-packed alert array. Rows round-trip through a
 * size-prefixed binary log (ToStorage(BinaryWriter) and LoadRecordsFromStorage, which calls the
 * private FromStorage per record) and through a delimited text form. Measurements and alerts are
 * addressed by 1-based data-point numbers, which ToVisualTableRow resolves from the cached struct
 * tree to fill DataTable columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.IO;
using System.ComponentModel;

using MellaVan.Data;
using System.Data.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;

namespace OBDETO.CM15.Logs
{
  
  [Serializable]
  public class CM15OscillogramRow : CM15BaseLogRec, IOscillogramRow
  {
    public const int VER = 1;
    
    /// <summary>
    /// Filled from the first byte of each binary record and written back unchanged.
    /// </summary>
    public byte Ver { get; set; }

    
    #region Props

    [XmlAttribute("OscId")]
    public uint OscId { get; set; }
    
    /// <summary>
    /// Порядковый моментальный снимок от драйвера
    /// </summary>
    [XmlAttribute("N")]
    public int Number { get; set; }
    
    /// <summary>
    /// // sample Time (ms)
    /// StartTime = 2016-05-23T15:43:45.0120000Z
    /// StopTime = 2016-05-23T15:43:46.3956000Z
    /// </summary>
    [XmlAttribute("SmTime")]
    public uint SampleTime { get; set; }
    
    /// <summary>
    /// Derived only on load as SampleTime / 1000, so 1500 ms gives 1.5; it has no setter for
    /// callers.
    /// </summary>
    [XmlIgnore]
    public double TimeMs { get; private set; }

    /// <summary>
    /// Indexed by data point minus one, so data point 1 is Meas[0].
    /// </summary>
    [XmlArrayItem("i"), XmlArray("Meas")]
    public float[] Meas { get; set; }

    /// <summary>
    /// Packed eight alert flags per byte, least significant bit first.
    /// </summary>
    [XmlArray("Alerts"), XmlArrayItem("i")]
    public byte[] Alerts { get; set; }

    #endregion
    
    #region Справочники конкретных элементов

    #region Сброшенные УРОВ
    /// <summary>
    /// 0-7: 1й слот, сработал уров
    /// 8-15: 2й слот
    /// 16-23: 3й слот
    /// 24-31: 4й слот
    /// </summary>
    internal static void SetBool(byte[] arr, int bitNo, bool val)
    {
      //Как считать byte[] 4x8=32 битов
      //[0][.bits]
      //[1][.bits]
      //2, 3

      int idx = bitNo / 8;
      // A bit number past the array end is ignored instead of growing the array.
      if (idx < 0 || idx >= arr.Length) return;

      //узнать позицию бита в байте: -1 [0-7]
      bitNo &= 0x7;

      // Example: bitNo 10 gives idx 1 and bit 2, so value true ORs 0x04 into arr[1] and false ANDs
      // with 0xFB.
      if (val) arr[idx] |= (byte)(1 << bitNo);
      else arr[idx] &= (byte)~(1 << bitNo);
    }

    static bool? GetBool(byte[] arr, int bitNo)
    {
      //идекс byte[]
      int idx = bitNo / 8;
      // Null means the flag is not present, as opposed to false.
      if(arr == null || idx < 0 || idx >= arr.Length)
        return null;

      return ((arr[idx] & (0x1 << (bitNo&7))) != 0);
    }

    public bool? GetBool(int dp)
    {
      // Data points are 1-based, so dp 10 reads bit 9, that is bit 1 of Alerts[1].
      return GetBool(Alerts, dp - 1);
    }
    bool? GetBool(eDPOscAlert dp)
    {
      return GetBool((int)dp);
    }
    #endregion

    #region Замеры

    public float? GetFloat(int dp)
    {
      //dp начинаются с 1
      int idx = dp - 1;
      // Returns null when there are no measurements or the data point lies past the array end.
      if (Meas != null && idx < Meas.Length)
        return Meas[idx];
      else return null;
    }
    float? GetFloat(eDPOscMeas dp)
    {
      return GetFloat((int)dp);
    }
    internal void SetFloat(eDPOscMeas dp, float val)
    {
      //dp начинаются с 1
      int idx = (int)dp - 1;
      // Writes past the array end are dropped silently, keeping the array length fixed.
      if (Meas!=null && idx < Meas.Length)
         Meas[idx] = val;      
    }

    #endregion

    #endregion
    protected override bool EnumColumnsAsInt
    {
      get
      {
        return true;
      }
    }

    protected override eSysStructs GetRecStructType()
    {
      return eSysStructs.CM15OSC;
    }

    protected override StructTree GetRecTree(Metabase meta)
    {
      // Trees are looked up through StructTreeCache by struct type, CM15 series and metabase, not
      // rebuilt per row.
      return StructTreeCache.Get(GetRecStructType(), eDevSeries.CM15, meta);
    }

    #region Storage

    #region String
    public override void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang
      , bool devMode, eBuildTypes buildType, LogRecCache cache)
    {
      dr["OscId"] = OscId;
      dr["Number"] = Number;
      dr["TimeMs"] = TimeMs;
      dr["DateTime"] = Time;

      try
      {
        // iLastDS picks the source: 1 reads a measurement, 2 reads an alert flag; other values
        // leave the column untouched. A null result is stored as DBNull.
        foreach (var kvp in cache.ColumnMembers)
        {
          var m = kvp.Value as StructTreeNode;

          if (m.iLastDS == 1)
            dr[kvp.Key] = (object)GetFloat(m.iLastDP.Value) ?? (object)DBNull.Value;

          else if (m.iLastDS == 2)
            dr[kvp.Key] = (object)GetBool(m.iLastDP.Value) ?? (object)DBNull.Value;
        }
      }
      catch(Exception ex)
      {
        // Any failure while filling dynamic columns is handed to HandleRowError; the four fixed
        // columns are already set.
        HandleRowError(ex, dr, devMode);
      }
    }

    #endregion


    /// <summary>
    /// Counts the record body only, not the leading size byte. With 16 measurements and 4 alert
    /// bytes: 1+1+4+4+4+1+64+1+4 = 84. Convert.ToByte throws OverflowException if Meas.Length * 4
    /// exceeds 255. Meas and Alerts must be non-null.
    /// </summary>
    byte GetStructSize()
    {
      byte size = 0;
      size++; //ver
      size++; //objVer
      size += 4; //OscId
      size += 4; //Number
      size += 4; //SampleTime

      //Meas
      size++; //meas length
      size += Convert.ToByte(Meas.Length * 4);

      //Alerts
      size++; //alerts length
      size += Convert.ToByte(Alerts.Length);

      return size;
    }

    public void ToStorage(BinaryWriter writer)
    {
      byte size = GetStructSize();
      // The position before the size byte is kept to verify the body length afterwards.
      long startPos = writer.BaseStream.Position;
      writer.Write(size); //size

      writer.Write(Ver);
      writer.Write((byte)ObjVer);

      writer.Write(OscId);
      
      writer.Write(Number);

      writer.Write(SampleTime);

      writer.Write((byte)Meas.Length);
      //Массив байтов: рекорд float[Meas.Length] = float[16]
      for (int i = 0; i < Meas.Length; i++)
        writer.Write(BitConverter.GetBytes(Meas[i]));

      writer.Write((byte)Alerts.Length);
      writer.Write(Alerts); //массив как байты

      // Subtracting 1 excludes the size byte itself, so the check compares exactly the body
      // against GetStructSize.
      if (writer.BaseStream.Position - 1 - startPos != size)
        throw new Exception("Incorrect osc struct size written");
    }

    /// <summary>
    /// Загрузить запись
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="size">размер структуры</param>
    /// <returns></returns>
    bool FromStorage(byte[] bytes, byte size, uint? oscId)
    {
      // Parses a record body in the order ToStorage writes it, after the size byte has already
      // been consumed.
      int byteIdx = 0;
      byte len;
      int i;
      int idxAlert;

      try
      {
        Ver = bytes[byteIdx++];

        ObjVer = (int)bytes[byteIdx++];
        // Only object versions 1 and 2 are accepted; others go to the catch below and are rethrown
        // with the raw bytes.
        if (!ObjVer.In(1, 2))
          throw new Exception(Helper.Fill("Unknown oscObjVer={0}", ObjVer));

        OscId = BitConverter.ToUInt32(bytes, byteIdx);
        byteIdx += 4;

        // When a specific oscillogram is requested, rows of other oscillograms are rejected with
        // false so the loader skips them.
        if(oscId != null && OscId != oscId.Value)
        {
          //мусор
          return false;
        }

        Number = BitConverter.ToInt32(bytes, byteIdx);
        byteIdx += 4;

        SampleTime = BitConverter.ToUInt32(bytes, byteIdx);
        byteIdx += 4;

        TimeMs = (double)SampleTime / 1000;

        #region DateTime
        // Time is an offset from DateTime.MinValue shifted by one hour. SampleTime 1500 gives
        // 01:00:01.500 on that minimum date.
        var zero = DateTime.MinValue;
        //UTC+1
        Time = zero
          .AddHours(1) //+1 для БДА и для лога. В рекорд лога стандартный DateTime, в консоли для оформления донастраиваем
          .AddMilliseconds((double)SampleTime);
        #endregion

        
        len = bytes[byteIdx++];
        // A zero length leaves Meas or Alerts unassigned rather than empty.
        if (len > 0)
        {
          Meas = new float[len];
          for (i = 0; i < len; i++)
          {
            Meas[i] = BitConverter.ToSingle(bytes, byteIdx);
            byteIdx += 4;
          } //for
        } //if 

        len = bytes[byteIdx++];
        if (len > 0)
        {
          Alerts = new byte[len];
          for (idxAlert = 0; idxAlert < len; idxAlert++)
          {
            Alerts[idxAlert] = bytes[byteIdx++];
          }
        }
      }
      catch(Exception ex)
      {
        // Only the first size bytes of the shared buffer are dumped, since it can hold leftovers
        // of longer earlier records.
        throw new Exception("Can't parse OscRow: " + BitConverter.ToString(Helper.Slice(bytes, 0, size)), ex);
      }
      return true;
    }

    public static List<CM15OscillogramRow> LoadRecordsFromStorage(string path, BackgroundWorker worker, uint? oscId)
    {
      var list = new List<CM15OscillogramRow>();
      if (!File.Exists(path)) return list;

      using (var fs = File.OpenRead(path))
      {
        if (fs.Length == 0) return list;

        // pp is the byte count of one percent of the file, at least 1, so tiny files do not divide
        // by zero.
        long pp = Math.Max(1, fs.Length / 100);
        int slidingIdx = 0;
        int prevSlidingIdx = 0;
        long curPos = 0;

        var buff = new byte[4096];
        while (true)
        {
          if (worker != null)
          {
            // slidingIdx counts percent steps crossed; progress is reported once every ten steps,
            // with that count as the value.
            long ppNew = fs.Position / pp;
            //report
            if (curPos != ppNew)
            {
              curPos = ppNew;
              slidingIdx++;
              if ((slidingIdx - prevSlidingIdx) >= 10)
              {
                prevSlidingIdx = slidingIdx;
                worker.ReportProgress(slidingIdx);
              }
            }
          }

          //Общая длина записи без учета размера структуры
          int size = fs.ReadByte();
          // ReadByte returns -1 at end of file, which ends the loop normally.
          if (size < 0) break; //весь лог прочитан

          var row = new CM15OscillogramRow();
          // A short read means a truncated final record, which stops loading and keeps the rows
          // already read.
          byte t = Convert.ToByte(size);
          //тело записи
          if (fs.Read(buff, 0, size) != t)
            break;
          if(row.FromStorage(buff, t, oscId))
            list.Add(row);
        }
      }
      return list;
    }
    #endregion

    #region Text storage
    /// <summary>
    /// Text line of the row: OscId, Number, SampleTime, measures (compact hex of floats) and alerts
    /// (compact hex).
    /// </summary>
    public override string ToStorage()
    {
      // A null Meas is written as an empty array and null Alerts as an empty string.
      return ToStorage(OscId.ToString(), Number.ToString(), SampleTime.ToString(), Meas ?? new float[0],
        Alerts == null ? "" : Alerts.ByteArrayToCompactHex());
    }

    protected override bool FromStorage(string[] parts, int startIdx)
    {
      // Five fields from startIdx are required: id, number, sample time, measurement hex and alert
      // hex.
      if (parts.Length < startIdx + 5)
        return false;
      OscId = uint.Parse(parts[startIdx]);
      Number = int.Parse(parts[startIdx + 1]);
      SampleTime = uint.Parse(parts[startIdx + 2]);
      TimeMs = SampleTime / 1000d;
      var measBuf = parts[startIdx + 3].IsEmpty() ? new byte[0] : parts[startIdx + 3].CompactHexToByteArray();
      // Every four bytes become one float; trailing bytes that do not fill a float are dropped.
      Meas = new float[measBuf.Length / 4];
      Buffer.BlockCopy(measBuf, 0, Meas, 0, Meas.Length * 4);
      // An empty alert field restores Alerts as null, mirroring how null was written.
      Alerts = parts[startIdx + 4].IsEmpty() ? null : parts[startIdx + 4].CompactHexToByteArray();
      return true;
    }
    #endregion
  }
}

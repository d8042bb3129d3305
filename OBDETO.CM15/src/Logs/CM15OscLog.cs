/*
 * Handles the oscillogram journal, where each download is one waveform instead of a run of
 * fixed-size records. The constructor parses the whole buffer as a single CM15Oscillogram and
 * reads the last-record id from its header. Saving writes the waveform headers to the text journal
 * and their sample rows to a parallel binary file whose name starts with "OscRow". LoadOscByEvent
 * reverses this by finding a stored waveform by event GN and UTC time, then reading its rows by
 * waveform id.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.Osc;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;

namespace OBDETO.CM15.Logs
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class CM15OscLog : CM15JournalBase<CM15Oscillogram>
    {
        public const string ROOT_TAG = "OscLog";

        public override eWellknownObjects Wko { get { return eWellknownObjects.OscillogramStorage; } }

        /// <summary>
        /// Для v1 записи будет availableRecCount & 0-й GN
        /// начиная с v2 - конкретное значение GN послед. записи
        /// </summary>
        private LogRecId _recId = new LogRecId();

        public CM15OscLog()
        {
        }

        /// <summary>
        /// This does not call the base byte constructor, because the whole buffer is one waveform
        /// and is not cut into record slices.
        /// </summary>
        public CM15OscLog(byte[] recArr, int objVer)
        {
            if (recArr.IsEmpty())
                throw new Exception("Empty osc binary data");

            // Four zero bytes mean an empty journal. Records becomes an empty array and _recId
            // keeps its default.
            if (recArr.Length == 4 && BitConverter.ToUInt32(recArr, 0) == 0)	// обработка пустого журнала(0 записей)
            {
                Records = new CM15Oscillogram[] { };
                return;
            }

            // For objVer 0 or lower, or a buffer shorter than LogRecId.SIZE, _recId keeps its
            // default while the waveform is still parsed.
            if (recArr.Length >= LogRecId.SIZE)
            {
                if (objVer == 1)
                    _recId = recArr.ByteArrayToStructure<LogRecId>();
                else if (objVer >= 2)
                {
                    var head2 = recArr.ByteArrayToStructure<OscHead_v2>();
                    _recId = head2.ToLogRecId();
                }
            }

            // If Create returns null, Records stays null and HasUnreadRecs stays false.
            var rec = CM15Oscillogram.Create(recArr, objVer);
            if (rec != null)
            {
                Records = new[] { rec };
                HasUnreadRecs = true;
            }
        }

        [XmlIgnore]
        public override uint LastRecordId
        {
            // This and the other Last* members read the parsed header, not Records, so they work
            // even though Records holds at most one waveform.
            get { return _recId.Ni; }
        }

        /// <summary>
        /// Declared virtual instead of override, so it hides the base property. Code that holds a
        /// CM15JournalBase&lt;CM15Oscillogram&gt; reference reads the base value from Records; only
        /// access typed as CM15OscLog reads _recId.
        /// </summary>
        [XmlIgnore]
        public virtual uint LastRecordGn
        {
            get { return _recId.Gn; }
        }

        [XmlIgnore]
        public override DateTime? LastRecordTime
        {
            get { return _recId.Time; }
        }

        #region overridable routine

        /// <summary>
        /// Replaces the part of the file name before the first dot with "OscRow" and keeps the
        /// directory. Example: "Osc.1.jrn" becomes "OscRow.1.jrn". A name with no dot becomes just
        /// "OscRow".
        /// </summary>
        public static string GetOscRowStoragePath(string oscPath)
        {
            var fName = Path.GetFileName(oscPath); // osc filename presents 
            var arr = fName.Split('.');
            arr[0] = "OscRow";
            fName = string.Join(".", arr);
            var path = Path.Combine(Path.GetDirectoryName(oscPath), fName);
            return path;
        }

        private void RowsToStorage(string oscPath, CM15Oscillogram[] recs, bool append)
        {
            var rowPath = GetOscRowStoragePath(oscPath);
            // Append mode opens or creates the file and writes at its end. Otherwise
            // FileMode.Create truncates it, which keeps the row file in step with a full rewrite
            // of the text journal.
            using (FileStream stream = File.Open(rowPath, append ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.Write))
            {
                if (append)
                    stream.Seek(0, SeekOrigin.End);

                using (var bw = new BinaryWriter(stream))
                    foreach (var osc in recs)
                    {
                        foreach (var row in osc.Rows)
                        {
                            // Each row gets its owner's id before it is written, because
                            // LoadOscByEvent later selects rows by that id.
                            row.OscId = osc.Id;
                            row.ToStorage(bw);
                        }
                    }
            }
        }

        protected override int ToStorageAll(string path)
        {
            int result = base.ToStorageAll(path);
            RowsToStorage(path, Records, false);
            return result;
        }

        protected override int AppendToStorage(FileStream stream, CM15Oscillogram[] records)
        {
            int result = base.AppendToStorage(stream, records);
            // stream.Name is the text journal's path, and the row file path is derived from it.
            RowsToStorage(stream.Name, records, true);
            return result;
        }

        public override int SaveRecordsToStorage(string path, bool checkDubs = true)
        {
            if (Records.IsEmpty())
                return 0;

            if (!File.Exists(path))
            {
                return ToStorageAll(path);
            }

            // The stored journal is loaded whole so the new waveform can be checked against every
            // stored time.
            var currStored = new CM15OscLog();
            currStored.LoadFromStorage(path, null, true);

            // The check applies only once the file exists; a first save through ToStorageAll
            // accepts any number of waveforms.
            if (Records.Length != 1)
                throw new Exception("Only one osc-record allowed");

            var newRec = Records[0];
            // A waveform counts as a duplicate when its UTC time matches a stored one. Stored
            // times and the new time are both converted to UTC before comparing.
            if (!currStored.Records.Any(o => o.Time.ToUniversalTime() == newRec.Time.ToUniversalTime()))
            {
                // Ids run from 1 in storage order. Example: three stored waveforms give the new
                // one id 4. The id is set before writing, so both the text line and the rows carry
                // it.
                newRec.Id = (uint)currStored.Records.Length + 1;
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    stream.Seek(0, SeekOrigin.End);
                    return AppendToStorage(stream, Records);
                }
            }
            // A waveform whose UTC time is already stored is not written, and the result is 0.
            return 0;
        }
        #endregion

        #region доп. методы

        /// <summary>
        /// Поиск осциллограммы на накопителе ПК по полю GN, привязанного к записи в журнале событий
        /// </summary>
        /// <param name="eventLogRecId">GN записи сигнализации в журнале событий устройства (до конвертации в локальное время)</param>
        /// <param name="utcEventTime">Исходное время в записи сигнализации (до конвертации в локальное время)</param>
        public static CM15Oscillogram LoadOscByEvent(uint eventLogRecId, DateTime utcEventTime, RecloserNode recloser, BackgroundWorker worker = null)
        {
            // A time with any other Kind is rejected, so the comparison below is always made in
            // UTC.
            if (utcEventTime.Kind != DateTimeKind.Utc)
                throw new ArgumentException("Must be a UTC time", nameof(utcEventTime));

            // Only the last journal file of the recloser is searched.
            var path = recloser.GetLastJournalPath(eWellknownObjects.OscillogramStorage);
            if (!path.IsEmpty() && File.Exists(path))
            {
                var journal = new CM15OscLog();
                journal.LoadFromStorage(path, worker, true);
                // Both the event GN and the UTC time must match.
                var osc = journal.Records.FirstOrDefault(o => o.EventLogGn == eventLogRecId && o.Time.ToUniversalTime() == utcEventTime);
                if (osc != null)
                {
                    // time convertion
                    osc.Time = Helper.ToLocalTime(osc.Time, recloser.GetTimeZoneUtcOffset());
                    // grab rows
                    var rowPath = GetOscRowStoragePath(path);
                    if (File.Exists(rowPath))
                        osc.Rows = CM15OscillogramRow.LoadRecordsFromStorage(rowPath, worker, osc.Id).OrderBy(o => o.Number).ToArray();
                    return osc;
                }
            }
            return null;
        }
        #endregion
    }
}

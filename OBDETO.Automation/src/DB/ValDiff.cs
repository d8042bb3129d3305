/*
 * Holds one setting difference between device and database as a serializable object with read-only
 * public properties. The internal constructor copies it from a ValueDiffInfo, and the text form is
 * captured once at that point.
 */
using System;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;

namespace OBDETO.Automation.DB
{
    [Serializable]
    public sealed class ValDiff
    {
        string _toString;

        /// <summary>
        /// This constructor leaves every property at its default and _toString null, so ToString
        /// returns null.
        /// </summary>
        public ValDiff()
        {
        }

        internal ValDiff(ValueDiffInfo info)
        {
            Column = info.Column;
            Path = info.Path;
            Alias = info.Alias;
            Designation = info.Designation;
            Name = info.Name;
            // Wko is converted to SettingsType by its numeric value.
            Type = (SettingsType)info.Wko;
            Values = info.Values;
            RowId = info.RowId;
            BlockId = info.BlockId;
            BlockName = info.BlockName;

            // Fixed at construction, so ToString always returns info's text as it was then.
            _toString = info.ToString();
        }

        public string Column { get; private set; }

        public string Path { get; private set; }

        public string Alias { get; private set; }

        public string Designation { get; private set; }

        public string Name { get; private set; }

        public SettingsType Type { get; private set; }

        public int BlockId { get; private set; }

        public int RowId { get; private set; }

        public string BlockName { get; private set; }

        public object[] Values { get; private set; }

        public override string ToString()
        {
            return _toString;
        }

    }
}

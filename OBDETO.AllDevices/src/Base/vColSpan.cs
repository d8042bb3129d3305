/*
 * Holds a row id and a list of column names, and merges more names into that list without adding
 * duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.AllDevices.Base
{
    public class vColSpan
    {
        public vColSpan(int rowId, string[] colNames)
        {
            RowId = rowId;
            ColNames = colNames;
        }

        public int RowId { get; private set; }
        public string[] ColNames { get; private set; }

        /// <summary>
        /// Names already held, or repeated within names, are skipped, so first-seen order is kept:
        /// [A,B] plus [B,C,C] gives [A,B,C]. ColNames is replaced by a new array.
        /// </summary>
        public void AddColNames(string[] names)
        {
            List<string> colNames = new List<string>(ColNames);
            foreach(string name in names)
            {
                if (!colNames.Contains(name)) colNames.Add(name);
            }

            ColNames = colNames.ToArray();
        }
    }
}

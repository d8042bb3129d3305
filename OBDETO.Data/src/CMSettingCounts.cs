/*
 * Holds one object's counters for changes, differences, errors and last-read errors, plus a
 * timestamp. SetCounts moves the timestamp only when at least one counter actually changes, and
 * Clone hands out an independent copy.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.Data
{
    /// <summary>Общее кол-во ошибок каждого журнала в устройстве</summary>
    [Serializable]
    public sealed class CMSettingCounts
    {
        public CMSettingCounts() { }
        /// <summary>
        /// Date starts at construction time, so a fresh instance looks just updated even though
        /// every counter is still zero.
        /// </summary>
        public CMSettingCounts(eWellknownObjects wko) {
            Wko  = wko;
            Date = DateTime.Now;
        }

        public eWellknownObjects Wko           { get; set; }
        public DateTime          Date          { get; set; }
        public int               Changes       { get; set; }
        public int               DifferFromCM  { get; set; }
        public int               Errors        { get; set; }
        public int               LastReadErrors{ get; set; }

        /// <summary>
        /// Compares each argument with its property, overwrites only the ones that differ, and
        /// returns true if any changed. For example, SetCounts(3,0,0,0) on all-zero counts sets
        /// Changes to 3, refreshes Date and returns true, while repeating the same call returns
        /// false and keeps Date.
        /// </summary>
        public bool SetCounts(int changes, int errors, int differFromCM, int lastReadErrors) {
            bool diff = false;
            if (changes != Changes) { Changes = changes; diff = true; }
            if (differFromCM != DifferFromCM) { DifferFromCM = differFromCM; diff = true; }
            if (errors != Errors) { Errors = errors; diff = true; }
            if (lastReadErrors != LastReadErrors) { LastReadErrors = lastReadErrors; diff = true; }

            if (diff) { 
                Date = DateTime.Now;
            }
            return diff;
        }

        public override string ToString() {
            // Changes and LastReadErrors are not included in this text.
            return CYDENOR.Common.Helper.Fill("wko={0}, err{1}, sync{2}", Wko, Errors, DifferFromCM);
        }

        /// <summary>
        /// MemberwiseClone copies the int and DateTime values, so calling SetCounts on the clone
        /// leaves the original's counters and Date unchanged.
        /// </summary>
        public CMSettingCounts Clone() {
            return (CMSettingCounts)MemberwiseClone();
        }
    }
}

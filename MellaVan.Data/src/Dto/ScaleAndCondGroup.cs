/*
 * Pairs a scale value with the condition group that describes the firmware range it applies to,
 * and picks a scale for a given firmware version by testing the groups in sequence.
 */
using System;
using System.Collections.Generic;
using CYDENOR.Common;
using MellaVan.Data.DAL;

namespace MellaVan.Data.Dto
{
    /// <summary>
    /// Для пары (fw_version range, scale)
    /// </summary>
    internal sealed class ScaleAndCondGroup
    {
        private readonly CondGroup _group;
        private string _toString;

        public ScaleAndCondGroup(int scale, CondGroup group)
        {
            Scale = scale;
            _group = group;
        }

        /// <summary>
        /// Scale = 1/this
        /// </summary>
        public int Scale { get; private set; }

        public string CondGroupName
        {
            get { return _group.Name; }
        }

        /// <summary>
        /// Returns the scale of the first entry whose group accepts fwVer, so list order decides
        /// overlaps: for entries (10, A) then (100, B) where both accept, the result is 10. Returns
        /// null when nothing matches or the list is empty.
        /// </summary>
        public static int? GetScale(Version fwVer, IEnumerable<ScaleAndCondGroup> ranges)
        {
            foreach (ScaleAndCondGroup r in ranges)
            {
                if (r._group.IsSupported_internal(fwVer))
                    return r.Scale;
            }

            return null;
        }

        public override string ToString()
        {
            // Computed once and cached, so a later change to the group's Name is not reflected.
            if (_toString == null)
                _toString = string.Format("{0} scale={1}", _group.Name, Scale);

            return _toString;
        }
    }
}

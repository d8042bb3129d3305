/*
 * Serializable tree node for a database that adds a detached flag and a time zone to the base
 * node. The time zone is stored as its Id string for XML and resolved to a TimeZoneInfo when read,
 * with the last result cached in a field.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace OBDETO.Data.Nodes
{
    [Serializable]
    public sealed class DatabaseNode : BaseNode
    {
        /// <summary>
        /// Names of database nodes are limited to 30 characters.
        /// </summary>
        public override int NameMaxLen { get { return 30; } }

        private TimeZoneInfo _cachedTimeZone;

        public DatabaseNode()
            : base()
        { }

        public DatabaseNode(int id, string name)
            : base(id, null, name)
        { }

        #region serialization
        /// <summary>
        /// Position is left out of serialized output for this node type.
        /// </summary>
        public override bool ShouldSerializePosition()
        {
            return false;
        }
        #endregion

        #region properties

        public bool Detached { get; set; }

        public override bool IsDetached
        {
            get { return this.Detached; }
        }

        public string TimeZoneId { get; set; }
        /// <summary>
        /// Not serialized: only TimeZoneId is stored, and this property is rebuilt from it.
        /// </summary>
        [XmlIgnore]
        public TimeZoneInfo TimeZone
        {
            get
            {
                if (TimeZoneId != null)
                {
                    // The cache is reused only while its Id matches TimeZoneId, so setting
                    // TimeZoneId directly forces a fresh lookup.
                    if (_cachedTimeZone != null && _cachedTimeZone.Id == TimeZoneId)
                    {
                        return _cachedTimeZone;
                    }
                    else
                    {
                        // Searches the system time zones by Id on each cache miss; an unknown Id
                        // returns null and caches nothing, so it is searched again on the next
                        // read.
                        _cachedTimeZone = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(o => o.Id == TimeZoneId);
                        return _cachedTimeZone;
                    }
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The setter keeps Id and cache in step; null clears both.
                if (value != null)
                {
                    TimeZoneId = value.Id;
                    _cachedTimeZone = value;
                }
                else
                {
                    TimeZoneId = null;
                    _cachedTimeZone = null;
                }
            }
        }

        #endregion

        public override void Assign(BaseNode from)
        {
            base.Assign(from);

            if (from is DatabaseNode)
            {
                DatabaseNode src = (DatabaseNode)from;
                // Copied through the property so that TimeZoneId and the cache are both set; a
                // source of another type copies only the base fields.
                this.TimeZone = src.TimeZone;
            }
        }

        public DatabaseNode Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the cached TimeZoneInfo and any
            // reference fields inherited from the base.
            return (DatabaseNode)this.MemberwiseClone();
        }
    }

}

/*
 * Describes a link from one element's port to another element's port, with an optional list of
 * intermediate points serialized as Points/p elements. Equality, the runtime hash and the
 * persistent hash cover both ends, both ports and the points. HasErrors is left out of all three
 * and out of XML. Clone gives the copy its own cloned point list, and GetOppositeSideElementId
 * goes from one end of the link to the other.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.Data.UDDG
{
    [Serializable]
    public sealed class UDDGLink : IPersistentHashCode
    {
        public UDDGLink()
        {
        }

        public UDDGLink(UInt32 beginID, UInt32 endID, Byte beginPortNum, Byte endPortNum, IEnumerable<UDDGLinkPoint> points = null)
        {
            this.BeginID = beginID;
            this.EndID = endID;
            this.BeginPortNum = beginPortNum;
            this.EndPortNum = endPortNum;
            // The points are copied into a new list, so later changes to the caller's sequence
            // don't reach the link; omitting them gives an empty list rather than null.
            this.Points = points != null ? points.ToList() : new List<UDDGLinkPoint>();
        }

        [XmlAttribute]
        public UInt32 BeginID { get; set; }
        [XmlAttribute]
        public UInt32 EndID { get; set; }
        [XmlAttribute]
        public Byte BeginPortNum { get; set; }
        [XmlAttribute]
        public Byte EndPortNum { get; set; }
        [XmlIgnore]
        public int PointsNum { get { if (this.Points != null) return Points.Count; else return 0; } }
        [XmlArray("Points"), XmlArrayItem("p")]
        public List<UDDGLinkPoint> Points { get; set; }

        [XmlIgnore]
        public Boolean HasErrors { get; set; }

        internal void SortValues()
        {
            if (this.Points != null)
                this.Points.Count();
        }

        public UInt32 GetOppositeSideElementId(UInt32 elemId)
        {
            // Begin is checked first, so for a link whose two ends are the same element, that
            // element's ID is returned; an ID matching neither end throws ArgumentException.
            if (BeginID == elemId) return this.EndID;
            if (EndID == elemId) return this.BeginID;
            throw new ArgumentException(String.Format("elemId={0} does not belongs to link", elemId), "elemId");
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as UDDGLink);
        }

        public bool Equals(UDDGLink other)
        {
            return other != null &&
                   BeginID == other.BeginID &&
                   EndID == other.EndID &&
                   BeginPortNum == other.BeginPortNum &&
                   EndPortNum == other.EndPortNum &&
                   this.PointsNum == other.PointsNum &&
                   UDDGHelper.SameSequenceSafe(this.Points, other.Points); 
        }

        public override int GetHashCode()
        {
            var hashCode = 352033288;
            hashCode = hashCode * -1521134295 + BeginID.GetHashCode();
            hashCode = hashCode * -1521134295 + EndID.GetHashCode();
            hashCode = hashCode * -1521134295 + BeginPortNum.GetHashCode();
            hashCode = hashCode * -1521134295 + EndPortNum.GetHashCode();
            // Points hash without regard to order while Equals compares them in order, which stays
            // consistent because equal sequences hold the same points.
            hashCode = hashCode * -1521134295 + UDDGHelper.GetHashCodeP_Orderless_Safe(this.Points);
            return hashCode;
        }

        public int GetPersistentHashCode()
        {
            return HashCodeUtility.CombineHashCodes(
                UDDGHelper.GetHashCodeP(this.BeginID),
                UDDGHelper.GetHashCodeP(this.EndID),
                UDDGHelper.GetHashCodeP(this.BeginPortNum),
                UDDGHelper.GetHashCodeP(this.EndPortNum),
                UDDGHelper.GetHashCodeP_Orderless_Safe(this.Points)
            );
        }

        public UDDGLink Clone()
        {
            var res = (UDDGLink)this.MemberwiseClone();

            if (this.Points != null)
            {
                // Points are cloned one by one, so edits to the copy's points leave the original
                // untouched.
                res.Points = this.Points.Select(o => o.Clone()).ToList();
            }

            return res;
        }

        public override string ToString()
        {
            // Reads like "5.port=0 -> 7.port=2"; the points are not shown.
            return string.Format("{0}.port={1} -> {2}.port={3}", BeginID, BeginPortNum, EndID, EndPortNum);
        }
    }
}

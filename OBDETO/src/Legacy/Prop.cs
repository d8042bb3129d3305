/*
 * Holds one typed property value read from or written to XML, with the element name choosing the
 * value kind: float, binary, BLOB or Guid. IsPropElement checks whether a reader sits on one of
 * those four elements, and Read then builds a Prop from that element's Type, Value, TypeId and
 * OrderNo attributes, converting Value to match the kind. The XmlSerializer attributes and
 * ShouldSerialize methods control how a Prop is written back. SetTreeNode records the Prop against
 * structure tree node ids in a dictionary shared across calls and sets NPath from the node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.Xml;


using OBDETO.Data;

using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.RC5;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.Legacy
{
    [Serializable]
    class Prop
    {
        public const String BLOBProperty = "BLOBProperty";
        public const String BinProperty = "BinProperty";
        public const String FloatProperty = "FloatProperty";
        public const String GuidProperty = "GuidProperty";

        [XmlAttribute("VT")]
        public ePropValType ValType { get; set; }
        
        // Tip objekta kojeg predstavlja property
        [XmlAttribute("T")]
        public String TypeName { get; set; }

        [XmlAttribute("TId")]
        public Int32 TypeId { get; set; }

        [XmlAttribute]
        public Int32 OrderNo { get; set; }
        public bool ShouldSerializeOrderNo()
        {
            return OrderNo > 0;
        }

        [XmlAttribute]
        public String AsString { get; set; }
        /// <summary>
        /// Float values are left out because their number is carried by AsDouble, which as a
        /// non-nullable attribute is always written.
        /// </summary>
        public bool ShouldSerializeAsString()
        {
            return !Helper.IsEmpty(AsString) &&
                    (ValType != ePropValType.Float);
        }

        [XmlAttribute]
        public Double AsDouble { get; set; }

        public Byte[] AsBytes { get; set; }

        /// <summary>
        /// Only Guid props yield a value; others, or empty text, give Guid.Empty. Text that is not
        /// in a Guid format makes the constructor throw FormatException.
        /// </summary>
        public Guid AsGuid()
        {
            if (ValType == ePropValType.Guid && !Helper.IsEmpty(AsString))
            {
                return new Guid(AsString);
            }

            return Guid.Empty;
        }

        /// <summary>
        /// A node id already in the dictionary makes Add throw, and the catch returns without
        /// touching NPath, so the first Prop mapped to an id keeps it. The node must be a
        /// StructMember for the cast. A null node clears NPath.
        /// </summary>
        public void SetTreeNode(StructTreeNode node, ref Dictionary<Int32, Prop> nodeId_x_prop)
        {
            if (node != null)
            {
                try
                {
                    nodeId_x_prop.Add(node.NodeId, this);
                }
                catch (Exception)
                {
                    return;
                }
                
                NPath = node.Path + "." + ((StructMember)node).Alias;
            }
            else
            {
                NPath = null;
            }
            
        }
        
        /// <summary>
        /// Each node overwrites NPath in turn, so NPath ends up from the last node whose id was
        /// newly added.
        /// </summary>
        public void SetTreeNode(IEnumerable<StructTreeNode> nodes, ref Dictionary<Int32, Prop> nodeId_x_prop)
        {
            foreach (StructTreeNode node in nodes)
            {
                SetTreeNode(node, ref nodeId_x_prop);
            }
        }
        

        // Lista aliasa cvorova u stabli koji se mapiraju na Prop objekat
        public String STNodeAliases { get; set; }

        // Property path
        [XmlAttribute]        
        public String NPath { get; set; }



        private static String[] _Elements;
        private static String[] Elements
        {
            get
            {
                if (_Elements == null)
                {
                    _Elements = new String[] { Prop.BLOBProperty, Prop.BinProperty, Prop.FloatProperty, Prop.GuidProperty };
                }

                return _Elements;
            }
        }

        /// <summary>
        /// XmlReader.IsStartElement(name) calls MoveToContent first, so this check may advance the
        /// reader past whitespace or comments.
        /// </summary>
        public static Boolean IsPropElement(XmlReader reader)
        {
            return (from element in Elements
                    where reader.IsStartElement(element) == true
                    select element).FirstOrDefault() != null;
        }

        public static Prop Read(XmlReader reader)
        {
            Prop prop = new Prop()
            {
                TypeName = reader["Type"],
                AsString = reader["Value"]
            };

            // When the attribute is missing or not an integer, TryParse fails, the assignment is
            // skipped and TypeId stays 0.
            Int32 typeId = -1;
            if (Int32.TryParse(reader["TypeId"], out typeId))
            {
                prop.TypeId = typeId;
            }

            Int32 orderNo = -1;
            // A missing or invalid OrderNo stays 0, which ShouldSerializeOrderNo then omits on
            // output.
            if (Int32.TryParse(reader["OrderNo"], out orderNo))
            {
                prop.OrderNo = orderNo;
            }            

            


            switch (reader.Name)
            {

                case FloatProperty:

                    // A float element with no Value or with Value matching "null" gives no Prop at
                    // all, so callers must handle a null result.
                    if (prop.AsString == null || prop.AsString.StrCmpI("null"))
                    {
                        return null;
                    }
                    prop.ValType = ePropValType.Float;
                    // Invariant culture makes "3.5" parse as 3.5 whatever the machine locale;
                    // non-numeric text throws FormatException.
                    prop.AsDouble = Double.Parse(prop.AsString, CultureInfo.InvariantCulture);

                    break;
                case BinProperty:
                    prop.ValType = ePropValType.Binary;
                    // Missing or "null" text leaves AsBytes null.
                    if (prop.AsString != null && !prop.AsString.StrCmpI("null"))
                    {
                        prop.AsBytes = prop.AsString.ToByteArray();
                    }
                    break;

                case BLOBProperty:
                    prop.ValType = ePropValType.BLOB;
                    if (prop.AsString != null)
                    {
                        prop.AsBytes = Convert.FromBase64String(prop.AsString);
                    }
                    break;

                case GuidProperty:
                    // The Guid text stays in AsString and is parsed only when AsGuid is called.
                    prop.ValType = ePropValType.Guid;
                    break;

                default:

                    throw new Exception(Helper.Fill("Not supported element {0}", reader.Name));
            }


            // The summary is cached for ToString; it is only set here, so Props made any other way
            // fall back to the default type name.
            prop.fToString = Helper.Fill("{0} {1} (Id={2})", prop.ValType, prop.TypeName, prop.TypeId);
            return prop;
        }


        /// <summary>
        /// Compares the numeric TypeId read from XML with the enum member's underlying value.
        /// </summary>
        internal Boolean Is(ePropType type)
        {
            return this.TypeId == (Int32)type;
        }

        String fToString;

        public override string ToString()
        {
            if (fToString != null)
            {
                return fToString;
            }
            return base.ToString();
        }
    }


}

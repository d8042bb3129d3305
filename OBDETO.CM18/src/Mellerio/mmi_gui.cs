/*
 * Maps the XML document whose root element is "gui" to objects. The root carries width and height
 * attributes, a "consts" list of "const" items and a "top-level-screen" element whose id attribute
 * names that screen.
 */
namespace OBDETO.CM18.Mellerio
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    using CYDENOR.Common;
    
    using MellaVan.Data;
    using MellaVan.Data.DAL;
    using MellaVan.Data.Dto;

    using OBDETO.Data;
 
    [Serializable]
    [XmlRoot("gui")]
    public class mmi_gui
    {
        [XmlAttribute("w")] public Int32 Width { get; set; }
        [XmlAttribute("h")] public Int32 Height { get; set; }

        [XmlArray("consts"), XmlArrayItem("const")]
        public mmi_const[] Consts { get; set; }

        [XmlElement("top-level-screen")] 
        public top_level_screen TopLevelScreen { get; set; }

        public class top_level_screen
        {
            /// <summary>
            /// Parameterless constructor needed by XmlSerializer.
            /// </summary>
            public top_level_screen()
            {
            }

            /// <summary>
            /// Lets code create the screen reference with its id already set.
            /// </summary>
            public top_level_screen(string screenId)
            {
                Id = screenId;
            }

            [XmlAttribute("id")]
            public string Id { get; set; }
        }
    }
}

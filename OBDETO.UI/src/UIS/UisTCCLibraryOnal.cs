/*
 * Holds UI layout state for TCC library screens that can be stored with XmlSerializer: expanded
 * sections, window, pane width and grid layout. Viewer, editor and selector variants share the
 * base fields; the editor adds a selected id, and the selector keeps recent picks as type and id
 * pairs.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace OBDETO.UI.UIS
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read editor and viewer objects held through a
    /// base-typed reference.
    /// </summary>
    [Serializable]
	[XmlInclude(typeof(UisTCCLibraryEditor))]
    [XmlInclude(typeof(UisTCCLibraryViewer))]
    public class UisTCCLibraryBase
    {
        /// <summary>
        /// Nullable, so a stored state can be absent as well as true or false.
        /// </summary>
        public  bool?                       References_Expanded;
        public  bool?                       ANSI_IEC_ParamsExpanded;
        public  bool?                       TELI_ParamsExpanded;
        public  bool?                       Points_Expanded;

        public  UisForm Wnd                             { get; set; }
        public  int LeftPaneWidth                       { get; set; }
        
        public  int?                        LibGridHeight { get; set; }
        public List<UisColumn>              LibGridColumns { get; set; }
    }

    [Serializable]
    public class UisTCCLibraryViewer : UisTCCLibraryBase
    {
        
    }

    [Serializable]
    public class UisTCCLibraryEditor : UisTCCLibraryBase
    {
        public string SelectedId { get; set; }
    }

    [Serializable]
    public class TCCPair
    {
        /// <summary>
        /// Parameterless constructor lets XmlSerializer create instances when reading.
        /// </summary>
        public TCCPair() { }
        /// <summary>
        /// Copies only Id and Type; lib must not be null.
        /// </summary>
        public TCCPair(OBDETO.Data.TCC.TCCLibrary lib)
        {
            Id = lib.Id;
            Type = lib.Type;
        }
        public OBDETO.Data.TCC.eTCCTypes Type { get; set; }
        public string Id { get; set; }
    }

    [Serializable]
    public class UisTCCLibrarySelector : UisTCCLibraryBase
    {
        public List<TCCPair> LastSelected { get; set; }
    }
}

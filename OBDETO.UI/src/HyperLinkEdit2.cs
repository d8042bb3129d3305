/*
 * A DevExpress hyperlink editor bound to RepositoryItemHyperLinkEdit2, which registers the custom
 * editor from its static constructor and reports it through Properties and EditorTypeName.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraEditors;

namespace OBDETO.UI
{
    [ToolboxItem(true)]
    public class HyperLinkEdit2 : HyperLinkEdit
    {
        static HyperLinkEdit2()
        {
            // Registers the editor name before the first instance exists.
            RepositoryItemHyperLinkEdit2.RegisterCustomEdit();
        }

        public HyperLinkEdit2()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemHyperLinkEdit2 Properties
        {
            // Gives null if the base properties are not the custom repository item.
            get { return base.Properties as RepositoryItemHyperLinkEdit2; }
        }

        public override string EditorTypeName 
        { 
            get{ return RepositoryItemHyperLinkEdit2.CustomEditName; }
        }
    }
}

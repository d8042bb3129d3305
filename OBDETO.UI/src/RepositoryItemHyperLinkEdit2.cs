/*
 * Repository item for the HyperLinkEdit2 editor. RegisterCustomEdit adds a registry entry that
 * ties the editor name to the control, this item, the view info and a painter.
 */
using System.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace OBDETO.UI
{
    [UserRepositoryItem("RegisterCustomEdit")]
    public class RepositoryItemHyperLinkEdit2 : RepositoryItemHyperLinkEdit
    {
        public const string CustomEditName = "HyperLinkEdit2";

        static RepositoryItemHyperLinkEdit2()
        {
            // Registers on first use of the type.
            RegisterCustomEdit();
        }

        public RepositoryItemHyperLinkEdit2()
        {
        }

        public override string EditorTypeName
        {
            get { return CustomEditName; }
        }

        public static void RegisterCustomEdit()
        {
            Image img = null;

            // One painter instance is created here and shared by every editor that uses this
            // entry; no toolbox image is given.
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(
                    CustomEditName,
                    typeof(HyperLinkEdit2),                // HyperLinkEdit2
                    typeof(RepositoryItemHyperLinkEdit2),  // RepositoryItemHyperLinkEdit2
                    typeof(HyperLinkEdit2ViewInfo),        // HyperLinkEdit2ViewInfo
                    new HyperLinkEdit2Painter(),           // HyperLinkEdit2Painter
                    true,
                    img));
        }

        public override void Assign(RepositoryItem item)
        {
            // Groups the property changes from Assign into one update.
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemHyperLinkEdit2;
                if(source == null) return;
            }
            finally
            {
                // Runs in finally, so the update is closed even when base.Assign throws.
                EndUpdate();
            }
        }
    }
}

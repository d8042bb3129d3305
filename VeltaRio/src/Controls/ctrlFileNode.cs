using System.Drawing;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.CMBoard;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a document: its icon, name and the file it links to, with a link that opens it.
    /// </summary>
    public class ctrlFileNode : ctrlNodeBoardBase
    {
        private readonly PictureBox pbIcon = new PictureBox();
        private readonly LinkLabel llOpen;
        private FileNode _file;

        public ctrlFileNode()
        {
            pbIcon.Dock = DockStyle.Top;
            pbIcon.Height = 20;
            pbIcon.SizeMode = PictureBoxSizeMode.Normal;
            Controls.Add(pbIcon);

            llOpen = AddLink(() =>
            {
                if (_file != null && OnShowDataViewer != null)
                    OnShowDataViewer(new OnShowFileViewerEventArgs(_file));
            });
            LocalizeControls(this.Lang);
        }

        public event OnNodePropEditorHandler OnNodePropEditor;

        /// <summary>
        /// Raised when the user asks to open the document.
        /// </summary>
        public event OnShowFileViewerHandler OnShowDataViewer;

        public void SetFile(FileNode file, Image img)
        {
            _file = file;
            pbIcon.Image = img;
            ShowNode(file);
            RefreshProps(this.Lang);
        }

        public void LoadSettings()
        {
        }

        public void SaveSettings()
        {
        }

        protected override void LocalizeControls(eLangs lang)
        {
            llOpen.Text = T.S441.Get(lang);
            RefreshProps(lang);
        }

        private void RefreshProps(eLangs lang)
        {
            if (_file == null)
            {
                ShowProps();
                return;
            }
            ShowProps(
                T.S428.Get(lang), _file.GetLinkedFilePath(),
                T.CreationDate.Get(lang), _file.CDate.ToString());
        }
    }
}

/*
 * Mirrors a command block's state and error text onto an attached picture editor. Each state set
 * swaps the editor's image, and each changed error text becomes its tooltip.
 */
using DevExpress.XtraEditors;
using OBDETO.AllDevices;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    public class PicCmdBlock: CmdBlockDto
    {
        protected PicCmdBlock(PictureEdit picBox)
        {
            PicBox = picBox;
        }

        protected PictureEdit PicBox { get; private set; }

        public override eCmdBlockState BlockState
        {
            get { return base.BlockState; }
            protected set
            {
                base.BlockState = value;
                // With a null editor only the base state changes. The image is set again on every
                // assignment, even when the state is unchanged.
                if (PicBox != null)
                {
                    PicBox.Image = GridRowCmdBlock.GetRowStateImage(value);
                }
            }
        }

        public override string ErrorText
        {
            get { return base.ErrorText; }
            set
            {
                if (base.ErrorText != value)
                {
                    base.ErrorText = value; 
                    if (PicBox != null) PicBox.ToolTip = value;
                }
            }
        }
    }
}

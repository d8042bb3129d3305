/*
 * Ties a command block to one button of a DevExpress ButtonEdit so that changes to the block's
 * value, description and enabled state are copied onto the editor. The constructor stores the
 * block in that button's Tag, giving the button a reference back to this block. It then loads
 * state from the given data object. The ButtonEdit may be null, and every editor update checks for
 * that before touching it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    internal sealed class vButtonEditCmdBlock : PicCmdBlock
    {
        private readonly ButtonEdit Edit;
        private readonly int CmdButtonIdx;

        public vButtonEditCmdBlock(PictureEdit picBox, ButtonEdit edit, int cmdButtonIdx, CmdBlockDto block) : base(picBox)
        {
            Edit = edit;
            CmdButtonIdx = cmdButtonIdx;
            if (Edit != null)
                Edit.Properties.Buttons[cmdButtonIdx].Tag = this;
            AssignFromBase(block);
        }

        public override object Value
        {
            get => base.Value;
            set
            {
                // The != here compares object references, so a new boxed copy of an equal value
                // still counts as a change and is pushed to the editor.
                if (base.Value != value)
                {
                    base.Value = value;
                    if (Edit != null)
                        Edit.EditValue = value;
                }
            }
        }

        public override string Description
        {
            get => base.Description;
            protected set
            {
                if (base.Description != value)
                {
                    base.Description = value;
                    if (Edit != null)
                    {
                        Edit.ToolTip = value;
                        // The same text goes to the whole editor's tooltip and to the tooltip of
                        // this one button.
                        Edit.Properties.Buttons[CmdButtonIdx].ToolTip = value;
                    }
                }
            }
        }

        protected override void RefreshEnable()
        {
            base.RefreshEnable();
            if (Edit != null)
                Edit.Enabled = Enabled && !Loading;
        }

        public OnCommandEventArgs GetEventArgs()
        {
            // The block is passed as both the sender and the command source, and the enum argument
            // is left at its default value.
            var args = new OnCommandEventArgs(this, default(eWellknownObjects), this, null, null);
            return args;
        }
    }
}

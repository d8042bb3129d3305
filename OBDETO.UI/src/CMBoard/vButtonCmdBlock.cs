using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// Command block shown as a push button, with its state mirrored into an optional picture editor.
    /// The button's Tag holds the block, so a click can be mapped back to its command.
    /// </summary>
    public class vButtonCmdBlock : PicCmdBlock
    {
        public vButtonCmdBlock(PictureEdit picBox, SimpleButton button, CmdBlockDto block) : base(picBox)
        {
            Button = button;
            if (Button != null)
                Button.Tag = this;
            AssignFromBase(block);
        }

        protected SimpleButton Button { get; private set; }

        public override string Name
        {
            get { return base.Name; }
            protected set
            {
                if (base.Name != value)
                {
                    base.Name = value;
                    if (Button != null) Button.Text = value;
                }
            }
        }

        public override string Description
        {
            get { return base.Description; }
            protected set
            {
                if (base.Description != value)
                {
                    base.Description = value;
                    if (Button != null) Button.ToolTip = value;
                }
            }
        }

        protected override void RefreshEnable()
        {
            base.RefreshEnable();
            if (Button != null)
                Button.Enabled = ComplexEnabled;
        }

        protected override void RefreshVisibility()
        {
            base.RefreshVisibility();
            if (Button != null)
                Button.Visible = ComplexVisible;
            if (PicBox != null)
                PicBox.Visible = ComplexVisible;
        }

        public OnCommandEventArgs GetEventArgs()
        {
            return new OnCommandEventArgs(this, eWellknownObjects.None, this, null, null);
        }
    }
}

/*
 * A command block shown as a grid row that keeps a status image in step with its state. Every
 * BlockState assignment recomputes Loader. Loader raises a change notification only when the image
 * reference actually changes.
 */
using System.Drawing;
using CYDENOR.Common;
using OBDETO.AllDevices.Properties;
using OBDETO.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices
{
    public class GridRowCmdBlock : CmdBlockDto
    {
        private Image fLoader;

        protected GridRowCmdBlock()
                    : base()
        {
        }

        protected GridRowCmdBlock(CmdBlock block, eCMTaskTypes taskType, eLangs lang)
                    : base(block, taskType, lang)
        {
        }

        public override eCmdBlockState BlockState
        {
            get { return base.BlockState; }
            // Updating Loader here keeps the row image tied to the state on each set, including in
            // subclasses that call this setter.
            protected set
            {
                base.BlockState = value;
                this.Loader = GetRowStateImage(value);
            }
        }

        public Image Loader
        {
            get { return fLoader; }
            private set
            {
                // Comparing references avoids redundant property-changed events when the same
                // image is assigned again.
                if (fLoader != value)
                {
                    fLoader = value;
                    RaisePropertyChanged(nameof(Loader));
                }
            }
        }

        public static Image GetRowStateImage(eCmdBlockState rowState)
        {
            // WaitResponse shows the animated loader and Pending the cancel icon. Every other
            // state yields null, which clears the image.
            switch (rowState)
            {
                case eCmdBlockState.WaitResponse:
                    return Resources.gifloader_x12;
                case eCmdBlockState.Pending:
                    return Resources.cancel_16;
                default:
                    return null;
            }
        }
    }
}

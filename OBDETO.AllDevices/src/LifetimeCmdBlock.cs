/*
 * A numeric operational-control block whose editor value is kept apart from the value reported by
 * the device. Incoming Value updates reach EditorValue only while the user is not editing and
 * nothing is loading. When the block leaves the WaitResponse state, edit mode is turned off so
 * device values flow into the editor again. Copies go through AssignFromBase and
 * AssignChangebleProps, which Clone uses.
 */
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices
{
    public class LifetimeCmdBlock : GridRowCmdBlock
    {
        private int? fEditorValue;
        private bool fEditMode;

        public LifetimeCmdBlock(LifetimeCmdBlock block)
        {
            // делаем глубокую копию
            AssignFromBase(block);
            // Editing state and editor value are copied after the base fields, so the copy keeps
            // any in-progress user edit.
            AssignChangebleProps(block);
        }

        public LifetimeCmdBlock(CmdBlock block, eLangs lang) :
                    base(block, eCMTaskTypes.OpControlCmd, lang)
        {
            // Assumes the main command carries a numeric editor configuration; the bounds come
            // from its min and max values.
            NumericEdit numPropCfg = block.MainCmd.CmdMember.EditorConfig.NumericEditor;

            MinValue = (int)numPropCfg.MinVal;
            MaxValue = (int)numPropCfg.MaxVal;
            // IsPercent is true only for the Range_0_100 editor type. EditorTypeId must have a
            // value, or .Value throws.
            this.IsPercent = block.MainCmd.CmdMember.EditorTypeId.Value == eEditorTypes.Range_0_100;
        }

        public int MaxValue { get; private set; }
        public int MinValue { get; private set; }
        public bool IsPercent { get; private set; }

        public override object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
                // Skipping the copy while editing keeps the user's unsent input from being
                // overwritten by device updates. The cast throws if value is boxed as anything
                // other than an int or null.
                if (EditMode == false && Loading == false)
                    this.EditorValue = (int?)value;
            }
        }

        public override eCmdBlockState BlockState
        {
            get { return base.BlockState; }
            protected set
            {
                if (base.BlockState != value)
                {
                    // Example: the user edits, the command is sent and the state becomes
                    // WaitResponse. On the next state change, EditMode is cleared before the base
                    // setter runs, so later Value updates refresh EditorValue again.
                    if (base.BlockState == eCmdBlockState.WaitResponse)
                        EditMode = false;

                    base.BlockState = value;
                }
            }
        }

        public int? EditorValue
        {
            get { return fEditorValue; }
            set
            {
                if (fEditorValue != value)
                {
                    fEditorValue = value;
                    RaisePropertyChanged(nameof(EditorValue));
                }
            }
        }

        /// <summary>
        /// Редактируется ли данный параметр пользователем.
        /// True - режим редактирования.
        /// </summary>
        public bool EditMode
        {
            get { return fEditMode; }
            set
            {
                if (fEditMode != value)
                {
                    fEditMode = value;
                    RaisePropertyChanged(nameof(EditMode));
                }
            }
        }

        public OnCommandEventArgs GetEventArgs()
        {
            // The command arguments carry EditorValue, the user's entry, rather than the current
            // device Value.
            return new OnCommandEventArgs(this, eWellknownObjects.NA, (CmdDescrDto)this, this.EditorValue, null);
        }

        protected override void AssignFromBase(CmdBlockDto block)
        {
            base.AssignFromBase(block);
            // Range and percent fields are copied only from another LifetimeCmdBlock; other
            // sources leave them unchanged.
            if (block is LifetimeCmdBlock)
            {
                var b = (LifetimeCmdBlock)block;
                this.MinValue = b.MinValue;
                this.MaxValue = b.MaxValue;
                this.IsPercent = b.IsPercent;
            }
        }

        public override void AssignChangebleProps(CmdBlockDto block)
        {
            base.AssignChangebleProps(block);
            var b = block as LifetimeCmdBlock;
            // A source that is not a LifetimeCmdBlock resets EditMode to false and EditorValue to
            // null.
            this.EditMode = b != null && b.EditMode;
            this.EditorValue = b?.EditorValue;
        }

        public override CmdBlockDto Clone()
        {
            return new LifetimeCmdBlock(this);
        }
    }
}

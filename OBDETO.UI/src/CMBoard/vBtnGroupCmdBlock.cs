/*
 * Binds a command block to a group box of toggle buttons, each mapped to an integer value. The
 * constructor sets every button's Tag to this block, assigns the given block's data, then names
 * the buttons for the current language. Setting Value checks the button mapped to that value
 * without raising events, and Name becomes the group box caption. A changed Lang renames the
 * buttons. GetEventArgs turns a button back into its mapped value inside command event arguments.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    internal sealed class vBtnGroupCmdBlock : PicCmdBlock
    {
        
        private readonly GroupBox GrpBox;
        private readonly Dictionary<TogglerButton, int> CheckBtn_x_Value;


        public vBtnGroupCmdBlock(PictureEdit picBox, GroupBox groupBox, Dictionary<TogglerButton, int> checkBtn_x_Value
            , CmdBlockDto block)
            : base(picBox)
        {
            GrpBox = groupBox;
            CheckBtn_x_Value = checkBtn_x_Value;
            if (CheckBtn_x_Value != null)
                CheckBtn_x_Value.Keys.ToList().ForEach(o => o.Tag = this);
            AssignFromBase(block);
            NameButtons(Lang);
        }  

        public override object Value
        {
            get { return base.Value; }
            set
            {
                if (base.Value != value)
                {
                    base.Value = value; 
                    if (CheckBtn_x_Value != null)
                    {
                        // A null value checks nothing and leaves the current check as it is.
                        // Otherwise the value is converted, so 2 or "2" both become 2, and the
                        // first button mapped to 2 is checked. If no button maps to the value, no
                        // check changes.
                        if (value != null)
                        {
                            var val = Convert.ToInt32(value);
                            foreach (var kvp in CheckBtn_x_Value)
                            {
                                if (kvp.Value == val) 
                                {
                                    kvp.Key.SetCheckedNoEvents(true);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        public override string Name 
        {
            get { return base.Name; }
            protected set
            {
                if (base.Name != value)
                {
                    base.Name = value; 
                    if (GrpBox != null) GrpBox.Text = value;
                }
            }
        }

        public override eLangs Lang
        {
            get { return base.Lang; }
            set
            {
                if (base.Lang != value)
                {
                    base.Lang = value;
                    NameButtons(value);
                }
            }
        }

        /// <summary>Each button takes the name of its value in the command's enum type.</summary>
        private void NameButtons(eLangs lang)
        {
            // Nothing is renamed until both the enum type and the button map exist.
            if (CmdEnumType != null && CheckBtn_x_Value != null)
            {
                foreach (var kvp in CheckBtn_x_Value)
                {
                    var enumVal = CmdEnumType.GetValue(kvp.Value);
                    // A value missing from the enum type leaves that button's text and tooltip
                    // unchanged. A null description clears the tooltip.
                    if (enumVal != null) 
                    {
                        kvp.Key.Text = enumVal.Name.GetByLang(lang);
                        kvp.Key.ToolTip = enumVal.Description == null ? null :
                            enumVal.Description.GetByLang(lang);
                    }
                }
            }
        }

        protected override void RefreshEnable()
        {
            base.RefreshEnable();
            // The group box stays disabled while loading, even when the block itself is enabled.
            if (GrpBox != null) GrpBox.Enabled = base.Enabled && !Loading;
        }

        protected override void RefreshSupportedByFw()
        {
            base.RefreshSupportedByFw();
            // Each button takes the block's SupportedByFw flag.
            if (CheckBtn_x_Value != null)
            {
                foreach (var kvp in CheckBtn_x_Value)
                {
                    kvp.Key.SupportedByFw = base.SupportedByFw;
                }
            }
        }

        public OnCommandEventArgs GetEventArgs(object sender)
        {
            // A sender that is not a TogglerButton throws a plain Exception. A button that is
            // absent from the map makes the dictionary indexer throw.
            if (sender is TogglerButton)
            {
                var val = CheckBtn_x_Value[(TogglerButton)sender];
                var args = new OnCommandEventArgs(this, 0, this, val, null);
                return args;
            }
            else { throw new Exception("Not a CheckButton2 sender"); }
        }
    }
}

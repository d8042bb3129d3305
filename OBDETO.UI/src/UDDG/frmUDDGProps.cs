using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Localization;
using OBDETO.UDDGShapes;

namespace OBDETO.UI.UDDG
{
    /// <summary>
    /// Dialog that hosts the properties panel of one element of the UDDG circuit editor, with OK
    /// and Cancel; OK is taken only when the panel accepts its values.
    /// </summary>
    internal class frmUDDGPropsBase : XtraForm
    {
        protected readonly SimpleButton bOK;
        protected readonly SimpleButton bCancel;

        protected frmUDDGPropsBase(Control panel, eLangs lang)
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            Icon = Properties.DesignerResourceReader.CreateBlankIcon();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            bCancel = new SimpleButton { Text = T.Cancel.Get(lang, false), DialogResult = DialogResult.Cancel, Width = 80 };
            bOK = new SimpleButton { Text = T.OK.Get(lang, false), Width = 80 };
            bOK.Click += (s, e) => { if (ValidateValues()) { DialogResult = DialogResult.OK; Close(); } };
            buttons.Controls.Add(bCancel);
            buttons.Controls.Add(bOK);

            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            Controls.Add(buttons);
            ClientSize = new Size(Math.Max(panel.Width, 320), panel.Height + buttons.Height);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        protected virtual bool ValidateValues()
        {
            return true;
        }
    }

    internal class frmTriggerProps : frmUDDGPropsBase
    {
        private readonly ctrlTriggerProps Props;

        public frmTriggerProps(TriggerSymbol shape, eDevSeries series, eLangs lang)
            : this(new ctrlTriggerProps(), shape, series, lang)
        {
        }

        private frmTriggerProps(ctrlTriggerProps props, TriggerSymbol shape, eDevSeries series, eLangs lang)
            : base(props, lang)
        {
            Props = props;
            Props.SetLang(lang);
            Props.Series = series;
            Props.Shape = shape;
            Text = T.Properties.Get(lang, false);
        }

        public void AcceptChanges(IRepository repository)
        {
            Props.AcceptChanges(repository);
        }
    }

    internal class frmDelayProps : frmUDDGPropsBase
    {
        private readonly ctrlDelayProps Props;

        public frmDelayProps(DelaySymbol shape, eLangs lang)
            : this(new ctrlDelayProps(), shape, lang)
        {
        }

        private frmDelayProps(ctrlDelayProps props, DelaySymbol shape, eLangs lang)
            : base(props, lang)
        {
            Props = props;
            Props.SetLang(lang);
            Props.Shape = shape;
            Text = T.Properties.Get(lang, false);
        }

        public void AcceptChanges(IRepository repository)
        {
            Props.AcceptChanges(repository);
        }
    }

    internal class frmRelayProps : frmUDDGPropsBase
    {
        private readonly ctrlRelayProps Props;

        public frmRelayProps(RelaySymbol shape, eDevSeries series, Version fwVer, CMFuncConf funcConf, eLangs lang)
            : this(new ctrlRelayProps(), shape, series, fwVer, funcConf, lang)
        {
        }

        private frmRelayProps(ctrlRelayProps props, RelaySymbol shape, eDevSeries series, Version fwVer, CMFuncConf funcConf, eLangs lang)
            : base(props, lang)
        {
            Props = props;
            Props.SetLang(lang);
            Props.Init(shape, series, fwVer, funcConf);
            Text = T.Properties.Get(lang, false);
        }

        protected override bool ValidateValues()
        {
            return Props.ValidateFields();
        }

        public void AcceptChanges(IRepository repository)
        {
            Props.AcceptChanges(repository);
        }
    }

    /// <summary>
    /// Inputs of a logic gate (AND, OR, XOR): how many, and the contact type of each.
    /// </summary>
    internal class frmLogicGateProps : frmUDDGPropsBase
    {
        private readonly ctrlInputs Inputs;
        private readonly LogicGateBase Shape;

        public frmLogicGateProps(LogicGateBase shape, eDevSeries series, eLangs lang)
            : this(new ctrlInputs(), shape, lang)
        {
        }

        private frmLogicGateProps(ctrlInputs inputs, LogicGateBase shape, eLangs lang)
            : base(inputs, lang)
        {
            Inputs = inputs;
            Shape = shape;
            Inputs.SetLang(lang);
            Inputs.MinInputCount = 2;
            Inputs.InputCount = Math.Max(2, shape.InputCount);
            for (int i = 0; i < shape.InputCount && shape.Inputs != null && i < shape.Inputs.Length; i++)
                Inputs.SetInputType(i, shape.Inputs[i].Type);
            Text = T.Properties.Get(lang, false);
        }

        public void AcceptChanges(IRepository repository)
        {
            var inputs = new UDDGInput[Inputs.InputCount];
            for (int i = 0; i < inputs.Length; i++)
                inputs[i] = new UDDGInput(i, Inputs.GetInputType(i), eInputGroups.None);
            Shape.Inputs = inputs;
        }
    }
}

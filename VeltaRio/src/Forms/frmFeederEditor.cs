using System;
using System.Globalization;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Edits a feeder: name, description, rated voltage (kV) and rated frequency (Hz). The name
    /// must be set, fit the feeder's length limit and be unique among the siblings.
    /// </summary>
    public class frmFeederEditor : frmDialogBase
    {
        private readonly Label lName = new Label();
        private readonly Label lDescription = new Label();
        private readonly Label lRatedVoltage = new Label();
        private readonly Label lRatedFrequency = new Label();
        private readonly TextBox teName = new TextBox();
        private readonly TextBox teDescription = new TextBox();
        private readonly NumericUpDown seRatedVoltage = new NumericUpDown();
        private readonly NumericUpDown seRatedFrequency = new NumericUpDown();
        private readonly BaseNode ParentNode;
        private readonly bool IsNew;

        /// <summary>
        /// For a new feeder under parent; the name is made unique among the parent's children.
        /// </summary>
        public frmFeederEditor(string name, BaseNode parent)
            : this(new FeederNode(0, parent != null ? (int?)parent.Id : null, parent != null && parent.FDb != null ? parent.FDb.GetUniqueName(name, parent, 100) : name), parent, true)
        {
        }

        /// <summary>
        /// For the properties of an existing feeder; the edits land in a copy returned as Feeder.
        /// </summary>
        public frmFeederEditor(FeederNode feeder, Metabase meta)
            : this(feeder.Clone(), feeder.GetParent(), false)
        {
        }

        private frmFeederEditor(FeederNode feeder, BaseNode parent, bool isNew)
        {
            Feeder = feeder;
            ParentNode = parent;
            IsNew = isNew;

            teName.MaxLength = feeder.NameMaxLen;
            teName.Text = feeder.Name;
            teDescription.Text = feeder.Description;
            seRatedVoltage.DecimalPlaces = 2;
            seRatedVoltage.Maximum = 1000;
            seRatedVoltage.Value = (decimal)feeder.RatedVoltage;
            seRatedFrequency.Maximum = 1000;
            seRatedFrequency.Value = feeder.RatedFrequency;

            AddField(lName, teName);
            AddField(lDescription, teDescription);
            AddField(lRatedVoltage, seRatedVoltage);
            AddField(lRatedFrequency, seRatedFrequency);
            LocalizeControls(Lang);
        }

        public FeederNode Feeder { get; private set; }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = IsNew ? T.S96.Get(lang) : T.S471.Get(lang);
            lName.Text = T.Name.Get(lang);
            lDescription.Text = T.Description.Get(lang);
            lRatedVoltage.Text = T.S561.Get(lang);
            lRatedFrequency.Text = T.S562.Get(lang);
            LocalizeButtons(lang);
        }

        protected override bool ValidateInput()
        {
            string name = teName.Text.Trim();
            if (name.IsEmpty())
            {
                errors.SetError(teName, T.S89.Get(Lang));
                return false;
            }
            string nonUniq = frmMain.GetNonUniqueNameError(ParentNode, Feeder.Id, name, Lang);
            if (nonUniq != null)
            {
                errors.SetError(teName, nonUniq);
                return false;
            }

            Feeder.Name = name;
            Feeder.Description = teDescription.Text;
            Feeder.RatedVoltage = (double)seRatedVoltage.Value;
            Feeder.RatedFrequency = (uint)seRatedFrequency.Value;
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using MellaVan.Data;
using OBDETO.AllDevices.UDDG;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Localization;

namespace OBDETO.UI.UDDG
{
    /// <summary>
    /// Picks a circuit from the UDDG sample libraries (the system one and the user's) to start a
    /// new circuit from; Result is the chosen sample, null for an empty circuit.
    /// </summary>
    internal class frmUDDGCircuitWizzard : XtraForm
    {
        private readonly ListBoxControl lbSamples;
        private readonly List<UDDGSample> Samples = new List<UDDGSample>();

        public frmUDDGCircuitWizzard(CMminInfo cmInfo, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, IReadOnlyShapeTypeCollection shapeTypes)
        {
            Text = T.UDDGSettings.Get(lang, false);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 380);
            Icon = Properties.DesignerResourceReader.CreateBlankIcon();

            foreach (string path in new[] { PathService.SystemUDDGLibraryPath, PathService.UserUDDGLibraryPath })
            {
                if (!File.Exists(path))
                    continue;
                var tree = new UDDGSamplesTree(lang);
                tree.Load(path);
                Samples.AddRange(tree.Nodes.OfType<UDDGSample>().Where(o => o.Circuit != null && (o.DevSeries == null || cmInfo == null || o.DevSeries == cmInfo.DevSeries)));
            }

            lbSamples = new ListBoxControl { Dock = DockStyle.Fill };
            lbSamples.Items.Add("-");
            foreach (UDDGSample s in Samples)
                lbSamples.Items.Add(s.Name == null ? s.Id : s.Name.GetByLang(lang));
            lbSamples.SelectedIndex = 0;
            lbSamples.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang, false), DialogResult = DialogResult.Cancel, Width = 80 };
            var bOK = new SimpleButton { Text = T.OK.Get(lang, false), DialogResult = DialogResult.OK, Width = 80 };
            buttons.Controls.Add(bCancel);
            buttons.Controls.Add(bOK);
            Controls.Add(lbSamples);
            Controls.Add(buttons);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        /// <summary>The chosen sample; null when "-" (an empty circuit) is chosen</summary>
        public UDDGSample Result
        {
            get
            {
                int idx = lbSamples.SelectedIndex - 1;
                return idx >= 0 && idx < Samples.Count ? Samples[idx] : null;
            }
        }
    }

    /// <summary>
    /// Asks the name and description under which a circuit is saved into the user's UDDG
    /// library; Result is the new sample.
    /// </summary>
    internal class frmAddUDDGCircuitToLibrary : XtraForm
    {
        private readonly TextEdit teName;
        private readonly MemoEdit meDescription;
        private readonly UDDGCircuit Circuit;
        private readonly CMminInfo CmInfo;

        public frmAddUDDGCircuitToLibrary(UDDGCircuit circuit, string signalName, IReadOnlyShapeTypeCollection shapeTypes, CMminInfo cmInfo, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            Circuit = circuit;
            CmInfo = cmInfo;
            Text = T.UDDGSettings.Get(lang, false);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 200);
            Icon = Properties.DesignerResourceReader.CreateBlankIcon();

            teName = new TextEdit { Dock = DockStyle.Top, Text = signalName };
            meDescription = new MemoEdit { Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var bCancel = new SimpleButton { Text = T.Cancel.Get(lang, false), DialogResult = DialogResult.Cancel, Width = 80 };
            var bOK = new SimpleButton { Text = T.OK.Get(lang, false), Width = 80 };
            bOK.Click += (s, e) =>
            {
                if (Helper.IsEmpty(teName.Text))
                    return;
                DialogResult = DialogResult.OK;
                Close();
            };
            buttons.Controls.Add(bCancel);
            buttons.Controls.Add(bOK);
            Controls.Add(meDescription);
            Controls.Add(teName);
            Controls.Add(buttons);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        /// <summary>The circuit as a library sample with the entered name and description</summary>
        public UDDGSample Result
        {
            get
            {
                var sample = new UDDGSample();
                sample.Name = new MellaVan.Data.DAL.Translation(teName.Text);
                sample.Description = new MellaVan.Data.DAL.Translation(meDescription.Text);
                sample.Circuit = Circuit;
                if (CmInfo != null)
                    sample.DevSeries = CmInfo.DevSeries;
                return sample;
            }
        }
    }
}

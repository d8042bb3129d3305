/*
 * Specializes the shared TCC settings base for the "Library" block: it supplies the block alias,
 * system structure and layout control, builds an alias-to-editor map, and shows the Tres editor
 * only for library rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using OBDETO.Data;

namespace OBDETO.UI.TCC
{
    internal partial class ctrlTCCStngs_Library : ctrlTCCStngs_Base
    {
        public ctrlTCCStngs_Library()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created editors already exist.
            AddSpinEditEventHandlers();
        }

        protected override Dictionary<String, Control> Alias_x_Control
        {
            get
            {
                // Built on the first read and then cached, so a read before InitializeComponent
                // would keep null controls in the map.
                if (fAlias_x_Control == null)
                    fAlias_x_Control = new Dictionary<String, Control>() { { "Ias", mseIas }, { "Tm", mseTm }, { "Tmin", mseTmin }, { "Tmax", mseTmax }, { "Ip", mseIp }, { "Ta", mseTa }, { "Tres", mseTres }};

                return fAlias_x_Control;
            }
        }
        private Dictionary<String, Control> fAlias_x_Control;

        protected override String BlockAlias 
        { 
            get { return "Library"; } 
        }

        protected override MellaVan.Data.eSysStructs SysStruct
        {
            get { return MellaVan.Data.eSysStructs.Library; }
        }

        protected override DevExpress.XtraLayout.LayoutControl LayoutControl
        {
            get { return layoutControl1; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override TCCRow Data
        {
            get { return base.Data; }
            set 
            { 
                base.Data = value;
                
                // A null row also hides Tres, so clearing Data collapses that field.
                lciTres.ContentVisible = value != null && value.IsLibrary;
            }
        }
    }
}

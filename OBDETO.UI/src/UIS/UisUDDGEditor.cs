/*
 * A serializable editor form that adds nothing to UisEditorForm. Its constructor only calls the
 * base constructor.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors; 
using DevExpress.Utils.Serializing;

using OBDETO.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace OBDETO.UI.UIS
{
    [Serializable]
    public class UisUDDGEditor : UisEditorForm
    {
        public UisUDDGEditor()
            : base()
        {
        }
    }
}

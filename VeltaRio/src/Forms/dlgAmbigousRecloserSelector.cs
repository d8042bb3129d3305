using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Shown when the device found on USB matches several reclosers of the tree: the user picks the
    /// one to connect.
    /// </summary>
    public class dlgAmbigousRecloserSelector : dlgRecloserSelectorBase
    {
        public dlgAmbigousRecloserSelector(RecloserNode[] reclosers, FeederTree tree, Metabase meta, eLangs lang)
            : base(reclosers, lang)
        {
            LocalizeControls(Lang);
        }

        protected override void LocalizeControls(eLangs lang)
        {
            base.LocalizeControls(lang);
            Text = T.S50.Get(lang);
        }
    }
}

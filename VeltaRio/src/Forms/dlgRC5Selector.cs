using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Lets the user pick one of the RC5 reclosers of the attached databases.
    /// </summary>
    public class dlgRC5Selector : dlgRecloserSelectorBase
    {
        public dlgRC5Selector(FeederTree tree, eLangs lang)
            : base(tree == null ? new RecloserNode[0] : tree.GetReclosers().Where(o => o.Series == eDevSeries.RC5 && !o.IsDetached).ToArray(), lang)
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

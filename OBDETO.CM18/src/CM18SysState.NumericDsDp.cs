using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.CM18
{
    public partial class CM18SysState
    {
        /// <summary>Возвращает значение по числовым DS/DP</summary>
        public ICMVal GetVal(int ds, int dp, eBuildTypes buildType)
        {
            // CM18 keeps DS and DP as text, so numeric addresses are matched by their decimal text.
            return GetVal(ds.ToString(), dp.ToString(), buildType);
        }
    }
}

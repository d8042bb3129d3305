using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Holds a lookup table of adjustment values keyed by string, plus a pattern used to pick the
    /// matching key out of it.
    /// </summary>
    public class TimeParameters
    {
        public Dictionary<string, ulong> AdjValueLUT { get; set; } //Зависимость между Time...Limit и ByTimeLimit..Adj.
        public Regex Rex { get; set; } //Регулярка для выборки из AdjValueLUT соответсвующей строки
    }
}

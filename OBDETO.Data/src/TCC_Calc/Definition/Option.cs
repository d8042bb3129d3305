/*
 * Global static switches for the TCC calculations; each starts false, and changing one affects
 * every caller.
 */
namespace OBDETO.Data.TCC_Calc.Definition
{
    class Option
    {
        public static bool Trim = false;
        public static bool Halving = false;
        public static bool FastMath = false;
        public static bool ModifRestrictions = false;
        public static bool ModifError = false;
        public static bool Float = false;
    }
}

/*
 * A current and time pair for tabulated curve points, printed as current then time with twelve
 * decimals.
 */
namespace OBDETO.Data.TCC_Calc.Struct
{
    // *******************
    // * Структура точки *
    // *******************
    struct Point
    {
        public double I;
        public double T;

        /// <summary>
        /// The constructor takes time first and current second, the reverse of the printed order.
        /// </summary>
        public Point (double t, double i)
        {
            T = t;
            I = i;
        }

        public override string ToString()
        {
            return I.ToString("0.000000000000") + "\t" + T.ToString("0.000000000000");
        }
    }
}

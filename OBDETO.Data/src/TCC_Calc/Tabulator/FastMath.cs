/*
 * Approximates single-precision pow from bit-level float and double tricks. Pow_fast computes a^b
 * as exp(b·ln|a|) through Logsp_i1 and Expsp_i1, then fixes the sign for negative bases and
 * handles a zero base. The remaining helpers read and write IEEE-754 bit fields through the
 * Double64b overlay and shifts. All members are static, and the lookup tables are the only shared
 * data; the code only reads them.
 */
using System;
using System.Runtime.InteropServices;


#pragma warning disable
namespace OBDETO.Data.TCC_Calc.Tabulator
{
    class FastMath
    {
        #region Union's
        /// <summary>
        /// Union compatible with double type
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct Double64b
        {
            /// <summary>
            /// Value overlaps both words, with Low at byte 0 and High at byte 4. On a little-endian
            /// machine High therefore holds the sign, the 11-bit exponent and the top 20 mantissa
            /// bits.
            /// </summary>
            [FieldOffset(0)]
            public double Value;
            [FieldOffset(4)]
            public UInt32 High;
            [FieldOffset(0)]
            public UInt32 Low;

            public Double64b(double val)
            {
                // A struct constructor must assign every field; because the fields overlap, the
                // last write decides the bits.
                Low = 0; High = 0;
                Value = val;
            }
            public Double64b(UInt32 high, UInt32 low)
            {
                Value = 0;
                Low = low;
                High = high;
            }
        }
        #endregion

        #region vars

        static double[] _logtablei3 = {
        0.0, -0.1177830356, -0.2231435513, -0.3184537311,
        -0.4054651081, -0.4855078157, -0.5596157879, -0.6286086594
        };
        static double[] _kTablei1 = { 1.0, 1.189207115, 1.414213562, 1.681792831 };
        static double[] _jTablei1 = { 1.0, 1.044273782, 1.090507733, 1.138788635 };
        #endregion

        /// <summary>
        /// Float pow
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Single Pow_fast(Single a, Single b)
        {
            Single sign, ix, iy, zn;
            int bi, flag1;
            flag1 = 1;
            // Spint truncates toward zero, so b = 2.5 gives 2, and b == bi detects integer
            // exponents.
            bi = Spint(b);
            // A negative base with an odd integer exponent flips the sign: a = -2, b = 3 gives
            // about -8.
            if ((a < 0.0) & (b == bi) & ((bi & 1) != 0))
                flag1 = -1;
            ix = Fabsf(a);
            // A zero base skips the logarithm, whose reciprocal step would throw on 0.
            zn = (ix == 0.0f) ? 0.0f : b * Logsp_i1(ix);
            sign = flag1 * Expsp_i1(zn);
            // A negative base with a non-integer exponent has no real result and gets a fixed
            // replacement value.
            if ((a < 0.0) & (b != bi))
                sign = Itof(0x7FFFFFFF);
            // Ftoi returns the bits of ix, so this tests its exponent field.
            int fabs = (Int32)Extu(Ftoi(ix), 1, 24);
            // An exponent field of 0 means ix is zero or subnormal, and the result is forced to 0,
            // even when b is 0.
            if (fabs < 1)
                sign = 0.0f;
            return sign;
        }

        static Single Expsp_i1(Single a)
        {
            Single q1 = 0.16673619f;
            Single q2 = 0.49999997f;
            Single q3 = 0.9999999f;
    
            double u1;
            Int32 n, m;
            Single z = 1.0f, k = 23.08312f;

            Single a1 = 0.043319702f, a2 = 1.9966365e-06f;

            Single res;
            Int32 ln2, diff;
            // ln2 is a·k rounded to nearest. The cast truncates toward zero, so values below -0.5
            // are stepped down by one: a·k = -1.2 gives (int)(-0.7) = 0, then -1.
            ln2 = (Int32)((a * k) + 0.5f);
            if (((a * k) < (-0.5)) ) ln2--;
            
            Single xx;
            // The multiple of ln2 is subtracted in two parts, a1 and then a2, which keeps the
            // reduced argument xx small and accurate.
            xx = (a - (a1 * ln2)) - (a2 * ln2);
            Single x2 = xx * xx;
            Single x3 = xx * x2;
            
            res = ((xx * q3) + ((x3 * q1) + (x2 * q2)));

            // ln2 is split into fields: bits 2–3 give n, bits 0–1 give m, and ln2 >> 4 is the
            // binary power. E.g. ln2 = 23 = 16 + 4·1 + 3 gives n = 1, m = 3 and a power of 1.
            n = (Int32)Extu((UInt32)ln2, 28, 30);
            m = ln2 & 3;
            u1 = _kTablei1[n] * _jTablei1[m];
            double x;
            UInt32 w;
            // Adding (ln2 >> 4) << 20 to the high word adds that count to the double's exponent
            // field, which starts at bit 20 of the high word.
            w = Hi(u1) + (UInt32)((ln2 >> 4) << 20);
            u1 = Itod(w, Convert.ToUInt32(Lo(u1)));
            x = u1 * (1.0 + res);
            diff = (Int32)Extu(Ftoi(a * z), 1, 24);
            // Tiny arguments, whose exponent field is under the threshold, bypass the table path
            // and return 1 + a.
            if (diff < 0x72) x = 1.0f + a * z;
            // Arguments above the upper limit return a fixed large value.
            if ((a * z) > 88.72283f) x = Itof(0x7F7FFFFF);
            return (float)x;
        }


        /// <summary>
        /// logf
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static Single Logsp_i1(Single a)
        {
            double LN2 = 0.693147180559945;
            Single LP5 = -0.2302894f;
            Single LP4 = 0.1908169f;
            Single LP3 = -0.2505905f;
            Single LP2 = 0.3333164f;
            Single LP1 = -0.5000002f;
            double m = a;
            double f;
            double R1;
            Single LP, LP_2, LP_3, LP_4;
            double X = 0.0;
            f = Rcpdp(m);
            UInt32 high = Hi(f);
            // Clr(high, 0, 16) keeps bits 17–31 of the high word, and Itod zeroes the low word. y
            // is therefore 1/a cut down to its sign, exponent and top three mantissa bits.
            UInt32 clr = Clr(high, 0, 16);
            double y = Itod(clr, 0u);
            // y·a is then close to 1, so m is a small residual for the polynomial.
            m = y * m - 1;
            LP = (Single)m;
            LP_2 = LP * LP;
            LP_3 = LP * LP_2;
            LP_4 = LP_2 * LP_2;
            // Polynomial in LP with terms of degree two to six.
            R1 = LP1 * LP_2 + (LP2 * LP_3 + (LP4 * LP + LP3 + LP5 * LP_2) * LP_4);
            // d is the unbiased exponent of y: bits 20–30 of its high word minus 1023.
            int d = (int)Extu(Hi(y), 1, 21) - (int)1023;
            // exp is the three mantissa bits 17–19 kept in y, an index from 0 to 7 into
            // _logtablei3.
            var exp = Extu(Hi(y), 12, 29);
            X = _logtablei3[exp] - LN2 * d;
            X = ((m) + (X) + (R1));
            
            // Negative input returns a fixed large negative value.
            if (a < 0.0f) X = -3.402823466E+38;
            return (Single)X;
        }

        /// <summary>
        /// (int)
        /// </summary>
        /// <param name="a">float</param>
        /// <returns></returns>
        static Int32 Spint(Single a)
        {
            return (Int32)a;
        }

        /// <summary>
        /// 1 / a
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static double Rcpdp(double a)
        {
            if (a == 0.0) throw new Exception("Argument value is 0");
            return (double)1.0 / a;
        }

        /// <summary>
        /// Compressed64b
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        static double Itod(UInt32 a, UInt32 b)
        {
            // Builds a double from its high and low 32-bit words.
            Double64b doubleUnion = new Double64b(a, b);
            return doubleUnion.Value;
        }

        /// <summary>
        /// Low part of Compressed64b
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static UInt32 Lo(double a)
        {
            Double64b doubleUnion = new Double64b(a);
            return doubleUnion.Low;
        }

        /// <summary>
        /// High part of Compressed64b
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static UInt32 Hi(double a)
        {
            Double64b doubleUnion = new Double64b(a);
            return doubleUnion.High;
        }

        /// <summary>
        /// uint
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static UInt32 Ftoi(Single a)
        {
            UInt32 v = 0;
            // Reinterprets the float's 32 bits as an unsigned integer.
            v = BitConverter.ToUInt32(BitConverter.GetBytes(a), 0);
            return v;
        }

        /// <summary>
        /// float
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static Single Dtof(double a)
        {
            Single v = 0;
            v = (Single)a;
            return v;
        }

        /// <summary>
        /// float
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static Single Itof(UInt32 a)
        {
            return (Single)a;
        }

        /// <summary>
        /// UnsignedExtract
        /// </summary>
        /// <param name="a"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        static UInt32 Extu(UInt32 a, int start, int end)
        {
            // Shifts left by start and then right by end; Extu(x, 1, 24) keeps bits 23–30, the
            // exponent field of a float.
            return ((a << start) >> end);
        }

        /// <summary>
        /// Clear bits in src1
        /// </summary>
        /// <param name="src1"></param>
        /// <param name="csta"></param>
        /// <param name="cstb"></param>
        /// <returns></returns>
        static UInt32 Clr(UInt32 src1, int csta, int cstb)
        {
            UInt32 i;
            UInt32 Mask, bits = 0, global = uint.MaxValue;
            // The mask keeps the low csta bits and every bit above cstb; e.g. csta 0 and cstb 16
            // keep bits 17–31. When csta > cstb, src1 comes back unchanged.
            if (csta <= cstb)
            {
                for (i = 0; i < csta; i++)
                    bits = (bits << 1) + 1;

                for (i = 0; i <= cstb; i++)
                    global <<= 1;

                bits |= global;
                Mask = bits;

                return (Mask & src1);
            }
            return (src1);
        }

        /// <summary>
        /// Abs
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static Single Fabsf(Single a)
        {
            return Math.Abs(a);
        }
    }
}

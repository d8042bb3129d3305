/*
 * Turns a curve description into a table of current/time points for the characteristic T(I) =
 * M/(As·I^n − 1) + Ad. Tabulator calls Init, which fills _dat and lets ConvertANSI derive _hypar.
 * Run then walks from the pickup current Ip to the current that reaches Tmin. It adds a point
 * wherever the chord between neighbouring points strays too far from the curve. Points go into the
 * shared _dot buffer, and COUNT says how many entries are valid.
 */
using System;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    internal class TabulatorFractalCpp_v2
    {
        internal struct TCCconst
        {
            public float A, B, D, n;

            public TCCconst(float a, float b, float d, float N)
            {
                A = a;
                B = b;
                D = d;
                n = N;
            }
        }

        public int COUNT;
        private FPoint[] _dot = new FPoint[256];
        /// <summary>
        /// Rows are picked by ConvertANSI; row 3 is the fallback and repeats row 0.
        /// </summary>
        private static readonly TCCconst[] _ANSIconst = new TCCconst[]
        {
            new TCCconst(0.0515f, 0.114f, 4.85f, 0.02f),
            new TCCconst(19.61f, 0.491f, 21.6f, 2.0f),
            new TCCconst(28.2f, 0.1217f, 29.1f, 2.0f),
            new TCCconst(0.0515f, 0.114f, 4.85f, 0.02f)
        };

        private struct TCCdata
        {
            public float Ias, Tm, Tmin, Tmax, Ip, Ta, Tr;
        }

        private struct TCCcalcPar
        {
            public float M, Ad, As, n;
        }

        private const float MAX_I = 16000f;

        private int Idx;
        private float CoeAdd;
        private float CoeMul;

        private TCCdata _dat;
        private TCCcalcPar _hypar;
        private TCCconst _const;

        private void ConvertANSI()
        {
            // The substring checks run in order, so the first of MI, VI, EI found wins; a subtype
            // with none of them keeps 3.
            int type = 3;

            if (_type.SubType.IndexOf("MI") >= 0)
            {
                type = 0;
            }
            else if (_type.SubType.IndexOf("VI") >= 0)
            {
                type = 1;
            }
            else if (_type.SubType.IndexOf("EI") >= 0)
            {
                type = 2;
            }

            _const = _ANSIconst[type];
            _hypar.n = _const.n;
            // As = Ias^-n makes As·I^n equal 1 at I = Ias, which is where GetT has its pole.
            _hypar.As = FastMath.Pow_fast(_dat.Ias, -_hypar.n);

            _hypar.M = _dat.Tm * _const.A;
            _hypar.Ad = _dat.Tm * _const.B + _dat.Ta;
        }

        private void Init()
        {
            _dat.Ias = (float)_type.Ias;
            _dat.Tm = (float)_type[4];
            _dat.Ta = (float)_type[3];
            _dat.Ip = (float)_type[0];

            _dat.Tmax = (float)_type[5];
            _dat.Tmin = (float)_type[6];
            _dat.Tr = 0.0f;

            Idx = 0;

            ConvertANSI();
        }

        /// <summary>
        /// Analytic derivative of GetT, computed as −M·As·n·x^(n−1)/(As·x^n − 1)², reusing x^(n−1)
        /// for x^n.
        /// </summary>
        private float GetDerivT(float x)
        {
            float t = FastMath.Pow_fast(x, _hypar.n - 1.0f);

            float e = _hypar.As * t * x - 1;
            e *= e;
            e = -_hypar.M * _hypar.As * _hypar.n * t / e;

            return e;
        }

        private float GetT(float x)
        {
            // With n = 2, As = 1, M = 19.61 and Ad = 0.491, x = 2 gives 19.61/3 + 0.491 ≈ 7.03.
            return _hypar.M / (_hypar.As * FastMath.Pow_fast(x, _hypar.n) - 1.0f) + _hypar.Ad;
        }

        private float GetI(float x)
        {
            // Inverse of GetT. A time at or below Ad has no finite current, so a value above MAX_I
            // is returned, and Run clamps it.
            if ((float)(x - _hypar.Ad) <= 0.0) return MAX_I * 10f;
            return FastMath.Pow_fast((_hypar.M / (x - _hypar.Ad) + 1.0f) / _hypar.As, 1.0f / _hypar.n);
        }

        const float delm = 0.003f;
        const float dela = 0.005f;

        /// <summary>
        /// Stores the chord through both dots in CoeMul and CoeAdd for Line and FindMax; dots with
        /// equal X give a non-finite slope.
        /// </summary>
        private float LineAppx(TDot dot1, TDot dot2)
        {
            float k;
            float tx = dot1.X;
            float ty = dot1.Y;

            ///производная
            CoeMul = k = (ty - dot2.Y) / (tx - dot2.X);
            CoeAdd = ty - k * tx;

            return k;
        }

        private float Line(float x)
        {
            return CoeMul * x + CoeAdd;
        }

        private bool FindMax(float xL, float xR, ref TDot dot)
        {
            float x;
            float y;

            float dL = CoeMul - GetDerivT(xL);
            float dR = CoeMul - GetDerivT(xR);

            // dL and dR compare the chord slope with the curve slope at each end. When their signs
            // differ, x is their weighted average and lies between xL and xR.
            x = (dL * xL - dR * xR) / (dL - dR);

            y = GetT(x);

            float temp = Line(x) - y;
            // Accepts when the chord is within 0.3% of the curve time or within 0.005 absolute;
            // otherwise the probe replaces dot and narrows the interval.
            if (temp / y <= delm || temp < dela)
                return true;

            dot.X = x;
            dot.Y = y;

            return false;
        }

        /// <summary>
        /// Repeatedly pulls right toward left until the chord fits, leaving right at the accepted
        /// point, and returns the number of tries.
        /// </summary>
        private int FindPoint(TDot left, ref TDot right)
        {
            int step = 0;
            bool Hit = false;

            do
            {
                step++;
                LineAppx(left, right);
                float del = left.X;
                float ris = right.X;
                Hit = FindMax(del, ris, ref right);
            }
            while (!Hit);

            return step;
        }

        private int Run()
        {
            float delI = _dat.Ip;
            float risI = GetI(_dat.Tmin);

            // Caps the far end so a Tmin at or below Ad does not stretch the table out to GetI's
            // oversized result.
            if (risI > MAX_I)
                risI = MAX_I;

            TDot left;
            left.X = delI;
            left.Y = GetT(delI);

            TDot right;
            right.X = risI;
            right.Y = GetT(risI);

            _dot[Idx].I = left.X;
            _dot[Idx].T = left.Y;

            Idx++;

            // Keeps the far end so each new segment restarts from it after FindPoint has moved
            // right inward.
            TDot t_right = right;

            do
            {
                FindPoint(left, ref right);

                _dot[Idx].I = right.X;
                _dot[Idx].T = right.Y;

                Idx++;

                // The buffer holds 256 points; filling the last slot throws instead of returning.
                if (Idx >= 256)
                {
                    throw new ArgumentException();
                }

                // The accepted point becomes the next left end, and the loop stops once it reaches
                // the far end.
                left = right;
                right = t_right;
            }
            while (left.X < t_right.X);

            return Idx;
        }

        private struct TDot
        {
            public float X, Y;
        }

        private ITCCCurve _type = null;

        public FPoint[] Tabulator(ITCCCurve type)
        {
            _type = type;

            Init();
            COUNT = Run();

            return _dot;
        }

        /// <summary>
        /// Drops only the curve reference and the count; _dot keeps its last contents.
        /// </summary>
        public void ClearFields()
        {
            _type = null;
            COUNT = 0;
        }
    }
}

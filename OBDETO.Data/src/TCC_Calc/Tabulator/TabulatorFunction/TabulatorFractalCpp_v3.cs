/*
 * Turns an Ansi or IEC time-current curve into a short list of (I, T) points whose connecting
 * lines stay close to the curve. Tabulator stores the curve, and Init copies its settings as
 * floats and precomputes the hyperbola terms in _hypar. Run then walks from the start current to
 * the end current. For each segment, FindPoint repeatedly fits a chord through the CoeMul/CoeAdd
 * fields and pulls its right end inward until the chord's deviation from the curve is small. Each
 * accepted end is appended to _dot at Idx.
 */
using System;
using OBDETO.Data.TCC_Calc.Struct;

// ReSharper disable once CheckNamespace
namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    internal class TabulatorFractalCpp_v3
    {
        /// <summary>
        /// The Ansi entries match the a, b and n values in Ansi's coefficient table, with n as the
        /// last argument.
        /// </summary>
        internal struct TCCconst
        {
            public float A;
            public float B;
            public float D;
            public float n;

            public TCCconst(float a, float b, float d, float N)
            {
                A = a;
                B = b;
                D = d;
                n = N;
            }
        }
        
        /// <summary>
        /// Per-curve terms: M = Tm*A, As = Ias^-n, and for Ansi Ad = Tm*B + Ta, so the Ansi time
        /// becomes M/(As*x^n - 1) + Ad.
        /// </summary>
        private struct TCCcalcPar
        {
            public float M;
            public float Ad;
            public float As;
            public float n;
        }
        
        /// <summary>
        /// A float snapshot of the curve settings, filled by Init.
        /// </summary>
        private struct TCCdata
        {
            /// <summary>
            /// 1 - Ansi; 2 - IEC
            /// </summary>
            public int Type;
            public float Ias;
            public float Tm;
            public float Tmin;
            public float Tmax;
            public float Ip;
            public float Ta;
            public float Tr;
        }
        private struct TDot
        {
            public float X;
            public float Y;
        }

        /// <summary>
        /// Кол-во найденных точек 
        /// </summary>
        public int COUNT;
        /// <summary>
        /// Next free slot in _dot; Run returns it, and it becomes COUNT.
        /// </summary>
        private int Idx;
        /// <summary>
        /// Chord y = CoeMul*x + CoeAdd, set by LineAppx and read by Line and FindMax.
        /// </summary>
        private float CoeAdd;
        private float CoeMul;
        /// <summary>
        /// Cap on the end current; GetI also returns ten times this value to mean no finite
        /// current.
        /// </summary>
        private const float MAX_I = 16000.0f;
        /// <summary>
        /// FindMax accepts a chord when the relative deviation is at most delm or the absolute
        /// deviation is under dela.
        /// </summary>
        private const float delm = 0.005f;
        private const float dela = 0.003f;
        private const float kerr = 1.5f;

        /// <summary>
        /// Массив для записи результата
        /// </summary>
        private FPoint[] _dot = new FPoint[64];
        private TCCdata _dat;
        private TCCcalcPar _hypar;
        private TCCconst _const;
        private ITCCCurve _type;
        
        // Коэффициенты для расчета кривой
        private static TCCconst[] _ANSIconst =
        {
            new TCCconst(0.0515f, 0.114f, 4.85f, 0.02f),
            new TCCconst(19.61f, 0.491f, 21.6f, 2.00f),
            new TCCconst(28.2f, 0.1217f, 29.1f, 2),
            new TCCconst(0.0515f, 0.114f, 4.85f, 0.02f)
        };
        /// <summary>
        /// B and D are zero here, so an IEC time has no constant term other than Ta.
        /// </summary>
        private static TCCconst[] _IECconst =
        {
            new TCCconst(0.14f, 0.0f, 0.0f, 0.02f),
            new TCCconst(13.5f, 0.0f, 0.0f, 1.00f),
            new TCCconst(80.0f, 0.0f, 0.0f, 2.00f)
        };

        /// <summary>
        /// Перерасчет коэффициентов для работы Цифровых смоудулейц
        /// </summary>
        private void ConvertANSI()
        {
            // Index 3 is the fallback when no marker matches, and it holds the same values as
            // index 0; the markers are tested in order, so the first match wins.
            int i = 3;
            if (_type.SubType.IndexOf("MI") >= 0) i = 0;
            else if (_type.SubType.IndexOf("VI") >= 0) i = 1;
            else if (_type.SubType.IndexOf("EI") >= 0) i = 2;

            this._const = _ANSIconst[i];

            this._hypar.n = this._const.n;
            // Precomputing Ias^-n lets GetT use As*x^n in place of (x/Ias)^n without a division
            // per call.
            this._hypar.As = FastMath.Pow_fast(this._dat.Ias, -this._hypar.n);
            this._hypar.M = this._dat.Tm * this._const.A;
            // Folds the curve's constant b term and the Ta offset into one addend.
            this._hypar.Ad = this._dat.Tm * this._const.B + this._dat.Ta;
        }

        /// <summary>
        /// Перерасчет коэффициентов для работы Цифровых смоудулейц
        /// </summary>
        private void ConvertIEC()
        {
            // IEC has only three entries, so a subtype matching none of "_I", "VI" or "EI" falls
            // back to index 0.
            int i = 0;
            if (this._type.SubType.IndexOf("_I") >= 0) i = 0;
            else if (this._type.SubType.IndexOf("VI") >= 0) i = 1;
            else if (this._type.SubType.IndexOf("EI") >= 0) i = 2;

            _const = _IECconst[i];
            
            _hypar.n = _const.n;
            // GetDerivT uses As for both curve types, while GetT and GetI divide by Ias directly
            // for IEC.
            _hypar.As = FastMath.Pow_fast(_dat.Ias, -_hypar.n);
            _hypar.M = _dat.Tm * _const.A;
        }

        private void Init()
        {
            // Most settings are read through the indexer (4 Tm, 3 Ta, 0 Ip, 5 Tmax, 6 Tmin), so
            // Option.Float decides whether the float or double copies feed the tabulation; Ias
            // comes from the double property.
            _dat.Ias = (float)_type.Ias;
            _dat.Tm = (float)_type[4];
            _dat.Ta = (float)_type[3];
            _dat.Ip = (float)_type[0];
            _dat.Tmax = (float)_type[5];
            _dat.Tmin = (float)_type[6];
            _dat.Tr = 0.0f;
            // Any subtype not starting with "Ansi" is handled as IEC.
            _dat.Type = this._type.SubType.StartsWith("Ansi") ? 1 : 2;

            Idx = 0;

            switch (this._dat.Type)
            {
                case 1:
                    this.ConvertANSI();
                    break;
                case 2:
                    this.ConvertIEC();
                    break;
            }
        }

        /// <summary>
        /// The slope dT/dI of the unclamped curve: since As*x^n = (x/Ias)^n, it equals
        /// -M*As*n*x^(n-1)/((x/Ias)^n - 1)^2.
        /// </summary>
        private float GetDerivT(float x)
        {
            float ex = FastMath.Pow_fast(x, this._hypar.n - 1.0f);
            float ch = this._hypar.As * ex * x - 1.0f;
            ch = ch * ch;
            ch = -this._hypar.M * this._hypar.As * this._hypar.n * ex / ch;
            return ch;
        }
        private float GetT(float x)
        {
            float fT = -1.0f;

            switch (this._dat.Type)
            {
                case 1:
                    fT = this._hypar.M / (this._hypar.As * FastMath.Pow_fast(x, this._hypar.n) - 1.0f) + this._hypar.Ad;
                    break;
                case 2:
                    fT = this._hypar.M / (FastMath.Pow_fast(x / this._dat.Ias, this._hypar.n) - 1.0f) + this._dat.Ta;
                    break;
            }

            // Clamping flattens the curve at Tmax and Tmin, so those levels bound every tabulated
            // time.
            fT = Math.Min(fT, _dat.Tmax);
            fT = Math.Max(fT, _dat.Tmin);
            return fT;
        }
        private float GetI(float x)
        {
            switch (this._dat.Type)
            {
                case 1:
                    // A time at or below Ad (Ta for IEC) has no finite current, so ten times MAX_I
                    // is returned, which Run treats as past the cap.
                    if (x - this._hypar.Ad <= 0) { return MAX_I * 10.0f; }
                    return FastMath.Pow_fast((this._hypar.M / (x - this._hypar.Ad) + 1.0f) / this._hypar.As, 1.0f / this._hypar.n);
                case 2:
                    if (x <= this._dat.Ta) { return MAX_I * 10.0f; }
                    return FastMath.Pow_fast(this._hypar.M / (x - this._dat.Ta) + 1.0f, 1.0f / this._hypar.n) * this._dat.Ias;
            }
            return -1.0f;
        }

        /// <summary>
        /// Sets the chord through both dots and returns its slope; dots with equal X give an
        /// infinite or NaN slope.
        /// </summary>
        private float LineAppx(TDot dot1, TDot dot2)
        {
            float x1 = dot1.X;
            float y1 = dot1.Y;
            float ch = (y1 - dot2.Y) / (x1 - dot2.X);
            this.CoeMul = ch;
            this.CoeAdd = y1 - ch * x1;
            return ch;
        }
        private float Line(float x)
        {
            return this.CoeMul * x + this.CoeAdd;
        }
        private bool FindMax(ref TDot dotL, ref TDot dotR)
        {
            float xL = dotL.X;
            float xR = dotR.X;
            float x = 0;

            /* Ищем точку пересечения двух линий:
                * - аппроксимирующей
                * - проведенной в рассматриваемую точку
                */
            float kA = this.CoeMul - this.GetDerivT(xL);
            // kA and kB are the chord slope minus the curve slope at each end, and x solves
            // kA*(x-xL) = kB*(x-xR), the point between the ends used to probe the chord's
            // deviation.
            float kB = this.CoeMul - this.GetDerivT(xR);
            x = (kA * xL - kB * xR) / (kA - kB);

            /* Определяем координаты точки пересечения прямой,
                * проведенной в найденную точку, и аппроксимирующей
                * линии.
                */
            float y = this.GetT(x);
            float dy = this.Line(x) - y;


            /* Вычилслям относительную ошибку */
            float error;
            // The deviation of the chord from the clamped curve, relative to the curve's time at
            // x.
            error = (dy) / y;

            /* Определяем условия прекращения рекурсии. */
            if (error <= delm || dy < dela) { return true; }

            float rateK = error / delm;
            // A larger error moves the new right end closer to x. For example, an error of 0.02
            // gives rateK = 4 and x + (xR-x)/6; on acceptance, dotR keeps its previous value.
            x = x + 2 / 3.0f * (xR - x) / rateK;

            /* Записываем координаты найденной точки */
            dotR.X = x;
            dotR.Y = this.GetT(x);
            return false;
        }

        /// <summary>
        /// Loops until FindMax accepts the chord, moving only the right dot inward, and returns the
        /// iteration count; Run does not use that count.
        /// </summary>
        private int FindPoint(ref TDot left, ref TDot right)
        {
            bool res = false;
            int count = 0;
            do
            {
                
                count++;
                this.CoeMul = this.LineAppx(left, right);
                res = this.FindMax(ref left, ref right);

            } while (!res);
            return count;
        }
        
        private int Run()
        {
            TDot left;
            TDot right;
            TDot end;

            float xLeft;
            float yLeft;    
            
            float xRight;
            float yRight;
            this.Idx = 0;

            float middleI;
            
            // The end current is where the curve reaches Tmin, replaced by MAX_I when it exceeds
            // the cap or falls below Ip.
            float rightI = this.GetI(this._dat.Tmin);
            if ((rightI > MAX_I) || (rightI < this._dat.Ip))
			{
                rightI = MAX_I;
				//это условие для того,
				//чтобы выводить предупреждение на конец 
				//максимального значения выдержки времени.
				//В преленсовских диаграммах это должно быть учтено в горизонтальной прямой
			}

            // If the curve reaches Tmax at a current above Ip, the flat part from Ip to that
            // current is stored as a single point (Ip, Tmax), and interpolation starts at leftI;
            // otherwise it starts at Ip with its clamped time.
            float leftI = this.GetI(this._dat.Tmax);

            // Если первая точка графика находится выше графика
            // ...будет считаться, что мы начинаем интерполировать с нее
            if (leftI > _dat.Ip)
            {
                this._dot[0].I = _dat.Ip;
                this._dot[0].T = _dat.Tmax;
                Idx++;
                middleI = leftI;
                yLeft = _dat.Tmax;
            }
            else
            {
                middleI = _dat.Ip;
                yLeft = this.GetT((float)middleI);
                if (yLeft < _dat.Tmin)
                {
                    yLeft = _dat.Tmin;
                }
            }
            xLeft = middleI;
            xRight = rightI;
            yRight = this.GetT(xRight);
            if (yRight <= _dat.Tmin)
            {
                yRight = _dat.Tmin;
            }
            left.X = xLeft;
            left.Y = yLeft;
            right.X = xRight;
            right.Y = yRight;

            // Stores the start of the first segment; from here each loop pass adds one point.
            this._dot[this.Idx].I = left.X;
            this._dot[this.Idx].T = left.Y;
            this.Idx++;
            end = right;
            // Each pass shortens right from end until the chord is accepted, stores it, makes it
            // the new left, and retries with end, stopping once left reaches end.
            do
            {

                this.FindPoint(ref left, ref right);
				// Doubles the array when full, so _dot.Length can exceed the number of points
				// used.
				if (this.Idx >= this._dot.Length) Array.Resize(ref this._dot, this._dot.Length * 2);
				if (this.Idx < this._dot.Length){
					this._dot[this.Idx].I = right.X;
					this._dot[this.Idx].T = right.Y;
				}
				
                left = right;
                right = end;
                this.Idx++;
            } while (left.X < end.X);
            return this.Idx;
        }

        /// <summary>
        /// Returns the internal array itself, so only the first COUNT entries are points; a later
        /// call writes into the same array unless ClearFields has replaced it.
        /// </summary>
        public FPoint[] Tabulator( ITCCCurve type)
        {
            this._type = type;
            this.Init();
            this.COUNT = Run();
            return _dot;
        }

        /// <summary>
        /// Gives the next Tabulator call a fresh array, leaving any array returned earlier
        /// untouched.
        /// </summary>
        public void ClearFields()
        {
            _type = null;
            _dot = new FPoint[64];
            COUNT = 0;
        }
    }
}

/*
 * Builds a piecewise time-current curve of one to three sections from its breakpoint settings.
 * Create puts the breakpoints into fI/fT in order of rising index and stores one Ias value per
 * section. For each section it then fits an exponent fN and a coefficient fTm from that section's
 * two endpoints and its Ias.
 */
using System;

namespace OBDETO.Data.TCC
{
    public class TELICalcset
    {
        /// <summary>
        /// Private, so instances come only from Create; the point arrays hold up to four
        /// breakpoints (three sections plus one), and the per-section arrays hold three.
        /// </summary>
        private TELICalcset()
        {
            this.fT = new double[ 4 ];
            this.fI = new double[ 4 ];
            this.fN = new double[ 3 ];
            this.fIas = new double[ 3 ];
            this.fTm = new double[ 3 ];
        }

        public int iNumSections { get; set; }
        public double[] fT { get; private set; }
        public double[] fI { get; private set; }
        public double[] fN { get; private set; }
        public double[] fIas { get; private set; }
        public double[] fTm { get; private set; }

        /// <summary>
        /// Index 0 always gets (Ip, Tmax), and the last used index gets (Imax, Tmin), while I1/T1
        /// and I2/T2 fill the middle only for two or three sections; with 2 sections the points are
        /// (Ip,Tmax), (I1,T1), (Imax,Tmin), and I2/T2 are ignored.
        /// </summary>
        public static TELICalcset Create(
            int numOfSections,
            double Ip,
            double Tmax,
            double I1,
            double T1,
            double I2,
            double T2,
            double Imax,
            double Tmin,
            double Ias1,
            double Ias2,
            double Ias3 )
        {
            TELICalcset _res = new TELICalcset();
            _res.iNumSections = numOfSections;
            _res.fI[ 0 ] = Ip;
            _res.fT[ 0 ] = Tmax;
            if ( numOfSections == 1 )
            {
                _res.fI[ 1 ] = Imax;
                _res.fT[ 1 ] = Tmin;
            }
            else if ( numOfSections == 2 )
            {
                _res.fI[ 1 ] = I1;
                _res.fT[ 1 ] = T1;
                _res.fI[ 2 ] = Imax;
                _res.fT[ 2 ] = Tmin;
            }
            else if ( numOfSections == 3 )
            {
                _res.fI[ 1 ] = I1;
                _res.fT[ 1 ] = T1;
                _res.fI[ 2 ] = I2;
                _res.fT[ 2 ] = T2;
                _res.fI[ 3 ] = Imax;
                _res.fT[ 3 ] = Tmin;
            }
            // All three Ias values are stored even when fewer sections are used; the loop reads
            // only the first iNumSections of them.
            _res.fIas[ 0 ] = Ias1;
            _res.fIas[1] = Ias2;
            _res.fIas[2] = Ias3;
            // Section i spans breakpoints i and i+1, so with n sections the loop reads indices 0
            // to n.
            for (int i = 0; i < _res.iNumSections; i++ )
            {
                double t1 = _res.fT[ i ];
                double i1 = _res.fI[ i ];
                double t2 = _res.fT[ i + 1];
                double i2 = _res.fI[ i + 1 ];
                double I = _res.fIas[ i ];
                _res.fN[ i ] = Math.Log( ( t2 * i1 - t2 * I ) / ( t1 * i1 - t2 * I ) ) / Math.Log( ( i1 - I ) / ( i2 - I ) );
                // Uses fN[i] from the line above, so the exponent must be computed first.
                _res.fTm[ i ] = ( t1 - t2 * I / i1 ) * Math.Pow( i1 / I - 1, _res.fN[ i ]);
            }
            return _res;
        }
    }
}

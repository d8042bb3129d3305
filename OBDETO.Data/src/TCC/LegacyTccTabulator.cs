/*
 * Turns a time-current characteristic into a fixed-size table of current/time points. The
 * characteristic is given either as a curve type with coefficients or as a TELI set of piecewise
 * sections. TabulateTELI fills a CTCC_calc_input and passes it to CalculateTCC_OBDETO, which loads
 * coefficients, runs CalculateExtTCC to collect edge and corner points into Tex_Iex, and then runs
 * Tabulator. GetTByI and its inverse GetIByT evaluate the curve, and Tabulator receives them as
 * delegates to space points so that straight lines between them follow the curve. CalculateExtTCC
 * rewrites dTmin, dTmax and the TELI fN and fTm inside the input, so it must run before Tabulator.
 */
using System;
using System.Collections.Generic;

namespace OBDETO.Data.TCC
{
  /// <summary>
  /// Every member is static, constant or nested, so each call works only on the CTCC_calc_input it
  /// builds or receives.
  /// </summary>
  public class LegacyTccTabulator
  {
    #region TCC types

    /// <summary>
    /// Values of CTCC_calc_input.nTCCType; each switch below picks its formula from these, and any
    /// other value reaches the default branch or none.
    /// </summary>
    private const int TYPE_TELTD = 0;
    private const int TYPE_TELI = 1;
    private const int TYPE_ANSI = 3;
    private const int TYPE_IEC = 4;

    #endregion

    /// <summary>
    /// Holds 1000000 rather than double.NaN, so it compares equal to itself. GetTByI, GetIByT and
    /// GetTresByI return it when no value exists, and callers test for it with == or by comparing
    /// Math.Abs against it.
    /// </summary>
    private const double NaN = 1000000;

    /// <summary>
    /// Sizes of Points (the final table) and of exPoints (corner points and Tabulator scratch
    /// arrays).
    /// </summary>
    private const int TCC_NPOINT = 64;
    private const int TCC_EX_MAX_SIZE = 256;

    /// <summary>
    /// Output table filled by Tabulator; Tt and It at the same index form one point.
    /// </summary>
    private class Points
    {
      public readonly double[] Tt = new double[TCC_NPOINT];
      public readonly double[] It = new double[TCC_NPOINT];
    }

    /// <summary>
    /// Holds the corner and reset points built by CalculateExtTCC; AddPoint indexes it by a running
    /// count, which has to stay below TCC_EX_MAX_SIZE.
    /// </summary>
    private class exPoints
    {
      public readonly double[] Tt = new double[TCC_EX_MAX_SIZE];
      public readonly double[] It = new double[TCC_EX_MAX_SIZE];
    }

    /// <summary>
    /// Returns the index of the largest of a[0..max], inclusive. On ties the earliest index wins,
    /// because only a strictly larger value replaces it; FindMin mirrors this for the smallest
    /// value.
    /// </summary>
    static int FindMax(double[] a, int max)
    {
      int i, imax = 0;
      for(i = 0; i <= max; i++) if(a[imax] < a[i]) imax = i;
      return imax;
    }

    static int FindMin(double[] a, int max)
    {
      int i, imax = 0;
      for(i = 0; i <= max; i++) if(a[imax] > a[i]) imax = i;
      return imax;
    }

    static void Change(double[] a, int first, int second)
    {
      double q;
      if(first == second) return;
      q = a[second];
      a[second] = a[first];
      a[first] = q;
    }

    /// <summary>
    /// Selection sort over b[0..size-1]: each pass moves the largest (ascend) or smallest
    /// (descending) remaining value into position i. For [3,1,2] ascending, pass i=2 gives [2,1,3]
    /// and pass i=1 gives [1,2,3]; sizes 0 and 1 do nothing.
    /// </summary>
    static void Sort(double[] b, int size, bool ascend)
    {
      int i, j;
      for(i = size - 1; i > 0; i--)
      {
        j = ascend ? FindMax(b, i) : FindMin(b, i);
        Change(b, i, j);
      }
    }

    /// <summary>
    /// Sums b over the half-open range [nFirst, nLast), so nLast is excluded and equal bounds give
    /// 0.
    /// </summary>
    static double Sum(double[] b, int nFirst, int nLast)
    {
      int i;
      double S = 0;
      for (i = nFirst; i < nLast; i++)
      {
        S += b[i];
      }
      return S;
    }

    /// <summary>
    /// Carries every input and intermediate result of one curve calculation; the methods below read
    /// and overwrite its properties in place.
    /// </summary>
    private class CTCC_calc_input
    {
      /// <summary>
      /// Merged table built by CalculateExtTCC, sized to hold 126 log-spaced samples plus the
      /// corner points appended after them.
      /// </summary>
      public class ExtTCC_Points
      {
        public ExtTCC_Points()
        {
          Tt = new double[254 + 128];
          It = new double[254 + 128];
        }

        public double[] Tt
        {
          get;
          private set;
        }

        public double[] It
        {
          get;
          private set;
        }
      }

      /// <summary>
      /// A TELI curve of up to three sections. fI and fT hold the break points from index 0
      /// (pickup, longest time) to index iNumSections (largest current, shortest time). fIas, fN
      /// and fTm hold per-section constants, and RecalcTELIByIp recomputes fN and fTm.
      /// </summary>
      public class TELI_settings
      {
        public TELI_settings()
        {
          fT = new double[4];
          fI = new double[4];
          fN = new double[3];
          fIas = new double[3];
          fTm = new double[3];
        }

        public int iNumSections
        {
          get;
          set;
        }

        public double[] fT
        {
          get;
          private set;
        }

        public double[] fI
        {
          get;
          private set;
        }

        public double[] fN
        {
          get;
          private set;
        }

        public double[] fIas
        {
          get;
          private set;
        }

        public double[] fTm
        {
          get;
          private set;
        }
      }

      public CTCC_calc_input()
      {
        Tex_Iex = new exPoints();
        Tex_Iex_res = new exPoints();
        Time_I = new ExtTCC_Points();
        TELI_set = new TELI_settings();
      }
      public uint nTCCType
      {
        get;
        set;
      }
      public int nSubType
      {
        get;
        set;
      }
      public double dIas
      {
        get;
        set;
      }
      public double dTm
      {
        get;
        set;
      }
      public double dTmin
      {
        get;
        set;
      }
      public double dTmax
      {
        get;
        set;
      }
      public double dIp
      {
        get;
        set;
      }
      public double dTa
      {
        get;
        set;
      }
      public double A
      {
        get;
        set;
      }
      public double B
      {
        get;
        set;
      }
      public double D
      {
        get;
        set;
      }
      public double n
      {
        get;
        set;
      }
      public double Iscmax
      {
        get;
        set;
      }
      public double dTres
      {
        get;
        set;
      }
      /// <summary>
      /// Counts of valid entries in Tex_Iex and Tex_Iex_res, which Tabulator uses as its corner
      /// point count.
      /// </summary>
      public int iExPointsNumber
      {
        get;
        set;
      }
      public int iExResPointsNumber
      {
        get;
        set;
      }
      public exPoints Tex_Iex
      {
        get;
        set;
      }
      public exPoints Tex_Iex_res
      {
        get;
        set;
      }
      public ExtTCC_Points Time_I
      {
        get;
        set;
      }
      public int iPointsNumber
      {
        get;
        set;
      }
      public TELI_settings TELI_set
      {
        get;
        set;
      }

      /// <summary>
      /// Returns 6000 for every type. GetTByI and GetTresByI return -1000000 above it, and
      /// CalculateExtTCC starts its upper current edge from it.
      /// </summary>
      public int MaxSupportedCurrent
      {
        get
        {
          if (nTCCType == 1)
            return 6000;
          else
            return 6000;
        }
      }
    }

    /// <summary>
    /// Pickup current: dIp for TELTD and TELI, the larger of dIp and dIas for ANSI and IEC, and the
    /// NaN constant otherwise. GetIByT_Divide snaps a search ending near this value onto it.
    /// </summary>
    static double GetPickup(CTCC_calc_input TCCset)
    {
      double d;
      switch(TCCset.nTCCType)
      {
        case TYPE_TELTD:
        case TYPE_TELI:
          d = TCCset.dIp; break;
        case TYPE_ANSI:
        case TYPE_IEC:
          d = Math.Max(TCCset.dIp, TCCset.dIas); break;
        default:
          d = NaN; break;
      }

      return d;
    }

    //	functions for  tabulator
    static double GetTByI(double iI, CTCC_calc_input TCCset)
    {
      //TCC_X_INPUT_PAR -> TCC_NUM_SECT: 3 for TELI
      double iT = -1000000;
      // Trip time for current iI. A current above MaxSupportedCurrent gives -1000000 and a current
      // with no defined time gives the NaN constant; GetIByT_Divide tells the two apart.
      if(iI > TCCset.MaxSupportedCurrent) return iT;

      // Starting from the NaN constant lets below-pickup input fall through the clamps. For ANSI
      // and IEC, Min(dTmax, 1000000) then yields dTmax, while TELI with no matching section
      // returns 1000000 unclamped.
      iT = NaN;
      switch(TCCset.nTCCType)
      {
        case TYPE_TELTD:
          if(iI >= TCCset.dIp) iT = TCCset.dTmin;
          break;
        case TYPE_ANSI:
          // ANSI form T = dTm*(B + A/((I/dIas)^n - 1)) + dTa, evaluated only above dIas, where the
          // denominator is positive.
          if(iI > TCCset.dIas) iT = TCCset.dTm * (TCCset.B + TCCset.A / (Math.Pow(iI / TCCset.dIas, TCCset.n) - 1)) + TCCset.dTa;
          // Keeps the time within [dTmin, dTmax], then caps it at 120; the cap comes last, so it
          // also overrides dTmin.
          iT = Math.Min(TCCset.dTmax, iT);
          iT = Math.Max(TCCset.dTmin, iT);
          iT = Math.Min(iT, 120);
          break;
        case TYPE_IEC:
          // IEC form without B. With A=0.14, n=0.02, dTm=1, dTa=0 and I=10*dIas, 10^0.02 is about
          // 1.047, so T is 0.14/0.047, about 2.97 s.
          if(iI > TCCset.dIas) iT = TCCset.dTm * TCCset.A / (Math.Pow(iI / TCCset.dIas, TCCset.n) - 1) + TCCset.dTa;
          iT = Math.Min(TCCset.dTmax, iT);
          iT = Math.Max(TCCset.dTmin, iT);
          iT = Math.Min(iT, 120);
          break;
        case TYPE_TELI:
          /*
          *	TELI solv
          */
          for (int iSection = TCCset.TELI_set.iNumSections - 1; iSection >= 0; iSection--)
          {
            // Scans sections from the highest down, so the first match is the section with the
            // largest start current fI not above iI.
            if(iI >= TCCset.TELI_set.fI[iSection])
            {
              // If a section starts at its own fIas and iI is past that start, or if the section
              // has zero width, the time is the next break point's time, giving a vertical step.
              // Otherwise an exact start current gives the start time, a current beyond the
              // section end gives the end time, and anything between uses fTm/((I/fIas - 1)^fN) +
              // fT[s+1]*fIas/fI[s].
              if(TCCset.TELI_set.fIas[iSection] == TCCset.TELI_set.fI[iSection] && iI > TCCset.TELI_set.fI[iSection] ||
                 TCCset.TELI_set.fI[iSection] == TCCset.TELI_set.fI[iSection + 1]) iT = TCCset.TELI_set.fT[iSection+1];
              else if(iI == TCCset.TELI_set.fI[iSection]) iT = TCCset.TELI_set.fT[iSection];
              else if(iI > TCCset.TELI_set.fI[iSection+1]) iT = TCCset.TELI_set.fT[iSection+1];
              else iT = TCCset.TELI_set.fTm[iSection] / Math.Pow(iI / TCCset.TELI_set.fIas[iSection] - 1, TCCset.TELI_set.fN[iSection]) + TCCset.TELI_set.fT[iSection+1] * TCCset.TELI_set.fIas[iSection] / TCCset.TELI_set.fI[iSection];
              // Applies the same clamps as ANSI and IEC; the break then ends the scan at the first
              // matching section.
              iT = Math.Min(TCCset.dTmax, iT);
              iT = Math.Max(TCCset.dTmin, iT);
              iT = Math.Min(iT, 120);
              break;
            }
          }
          break;
      }
      return iT;
    }

    /// <summary>
    /// Returns value when it is a real result no larger than threshold, otherwise threshold: (5, 8)
    /// gives 5, while (9, 8) or (1000000, 8) give 8.
    /// </summary>
    static double SetIfBelowAndNotNaN(double value, double threshold)
    {
      if (value != NaN && value <= threshold) return value;
      else return threshold;
    }

    /// <summary>
    /// Inverse of GetTByI: the current giving trip time fT, or the NaN constant when none does.
    /// ANSI and IEC are solved in closed form; TELI is solved by bisection.
    /// </summary>
    static double GetIByT(double fT, CTCC_calc_input TCCset)
    {
      switch(TCCset.nTCCType)
      {
        case TYPE_TELTD:
          if(fT >= TCCset.dTmin) return TCCset.dIp;
          break;
        case TYPE_ANSI:
          // From T = dTm*(B + A/(r^n - 1)) + dTa, tmp equals A/(r^n - 1), so r = (A/tmp +
          // 1)^(1/n). A tmp of zero would divide by zero, so that case is excluded.
          double tmp = (fT - TCCset.dTa) / TCCset.dTm - TCCset.B;
          if((fT >= TCCset.dTa) && (tmp != 0))
            return TCCset.dIas * Math.Pow(Math.Abs((TCCset.A / tmp) + 1), (1 / TCCset.n));
          break;
        case TYPE_IEC:
          // From T - dTa = dTm*A/(r^n - 1), r = (dTm*A/(T - dTa) + 1)^(1/n), which is scaled by
          // dIas to give the current.
          if(fT >= TCCset.dTa)
            return Math.Pow(Math.Abs((TCCset.dTm * TCCset.A / (fT - TCCset.dTa)) + 1), (1.0 / TCCset.n)) * TCCset.dIas;
          break;
        case TYPE_TELI:
          return GetIByT_Divide(fT, TCCset);
      }
      return NaN;
    }

    /// <summary>
    /// Bisection on current between dIp and Iscmax, relying on time falling as current rises. It
    /// stops when the relative error fCF lies in [0, 0.0008] or the interval narrows below
    /// 0.000001.
    /// </summary>
    static double GetIByT_Divide(double fT, CTCC_calc_input TCCset)
    {
      double dstart = 0.0008;
      double iLeft = TCCset.dIp;
      double iRight = TCCset.Iscmax;
      // A negative start value makes the loop run at least once whenever the interval is wider
      // than the tolerance.
      double fCF = -1000000;
      if(TCCset.nTCCType == TYPE_TELTD)
      {
        if(fT >= TCCset.dTmin) return TCCset.dIp;
        else return NaN;
      }
      /*
      *	Binary method for IT-function inversion
      */
      double iI = (iLeft + iRight) / 2;
      double time = GetTByI(iLeft, TCCset);
      while((fCF > dstart || fCF < 0) && iRight > iLeft + 0.000001)
      {
        iI = (iLeft + iRight) / 2;
        time = GetTByI(iI, TCCset);
        // Relative error: for fT=1 and a computed time of 1.0005, fCF is 0.0005, which is inside
        // the stop band.
        fCF = (time - fT) / fT;
        // The NaN constant (no time defined) is treated as a current that is too low; -1000000
        // (above the supported current) as one that is too high.
        if(time == NaN)
        {
          iLeft = iI;
        }
        else if(time == -1000000)
        {
          iRight = iI;
        }
        else if(time > fT)
        {
          iLeft = iI;
        }
        else
        {
          iRight = iI;
        }
      }
      // A search still too slow at its end has stopped at the low edge. If that point is within
      // 0.1 of pickup, pickup is returned; otherwise no current answers fT.
      if(fCF > dstart)
      {
        if(Math.Abs(iI - GetPickup(TCCset)) < 0.1)
        {
          return GetPickup(TCCset);
        }
        else
        {
          return NaN;
        }
      }
      else return iI;
    }

    /// <summary>
    /// Reset time for iI: -1000000 above MaxSupportedCurrent, the NaN constant below 10, otherwise
    /// chosen by type.
    /// </summary>
    static double GetTresByI(double iI, CTCC_calc_input TCCset)
    {
      double iT = -1000000;
      if(iI > TCCset.MaxSupportedCurrent) return iT;
      iT = NaN;
      if(iI >= 10)
      {
        switch(TCCset.nTCCType)
        {
          case TYPE_ANSI:
            double fBeta;
            // fBeta is iI/dIas, held at 0.95 once past that, so 1 - fBeta² stays at least 0.0975.
            // At the cap the ANSI reset time D*dTm/(1 - fBeta²) is about 10.26*D*dTm.
            if (iI <= 0.95*TCCset.dIas) fBeta = iI / TCCset.dIas;
            else fBeta = 0.95;
            iT = TCCset.D * TCCset.dTm / (1-fBeta*fBeta);
            break;
          case TYPE_IEC:
            // IEC uses the stored dTres; TELTD, TELI and any other type get 0.
            iT = TCCset.dTres;
            break;
          default:
            iT = 0;
            break;
        }
      }
      return iT;
    }

    /// <summary>
    /// Solves fN and fTm so the section formula passes through both break points. With start (x,
    /// c), end (y, d) and z = fIas, fTm makes T(x) = c, and fN makes ((x-z)/(y-z))^fN equal
    /// d(x-z)/(cx-dz), which turns T(y) into d. The logarithms need x and y above z; the method
    /// returns true unconditionally.
    /// </summary>
    static bool RecalcTELIByIp(CTCC_calc_input TCCset, int iSection)
    {
      //Wrong currents & times
      double c = TCCset.TELI_set.fT[iSection];
      double x = TCCset.TELI_set.fI[iSection];
      double d = TCCset.TELI_set.fT[iSection + 1];
      double y = TCCset.TELI_set.fI[iSection + 1];
      double z = TCCset.TELI_set.fIas[iSection];

      //новый в. 6.01
      TCCset.TELI_set.fN[iSection] = Math.Log((d * x - d * z) / (c * x - d * z)) / Math.Log((x - z) / (y - z));
      TCCset.TELI_set.fTm[iSection] = (c - d * z / x) * Math.Pow(x / z - 1, TCCset.TELI_set.fN[iSection]);

      return true;
    }

    /// <summary>
    /// Fills Points[0..nPoints-2] with powers of ten, stepping evenly in exponent down from just
    /// below Tmax to Tmin. With Tmax=1, Tmin=-1 and nPoints=127, delta is 2/126, the first entry is
    /// about 9.64 and entry 125 is 0.1.
    /// </summary>
    static void logspace(double[] Points, double Tmax, double Tmin, int nPoints)
    {
      int i;
      double delta = (double)(Tmax - Tmin) / (nPoints - 1);
      for(i = 1; i < nPoints; i++)
      {
        Points[i - 1] = Math.Pow((double)10, (double)Tmax - delta * i);
      }
    }

    /// <summary>
    /// Appends (dI, dT) and advances the count, unless that exact pair is already stored, so
    /// repeated edge points collapse into one.
    /// </summary>
    static void AddPoint(exPoints Array, double dI, double dT, ref int iPointsNumber)
    {
      for(int i = 0; i < iPointsNumber; i++)
      {
        if(Array.It[i] == dI && Array.Tt[i] == dT)
        {
          return;
        }
      }
      Array.It[iPointsNumber] = dI;
      Array.Tt[iPointsNumber++] = dT;
    }

    //	Калькулятор точек зависимости С-уровня для заданных параметров TCC
    static bool CalculateExtTCC(CTCC_calc_input TCCset)
    {
      // Builds the curve's corner points in Tex_Iex, its reset points in Tex_Iex_res and a merged,
      // sorted sample table in Time_I. Along the way it narrows dTmin and dTmax to the times the
      // curve reaches. This local upper current edge may be lowered without changing the property.
      double MaxSupportedCurrent = TCCset.MaxSupportedCurrent;

      double isc, ifl, time;
      double delta = 0.000001;
      double dbp;
      int point = 0;
      TCCset.iPointsNumber = 0;

      // Recomputes the TELI constants before the first GetTByI below, because the section formula
      // reads fN and fTm.
      if(TCCset.nTCCType == TYPE_TELI)
      {
        for(int i = 0; i < TCCset.TELI_set.iNumSections; i++)
          RecalcTELIByIp(TCCset, i);
      }

      //точки в интересующем TCC диопазоне
      //по току
      if(TCCset.Iscmax < MaxSupportedCurrent)
      {
        // Time at the largest fault current. If the curve is already at dTmin there, the edge
        // moves down to where dTmin is first reached; otherwise dTmin is raised to that time.
        time = GetTByI(TCCset.Iscmax, TCCset);
        if(time <= TCCset.dTmin)
        {
          MaxSupportedCurrent = SetIfBelowAndNotNaN(GetIByT(TCCset.dTmin, TCCset), TCCset.Iscmax);
          time = TCCset.dTmin;
        }
        else
        {
          TCCset.dTmin = time;
        }

        isc = MaxSupportedCurrent; ifl = time;

        // Corner where the curve meets its lowest time; the Math.Abs test skips it when the time
        // is the NaN constant.
        if(Math.Abs(ifl) != NaN) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);

        isc = TCCset.Iscmax;
        // A point delta lower in time at Iscmax gives the table a near-vertical end at the largest
        // fault current.
        ifl = time - delta;

        if(Math.Abs(ifl) != NaN) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);
      }
      else
      {
        // Same edge logic when Iscmax is not below the supported current; the point at Iscmax is
        // added only if Iscmax exceeds the final edge.
        time = GetTByI(MaxSupportedCurrent, TCCset);
        if(time <= TCCset.dTmin)
        {
          MaxSupportedCurrent = SetIfBelowAndNotNaN(GetIByT(TCCset.dTmin, TCCset), MaxSupportedCurrent);
          time = TCCset.dTmin;
        }
        else
        {
          TCCset.dTmin = time;
        }

        if(TCCset.Iscmax > MaxSupportedCurrent)
        {
          isc = TCCset.Iscmax;
          ifl = time - delta;
          if(Math.Abs(ifl) != NaN) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);
        }

        isc = MaxSupportedCurrent; ifl = time;
        if(Math.Abs(ifl) != NaN) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);
      }

      //по времени
      dbp = GetTByI(TCCset.dIp, TCCset);
      // dbp is the curve time at pickup. If dTmax is longer, dTmax drops to dbp and pickup becomes
      // the top corner.
      if(TCCset.dTmax > dbp)
      {
        TCCset.dTmax = dbp;
        isc = TCCset.dIp; ifl = TCCset.dTmax;
        if(Math.Abs(ifl) != NaN) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);
      }
      else
      {
        // Otherwise a curve point just under dTmax and the pickup point at dTmax form a flat top.
        // Each is kept only if its current is finite and below Iscmax, and dTmax is then lowered
        // by delta for the sampling below.
        time = GetIByT(TCCset.dTmax - delta, TCCset);
        isc = time; ifl = TCCset.dTmax - delta;

        if(Math.Abs(isc) != NaN && isc < TCCset.Iscmax) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);
        isc = TCCset.dIp; ifl = TCCset.dTmax;
        if(Math.Abs(isc) != NaN && isc < TCCset.Iscmax) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);

        TCCset.dTmax = TCCset.dTmax - delta;
      }

      // Reset points are taken at 10, at dIas when above 10, and at 95% of dIp with 10 as a floor,
      // giving two or three points.
      int point_res = 0;
      TCCset.Tex_Iex_res.It[point_res] = 10;
      TCCset.Tex_Iex_res.Tt[point_res++] = GetTresByI(10, TCCset);
      if(TCCset.dIas > 10)
      {
        TCCset.Tex_Iex_res.It[point_res] = TCCset.dIas;
        TCCset.Tex_Iex_res.Tt[point_res++] = GetTresByI(TCCset.dIas, TCCset);
      }

      if(TCCset.dIp * 0.95 > 10)
        TCCset.Tex_Iex_res.It[point_res] = TCCset.dIp * 0.95;
      else
        TCCset.Tex_Iex_res.It[point_res] = 10;
      TCCset.Tex_Iex_res.Tt[point_res] = GetTresByI(TCCset.Tex_Iex_res.It[point_res++], TCCset);

      // Takes log-spaced times from dTmax to dTmin, each paired with GetIByT; TELTD gets no
      // samples, only corner points.
      TCCset.iPointsNumber = 0;
      /*
      *	Интервал по времени (без учета токовых ограничений)
      */
      if(TCCset.nTCCType != TYPE_TELTD)
      {
        // Called with 127, logspace fills indices 0 to 125, matching the 126 currents computed
        // next.
        logspace(TCCset.Time_I.Tt, Math.Log10(TCCset.dTmax), Math.Log10(TCCset.dTmin), 127);
        for(int i = 0; i < 126; i++)
          TCCset.Time_I.It[i] = GetIByT(TCCset.Time_I.Tt[i], TCCset);
        TCCset.iPointsNumber = 126;
      }

      /*
      *	Особые точки для TELI без стыковки
      */
      if(TCCset.nTCCType == TYPE_TELI)
      {
        // Each TELI break point within Iscmax becomes a corner. A section starting at its own fIas
        // also gets a point at the next time and the same current, matching the vertical step
        // GetTByI makes there.
        for(int iSection = 0; iSection <= TCCset.TELI_set.iNumSections; iSection++)
        {
          isc = TCCset.TELI_set.fI[iSection];
          ifl = TCCset.TELI_set.fT[iSection];

          if(isc <= TCCset.Iscmax) AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);

          if(iSection < TCCset.TELI_set.iNumSections && TCCset.TELI_set.fI[iSection] == TCCset.TELI_set.fIas[iSection])
          {
            isc = TCCset.TELI_set.fI[iSection];
            ifl = TCCset.TELI_set.fT[iSection + 1];
            AddPoint(TCCset.Tex_Iex, isc, ifl, ref point);
          }
        }
      }

      //Перемещаем особые точки в TCC в основной массив
      for (int i = 0; i < point; i++)
      {
        // Appends corners after the samples; the two coordinates are then sorted separately,
        // currents ascending and times descending, which pairs them in curve order because time
        // falls as current rises.
        TCCset.Time_I.Tt[TCCset.iPointsNumber] = TCCset.Tex_Iex.Tt[i];
        TCCset.Time_I.It[TCCset.iPointsNumber] = TCCset.Tex_Iex.It[i];
        ++TCCset.iPointsNumber;
      }

      //порядок точек по току
      Sort(TCCset.Time_I.It, TCCset.iPointsNumber, true);
      //описание TCC в массиве доп. точек
      Sort(TCCset.Time_I.Tt, TCCset.iPointsNumber, false);

      // Tabulator needs at least two corner points, so a single one is duplicated.
      if(point == 1)
      {
        TCCset.Tex_Iex.It[1] = TCCset.Tex_Iex.It[0];
        TCCset.Tex_Iex.Tt[1] = TCCset.Tex_Iex.Tt[0];
        point = 2;
      }

      //собственно порядок точек
      Sort(TCCset.Tex_Iex.It, point, true);
      // For ANSI, reset time grows with current, so the reset points are sorted ascending in both
      // coordinates.
      Sort(TCCset.Tex_Iex.Tt, point, false);
      //но по каждой координате у них порядок противоположен
      Sort(TCCset.Tex_Iex_res.It, point_res, true);
      Sort(TCCset.Tex_Iex_res.Tt, point_res, true);

      TCCset.iExPointsNumber = point;
      TCCset.iExResPointsNumber = point_res;
      return true;
    }

    #region TCCTABULATOR
    /// <summary>
    /// Settings for one Tabulator run: the curve and its inverse as delegates, the corner points to
    /// start from, and the table to fill.
    /// </summary>
    class work_set
    {
      public delegate double fGetIByT(double T, CTCC_calc_input set);

      public delegate double fGetTByI(double I, CTCC_calc_input set);

      public work_set()
      {
        T_I_ex = new exPoints();
        T_I = new Points();
      }

      /// <summary>
      /// True makes Tabulator walk Tex_Iex-style corners counted by iExPointsNumber; false selects
      /// the reversed walk counted by iExResPointsNumber.
      /// </summary>
      public bool isDirect
      {
        get;
        set;
      }

      //direct - зависимость Т(I), !direct - I(T)
      public fGetTByI fTByI
      {
        get;
        set;
      }

      public fGetIByT fIByT
      {
        get;
        set;
      }

      public exPoints T_I_ex
      {
        get;
        set;
      }

      public Points T_I
      {
        get;
        private set;
      }
    }

    /// <summary>
    /// Produces iPoints entries: every corner point plus extra points on the sloped stretches
    /// between them. Each stretch is walked from longer to shorter time, with the step adjusted
    /// until the chord between neighbours stays within relative tolerance bd or absolute tolerance
    /// cd. If the walk overshoots iPoints, both tolerances widen and it repeats. Returns false only
    /// with fewer than two corners.
    /// </summary>
    static bool Tabulator(CTCC_calc_input TCCset, work_set work, int iPoints = TCC_NPOINT)
    {
      // eps separates sloped stretches from flat or vertical ones; pps and pType set how far under
      // cd and bd an estimate must fall before the step grows.
      double eps = 0.000002, bd = 0.003, cd = 0.003, pps = 0.85, pType = 0.85;
      double h, T_0, I_0, T_1, I_1, T_approx, I_approx, F, I_mid;
      int point = 0, half = 0, kp = 0, pmax;
      double sum, error, prev_error;
      int j, ins = 0, fupp = 0;
      int i, var = iPoints + 1, newPoints = 0;
      work_set.fGetTByI timeConverter = work.fTByI;
      work_set.fGetIByT currentConverter = work.fIByT;
      // abp flags which corners start a sloped stretch; It, Tt and M hold each stretch's start
      // time, end time and their ratio.
      int[] np = new int[TCC_NPOINT];
      double[] It = new double[TCC_EX_MAX_SIZE];
      double[] Tt = new double[TCC_EX_MAX_SIZE];
      double[] M = new double[TCC_EX_MAX_SIZE];
      double[] abp = new double[TCC_EX_MAX_SIZE];
      if(work.isDirect == true) pmax = TCCset.iExPointsNumber;
      else pmax = TCCset.iExResPointsNumber;

      h = 0.1;

      if(pmax < 2) return false;

      point = 0;
      /*
      *	Поиск по Т
      */
      if(work.isDirect == true)
      {
        // A stretch counts as sloped when time drops and current rises by more than small margins;
        // TELI compares stored corner currents, other types compare currents recomputed from the
        // times.
        for(i = 0; i < pmax - 1; i++)
        {
          T_0 = work.T_I_ex.Tt[i];
          T_1 = work.T_I_ex.Tt[i + 1];
          I_0 = currentConverter(T_0, TCCset);
          I_1 = currentConverter(T_1, TCCset);

          if((TCCset.nTCCType == TYPE_TELI && work.T_I_ex.Tt[i + 1] + eps * 1.1 < work.T_I_ex.Tt[i] && work.T_I_ex.It[i + 1] - eps * 1.1 > work.T_I_ex.It[i]) ||
              (TCCset.nTCCType != TYPE_TELI && work.T_I_ex.Tt[i + 1] + eps * 1.1 < work.T_I_ex.Tt[i] && currentConverter(T_1, TCCset) - eps * 10 > currentConverter(T_0, TCCset)))//для факторной кривой и TELD
          {
            point++;
            // It receives the start time T_0 and Tt the end time T_1, so M is a time ratio above
            // 1.
            It[point - 1] = T_0; Tt[point - 1] = T_1;
            M[point - 1] = It[point - 1] / Tt[point - 1];
            abp[i] = 1;
          }
        }
      }
      else
      {
        // The reverse walk takes stretches where both time and current rise, with start and end
        // swapped.
        for(i = 0; i < pmax - 1; i++)
        {
          T_0 = work.T_I_ex.Tt[i];
          T_1 = work.T_I_ex.Tt[i + 1];
          if(work.T_I_ex.Tt[i + 1] + eps > work.T_I_ex.Tt[i] && currentConverter(T_1, TCCset) - eps > currentConverter(T_0, TCCset))
          {
            point++;
            It[point - 1] = T_1; Tt[point - 1] = T_0;
            M[point - 1] = It[point - 1] / Tt[point - 1];
            abp[i] = 1;
          }
        }
      }

      if(point == 0)
      {
        // With no sloped stretch, the corners are copied and the last one is repeated to fill
        // iPoints. For direct ANSI and IEC, corners with current below dIp - 0.0001 are skipped
        // first.
        if(work.isDirect == true && (TCCset.nTCCType == TYPE_ANSI || TCCset.nTCCType == TYPE_IEC))
        {
          int rTmp = 0;
          while(TCCset.dIp - 0.0001f > work.T_I_ex.It[rTmp])
            rTmp++;

          for(i = 0; i < iPoints; i++)
          {
            work.T_I.Tt[i] = work.T_I_ex.Tt[rTmp];
            work.T_I.It[i] = work.T_I_ex.It[rTmp];
            if(rTmp < pmax - 1)
              rTmp++;
          }
        }
        else
        {
          //TCC подходит для табулирования
          for(i = 0; i < iPoints; i++)
          {
            if(i < pmax)
            {
              work.T_I.Tt[i] = work.T_I_ex.Tt[i];
              work.T_I.It[i] = work.T_I_ex.It[i];
            }
            else
            {
              work.T_I.Tt[i] = work.T_I_ex.Tt[pmax - 1];
              work.T_I.It[i] = work.T_I_ex.It[pmax - 1];
            }
          }
        }
        return true;
      }
      newPoints = iPoints - pmax;

      if(point == 1)
      {
        np[0] = newPoints;
      }
      else
      {
        // Each stretch's share is proportional to its M among the stretches not yet served,
        // rounded, and the last takes the rest. With 10 extra points and M of 4 and 1, the first
        // gets round(10*4/5) = 8 and the second gets 2.
        np[0] = (int)(newPoints * M[0] / Sum(M, 0, pmax - 1) + 0.5);
        newPoints = newPoints - np[0];

        for(i = 1; i < point; i++)
        {
          if(i < point - 1)
          {
            np[i] = (int)(newPoints * M[i] / Sum(M, i, pmax - 1) + 0.5);
            newPoints = newPoints - np[i];
          }
          else
          {
            np[i] = newPoints;
          }
        }
      }

      // Each pass rebuilds the table from index 0; var counts every point, even past iPoints, so
      // the overshoot is known.
      do
      {
        fupp++;
        var = 0;
        ins = 0;
        for(j = 0; j < pmax; j++)
        {
          var++;
          if(var - 1 < iPoints)
          {
            work.T_I.It[var - 1] = work.T_I_ex.It[j];
            work.T_I.Tt[var - 1] = work.T_I_ex.Tt[j];
          }

          if(abp[j] == 1)
          {
            ins++;
            if(np[ins - 1] != 0)
            {
              // h is the per-step time ratio with h^np = M. A stretch from 10 s to 0.1 s with 4
              // points has M=100 and h about 3.16, stepping through 10, 3.16, 1, 0.32 and 0.1.
              h = (float)1 / np[ins - 1];
              h = Math.Pow((float)M[ins - 1], (float)h);

              // T_1 is the last accepted time, T_0 the next candidate, and T_approx their
              // geometric middle, where the chord is tested.
              T_1 = It[ins - 1];
              T_0 = T_1 / h;
              T_approx = T_1 / Math.Sqrt(h);
              prev_error = NaN;
              half = 0;
              kp = 0;
              bool done = false;

              while(!done)
              {
                //формула хорд
                I_0 = currentConverter(T_1, TCCset);
                I_1 = currentConverter(T_0, TCCset);
                // The chord gives a current at T_approx; F is the true time at that current, with
                // error the relative gap and sum the absolute gap.
                I_approx = I_0 + (I_1 - I_0) / (T_0 - T_1) * (T_approx - T_1);
                F = timeConverter(I_approx, TCCset);

                error = (T_approx - F) / F;
                sum = T_approx - F;
                // When the absolute gap is small, it is also checked at the geometric middle in
                // current, and the larger gap is kept.
                if(Math.Abs(sum) < 3 * cd)
                {
                  double T_corr_approx, F_corr, I_corr_approx;
                  T_corr_approx = Math.Sqrt(I_0 * I_1);
                  I_corr_approx = T_0 + ((T_0 - T_1) / (I_1 - I_0) * (T_corr_approx - I_1));
                  F_corr = timeConverter(T_corr_approx, TCCset);
                  if(Math.Abs(sum) < Math.Abs(F_corr - I_corr_approx))
                    sum = F_corr - I_corr_approx;
                }

                // Too inaccurate: square-rooting h halves the step in log time. An error equal to
                // the previous one sets kp, so the next accurate case inserts a midpoint instead
                // of growing the step.
                if(Math.Abs(error) > bd && Math.Abs(sum) > cd)//+собственно итерация
                {
                  h = Math.Sqrt(h);
                  half = 0;
                  if(Math.Abs(error) == prev_error)//подозрение на зацикливание => увеличиваем точность
                  {
                    kp = 1;
                  }
                  prev_error = Math.Abs(error);
                }
                else if((Math.Abs(error) < bd * pType || Math.Abs(sum) < cd * pps) && T_0 != Tt[ins - 1] && half < 5)//дробление
                {
                  // Accurate with margin: the step grows as h becomes h^1.5, at most five times in
                  // a row. If it has grown before and the error rose above the previous one, the
                  // midpoint is kept as a table point and the walk continues from it.
                  if(half > 0 && error != NaN && (Math.Abs(error) > prev_error || kp > 0))
                  {
                    var++;
                    I_mid = currentConverter(T_approx, TCCset);
                    if(var - 1 < iPoints)
                    {
                      work.T_I.Tt[var - 1] = T_approx;
                      work.T_I.It[var - 1] = I_mid;
                    }
                    T_0 = T_approx;
                    I_1 = I_mid;

                    T_approx = Math.Sqrt(T_1 * T_0);
                    I_approx = I_0 + (I_1 - I_0) / (T_0 - T_1) * (T_approx - T_1);
                    F = timeConverter(I_approx, TCCset);
                    error = (T_approx - F) / F;
                    sum = T_approx - F;
                    prev_error = NaN;
                    kp = 0;
                    T_1 = T_0;
                  }
                  else
                  {
                    h = h * Math.Sqrt(h);
                    half = half + 1;
                  }
                }
                else
                //stop "okay"
                {
                  // Accepted: T_0 becomes the new start and is written as a table point, unless it
                  // is the stretch end, which is already stored as a corner.
                  half = 0;
                  kp = 0;
                  T_1 = T_0;
                  if(T_1 == Tt[ins - 1])
                  {
                    done = true;
                  }
                  else
                  {
                    var++;
                    if(var - 1 < iPoints)
                    {
                      work.T_I.It[var - 1] = I_1;
                      work.T_I.Tt[var - 1] = T_0;
                    }
                  }
                }

                // The next candidate is clamped to the stretch end when it would pass it, so every
                // stretch finishes exactly on its closing corner.
                T_0 = T_1 / h;
                if(T_1 > Tt[ins - 1] && T_0 < Tt[ins - 1])
                {
                  T_0 = Tt[ins - 1];
                  T_approx = Math.Sqrt(T_1 * Tt[ins - 1]);
                }
                else
                  T_approx = T_1 / Math.Sqrt(h);
              }
            }
          }
        }

        // Tolerances widen with the overshoot, each by at least 0.0005. With var 80, pmax 5 and
        // iPoints 63, newStep is about 1.293, so bd rises by about 0.002 to 0.005 and cd by about
        // 0.00088.
        if(var > iPoints)
        {
          double newStep;
          newStep = (double)(var - pmax) / (iPoints - pmax);
          //пока особенности не берутся в расчет => они попадут в подсчитанный диапазон времени
          //multiplier - для особых точек
          double mult = bd * (newStep * newStep - 1);
          if(mult < 0.0005)
            mult = 0.0005;
          bd += mult;
          mult = cd * (newStep - 1);
          if(mult < 0.0005)
            mult = 0.0005;
          cd += mult;
        }

      }
      while(var > iPoints);

      // With fewer points than requested, the last written point is repeated to the end.
      if(var < iPoints)
      {
        for(i = var; i < iPoints; i++)
        {
          work.T_I.It[i] = work.T_I.It[var - 1];
          work.T_I.Tt[i] = work.T_I.Tt[var - 1];
        }
      }

      //если расчеты велись в обратную сторону, порядок точек в массиве TCC не соблюден
      if(!work.isDirect)
      {
        // The reverse walk's table is sorted ascending in both coordinates over the full array
        // length.
        Sort(work.T_I.It, work.T_I.It.Length, true);
        Sort(work.T_I.Tt, work.T_I.Tt.Length, true);
      }
      return true;
    }

    //We really only care about ANSI and IEC TIM TCC types, but CalculateExtTCC could
    //do TELT-D (definite), TELT-I, and other kinds.
    static work_set CalculateTCC_OBDETO(CTCC_calc_input TCCset, int iPoints = TCC_NPOINT)
    {
      /*
         Кривые по 4/92-58, IEC 255-3
         A  	p	B	D
         80	2	0	2
         13.5	1	0	2
         0.14	0.02	0	0.02
         120       1       0       120
         Кривые по ANSI/IEEE C37.112
         A	B	p	D
         0.0086	0.0185	0.02	0.46
         0.0515	0.1140	0.02	4.85
         0.0114	0.0221	0.02	0.5
         0.00343       0.00262 0.02    0.00262
         0.00172	0.0037	0.02	0.092
         Кривые по факторному времени
         A	B	p	D
         28.2	0.1217	2	29.1
         19.61	0.491	2	21.6
         0.0386	0.0103	0.02	0.464
         0.02434       0.02845 2       2.855
         28.55	0.712	2	13.46
         6.407	0.0712	1	2.38
         64.07	0.025	2	30
         1.281	0.005	1	0.6
         0.086	0.185	0.02	4.6
       */
      double[] A_IEC = new double[] { 6.407, 2.855, 0.0086, 0.00172, 1.281, 64.07, 28.55, 0.086, 28.2, 19.61, 0.0515 };
      double[] B_IEC = new double[] { 0.025, 0.0712, 0.0185, 0.0037, 0.005, 0.25, 0.712, 0.185, 0.1217, 0.491, 0.114 };
      double[] D_IEC = new double[] { 3, 1.346, 0.46, 0.092, 0.6, 30, 13.46, 4.6, 29.1, 21.6, 4.85 };
      double[] n_IEC = new double[] { 2, 2, 0.02, 0.02, 2, 2, 2, 0.02, 2, 2, 0.02 };
      double[] A_IEEE = new double[] { 80, 13.5, 0.14, 120 };
      double[] n_IEEE = new double[] { 2, 1, 0.02, 1 };
      // nSubType must index the chosen arrays: 0 to 3 for TYPE_IEC, taken from A_IEEE and n_IEEE
      // with B and D set to -1, and 0 to 10 for TYPE_ANSI, taken from the four _IEC arrays. Other
      // types get -1, which their formulas never read.
      switch(TCCset.nTCCType)
      {
        case TYPE_IEC:
          TCCset.A = A_IEEE[TCCset.nSubType];
          TCCset.B = -1;
          TCCset.D = -1;
          TCCset.n = n_IEEE[TCCset.nSubType];
          break;
        case TYPE_ANSI:
          TCCset.A = A_IEC[TCCset.nSubType];
          TCCset.B = B_IEC[TCCset.nSubType];
          TCCset.D = D_IEC[TCCset.nSubType];
          TCCset.n = n_IEC[TCCset.nSubType];
          break;
        default:
          TCCset.A = -1;
          TCCset.B = -1;
          TCCset.D = -1;
          TCCset.n = -1;
          break;
      }

      work_set work = new work_set();

      //Основной расчёт
      CalculateExtTCC(TCCset);

      // CalculateExtTCC has to run first, because Tabulator reads the Tex_Iex and iExPointsNumber
      // it fills.
      work.fTByI = GetTByI;
      work.fIByT = GetIByT;
      work.isDirect = true;//Направление расчета
      work.T_I_ex = TCCset.Tex_Iex;

      Tabulator(TCCset, work, iPoints);
      return work;
    }
    #endregion TCCTABULATOR

    /// <summary>
    /// Public entry for a TELI curve of Nsec sections. Break points run from (Ip, Tmax) through
    /// (I1, T1) and (I2, T2) as Nsec needs, ending at (Imax, Tmin), with Ias1 to Ias3 as each
    /// section's fIas.
    /// </summary>
    public static TCCPoint[] TabulateTELI(int Nsec, double Ip, double Tmax, double I1, double T1, double I2, double T2, double Imax, double Tmin, double Ias1, double Ias2, double Ias3)
    {
      const int TCCPOINTS = TCC_NPOINT - 1;
      // dTres of 0 and dIas of Ias1 are unused by the TELI formulas; GetPickup uses dIp.
      var TCCset = new CTCC_calc_input()
      {
        nTCCType = TYPE_TELI,
        nSubType = -1,
        dTres = 0,
        Iscmax = Imax,
        dIas = Ias1,
        dTmin = Tmin,
        dTmax = Tmax,
        dIp = Ip,
      };

      TCCset.TELI_set.iNumSections = Nsec;
      TCCset.TELI_set.fI[0] = Ip;
      TCCset.TELI_set.fT[0] = Tmax;
      // An Nsec outside 1 to 3 sets no further break points, leaving them at zero.
      if(Nsec == 1)
      {
        TCCset.TELI_set.fI[1] = Imax;
        TCCset.TELI_set.fT[1] = Tmin;
      }
      else if(Nsec == 2)
      {
        TCCset.TELI_set.fI[1] = I1;
        TCCset.TELI_set.fT[1] = T1;
        TCCset.TELI_set.fI[2] = Imax;
        TCCset.TELI_set.fT[2] = Tmin;
      }
      else if(Nsec == 3)
      {
        TCCset.TELI_set.fI[1] = I1;
        TCCset.TELI_set.fT[1] = T1;
        TCCset.TELI_set.fI[2] = I2;
        TCCset.TELI_set.fT[2] = T2;
        TCCset.TELI_set.fI[3] = Imax;
        TCCset.TELI_set.fT[3] = Tmin;
      }

      // All three fIas values are stored, but only the first Nsec are read by the section formula.
      TCCset.TELI_set.fIas[0] = Ias1;
      TCCset.TELI_set.fIas[1] = Ias2;
      TCCset.TELI_set.fIas[2] = Ias3;

      var result = CalculateTCC_OBDETO(TCCset, TCCPOINTS);

      List<TCCPoint> _tccTable = new List<TCCPoint>();
      // Creates one TCCPoint per entry of the Points arrays, passing current first and then time.
      for(int i = 0; i < result.T_I.It.Length; i++)
        _tccTable.Add(new TCCPoint(result.T_I.It[i], result.T_I.Tt[i], false, null));
      return _tccTable.ToArray();
    
    }
  }
}

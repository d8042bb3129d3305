/*
 * Models an IEC inverse-time curve in which trip time t = Tm·a / ((i/Ias)^n − 1) + Ta for currents
 * above Ias. SubType picks the constants a and n from the static table. It must be set before any
 * curve function is used, because a and n stay 0 until then. The int indexer reads and writes the
 * eight settings and checks each new value against the limits of the SettingParam at the same
 * index. The curve, tangent and derivative functions all read those fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYDENOR.Common;

using OBDETO.Data.TCC_Calc.Att;
using OBDETO.Data.TCC_Calc.Definition;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator;

namespace OBDETO.Data.TCC_Calc.Curve.Types
{
  [Types("Iec")]
  class Iec : ITCCCurve, IDerivative
  {
    private string _currentSubType;

    private double _iP = 20;//Iop, A
    private double _iAs = 1280;//Ipuo, A
    private double _iAsMax = 16000;//IscMax, A
    private double _tA = 1;//beta
    private double _tM = 0.01; //Kt
    private double _tMax = 50;//Tcc2max, c
    private double _tMin = 3;//Tcc2min, c
    private double _tMaxInv = 120;//Tinv, c
    private double _a;
    private double _n;

    public Iec()
    {
    }

    public string SubType
    {
      get
      {
        if (_currentSubType != null)
          return _currentSubType;
        throw new Exception("Wrong SubType");
      }
      set
      {
        // An unknown name throws and leaves the previous subtype and constants in place.
        if (_coeffType.ContainsKey(value))
        {
          double[] parAn = _coeffType[value];
          _a = parAn[0];
          _n = parAn[1];
          _currentSubType = value;
        }
        else
          throw new Exception("The value entered is not in the standard range: " + value);
      }
    }
    public List<string> SubTypes
    {
      // Returns a new list, so changing it does not alter the coefficient table.
      get { return new List<string>(_coeffType.Keys); }
    }

    private static SettingParam[] _listDescription;
    /// <summary>
    /// The descriptions are indexed by the Setting enum values 0 to 7.
    /// </summary>
    static Iec()
    {
      _listDescription = new[]
      {
        new SettingParam("Ip", 10, 0.01, 10, 1280),
        new SettingParam("Ias", 10, 1, 10, 1280),
        new SettingParam("IasMax", 16000, 0, 6000, 16000),
        new SettingParam("Ta", 0, 0.01, 0, 2),
        new SettingParam("Tm", 1, 0.01, 0, 15),
        new SettingParam("Tmax", 100, 0.01, 1, 100),
        new SettingParam("Tmin", 0, 0.01, 0, 10),
        new SettingParam("TmaxInv", 120, 0, 120, 120)
      };
      _coeffType = new Dictionary<string, double[]>();
      _coeffType.Add("Iec_EI", new[] { 80.0, 2.0 });
      _coeffType.Add("Iec_VI", new[] { 13.5, 1.0 });
      _coeffType.Add("Iec_I", new[] { 0.14, 0.02 });
    }

    public SettingParam DescriptionSetting(int numberSetting)
    {
      return _listDescription[numberSetting];
    }

    public double Ip
    {
      get { return _iP; }
    }

    public double Ias
    {
      get { return _iAs; }
    }

    public double Imax
    {
      get { return _iAsMax; }
    }

    public double Tmax
    {
      get { return _tMax; }
    }
    public double Tmin
    {
      get { return _tMin; }
    }
    public double TmaxInv
    {
      get { return _tMaxInv; }
    }

    public double FunctionTcc_i(double t)
    {
      // Inverse of FunctionTcc_t, found by solving t = Tm·a/(x^n − 1) + Ta for x = i/Ias. With
      // Iec_I and the defaults, t ≈ 1.1003 gives x ≈ 2, so i ≈ 2560 A.
      return MathTabulator.Pow(Math.Abs(_tM * _a / (t - _tA) + 1), 1 / _n) * _iAs;
    }

    public double FunctionTcc_t(double i)
    {
      // At or below the pickup current Ias the curve never trips, which is returned as infinite
      // time.
      if (i <= _iAs)
        return Double.PositiveInfinity;
      // With Option.Halving on, a and n are rounded to float precision first. Without it, using
      // Iec_I and the defaults, i = 2560 gives 2^0.02 − 1 ≈ 0.01396, so t ≈ 0.0014/0.01396 + 1 ≈
      // 1.100 s.
      if (Option.Halving)
        return (_tM * (float)_a / (MathTabulator.Pow(i / _iAs, (float)_n) - 1) + _tA);
      return (_tM * _a / (MathTabulator.Pow(i / _iAs, _n) - 1) + _tA);
    }

    public double EquationTangent(double i, double iCurrent)
    {
      double tg;
      double t = FunctionTcc_t(i);
      // tg is the slope dt/di of the curve at i, so the result is the tangent line at i evaluated
      // at iCurrent.
      tg = -(_tM * _a * _n * MathTabulator.Pow(i, _n - 1) * MathTabulator.Pow(1 / _iAs, _n)) / (MathTabulator.Pow((MathTabulator.Pow(i / _iAs, _n)) - 1, 2));
      return t + tg * (iCurrent - i);
    }

    public double Derivative_t(double i)
    {
      double result1;
      double par = MathTabulator.Pow(_iAs, -_n);
      double par1 = _tM * _a;
      double par2 = MathTabulator.Pow(i, _n - 1);
      // par·par2·i equals (i/Ias)^n, so this builds the same slope as EquationTangent. The slope
      // is negative because time falls as current rises.
      result1 = par * par2 * i - 1;
      result1 *= result1;
      result1 = -par1 * par * _n * par2 / result1;
      return result1;
    }

    #region Settings
    public enum Setting
    {
      Ip = 0,
      Ias = 1,
      IasMax = 2,
      Ta = 3,
      Tm = 4,
      Tmax = 5,
      Tmin = 6,
      TmaxInt = 7
    }
    //==========================================================
    public double this[int numberSetting]
    {
      get
      {
        switch (numberSetting)
        {
          case (int)Setting.Ias:
            return _iAs;
          case (int)Setting.IasMax:
            return _iAsMax;
          case (int)Setting.Ip:
            return _iP;
          case (int)Setting.Ta:
            return _tA;
          case (int)Setting.Tm:
            return _tM;
          case (int)Setting.Tmax:
            return _tMax;
          case (int)Setting.TmaxInt:
            return _tMaxInv;
          case (int)Setting.Tmin:
            return _tMin;
          default:
            // An unknown index reads as -1 instead of throwing.
            return -1;
        }
      }
      set
      {
        // An index outside the description list throws here, before any field is changed.
        SettingParam param = _listDescription[numberSetting];
        double upperLimit = param.UpperLimit;
        double lowerLimit = param.LowerLimit;
        string mess =
          String.Concat("The value entered is not in the standard range: [", lowerLimit, "; ", upperLimit, "]");
        if ((value < lowerLimit) || (value > upperLimit))
          throw new Exception(mess);

        switch (numberSetting)
        {
          case (int)Setting.Ias:
            _iAs = value;
            break;
          case (int)Setting.IasMax:
            _iAsMax = value;
            break;
          case (int)Setting.Ip:
            _iP = value;
            break;
          case (int)Setting.Ta:
            _tA = value;
            break;
          case (int)Setting.Tm:
            _tM = value;
            break;
          case (int)Setting.Tmax:
            // Tmax may not drop below the current Tmin, and Tmin may not rise above Tmax, so the
            // order of the two assignments matters when the range is moved.
            if (value < _tMin)
            {
              throw new Exception("The entered value is less than the minimum");
            }
            _tMax = value;
            break;
          case (int)Setting.TmaxInt:
            _tMaxInv = value;
            break;
          case (int)Setting.Tmin:
            if (value > _tMax)
            {
              throw new Exception("The value entered is greater than the maximum");
            }
            _tMin = value;
            break;
        }
      }
    }
    #endregion Settings

    public override string ToString()
    {
      return (
          "Iec: " + _currentSubType +
          " Ip: " + _iP.ToString() +
          " IscMax: " + _iAsMax.ToString() +
          " Ias: " + _iAs.ToString() +
          " Ta: " + _tA.ToString() +
          " Tm: " + _tM.ToString() +
          " Tmax: " + _tMax.ToString() +
          " Tmin: " + _tMin.ToString() +
          " TMaxInv: " + _tMaxInv.ToString()
          );
    }

    private static Dictionary<string, double[]> _coeffType;
  }
}

/*
 * Holds one test step's data for a WPF binding layer: ten measured current and voltage phasors,
 * eight more phasors named I1 to Unm, a frequency, a step time and six further doubles, plus two
 * int step codes. Double.MinValue marks a value as unset, and the Actual getters fill such gaps
 * first from the chain of earlier steps linked by SetPrvTD and then from fixed fallbacks. The Val
 * enum and the indexer give loops one way to reach every value by type. Property setters raise
 * PropertyChanged and, for edits a user makes, send Mediator messages. ToXml and FromXml turn the
 * first ten phasors and four scalars into a "T" element and back.
 */
using Cinch;
using MvvmFoundation.Wpf;
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace VALVIZO
{
    /// <summary>
    /// Параметры режима:
    ///  Command:
    ///  0 - переход к следующему режиму только по нажатию кнопки - Автозапуск
    ///  1 - переход к следующему режиму сразу - Ручной запуск
    ///  2 - переход к следующему режиму только по нажатию кнопки, 
    ///      если тумблер автом=ручн в положении ручн, а к этому режиму - автом - Авто-Ручной запуск
    ///  EndCond:
    ///  Общие ошибки:
    ///  3 - нет ошибки
    ///  4 - ошибки ввода данных
    ///  5 - нажатие кнопки ОТМЕНА
    /// </summary>
    public class TestData : ObservableObject
    {
        /// <summary>
        /// The order of members matters. Loops walk Ia..Ucm for the ten phasors that are saved to
        /// XML, and Ia..Unm for all eighteen phasors. They walk Freq..PF3Ph for the doubles and
        /// Command..EndCond for the ints. FromXml also relies on (int)Ucm being 9 to get its
        /// expected count of 20 fields. Unknown is what GetPhasorType returns when it finds no
        /// match.
        /// </summary>
        public enum Val { Ia, Ib, Ic, In, Uap, Ubp, Ucp, Uam, Ubm, Ucm, I1, I2, U1p, U2p, U1m, U2m, Unp, Unm, 
            Freq, Time, AU1, An, PFa, PFb, PFc, PF3Ph, Command, EndCond, Unknown }

        /// <summary>
        /// Upper clamp for the step time, applied by GetTimeLimitValue on both read and write
        /// through the indexer; there is no lower clamp, so negative times pass through unchanged.
        /// </summary>
        public static readonly double MaxTime = 655.35;

        /// <summary>
        /// Phasor slots are public fields, so writing them directly bypasses PropertyChanged and
        /// the Mediator messages; the indexer setter replaces the instance, while the Mag/Angle
        /// setters mutate the existing one.
        /// </summary>
        public Phasor _Ia;
        public Phasor _Ib;
        public Phasor _Ic;
        public Phasor _In;
        public Phasor _Uap;
        public Phasor _Ubp;
        public Phasor _Ucp;
        public Phasor _Uam;
        public Phasor _Ubm;
        public Phasor _Ucm;
        public Phasor _I1;
        public Phasor _I2;
        public Phasor _U1p;
        public Phasor _U1m;
        public Phasor _U2p;
        public Phasor _U2m;
        public Phasor _Unp;
        public Phasor _Unm;

        /// <summary>
        /// Double.MinValue here means unset; Freq then resolves through GetActualFreq.
        /// </summary>
        public double _Freq;
        /// <summary>
        /// Private so that every access goes through the indexer, which clamps to MaxTime.
        /// </summary>
        double _Time;

        /// <summary>
        /// These six doubles have no unset sentinel and no fallback; they start at 0 and are
        /// returned as stored.
        /// </summary>
        public double _AU1;
        public double _An;
        public double _PFa;
        public double _PFb;
        public double _PFc;
        public double _PF3Ph;

        public int _Command;
        public int _EndCond;
        /// <summary>
        /// Public fields; Clone and Copy write them directly, so those copies raise no
        /// notifications for them.
        /// </summary>
        public int _Num;
        public bool _IsExecuting;
        /// <summary>
        /// Link to an earlier step whose values stand in for this one's unset values; the Actual
        /// getters follow prv._prvTD until they reach a null link.
        /// </summary>
        TestData _prvTD;
        /// <summary>
        /// When true, edits to InMag and InAngle still raise PropertyChanged but send no
        /// Msg_PhasorChanged, and SetInitialVal leaves In alone if asked to.
        /// </summary>
        public bool _InCounted;

        /// <summary>
        /// Builds the first ten phasors with both parts unset, so each starts out reading through
        /// the prvTD chain. Freq is also unset. Command is 0, EndCond is 3 (no error) and Time is
        /// 0.
        /// </summary>
        public TestData()
        {
            _Ia = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            _Ib = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };            
            _Ic = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };            
            _In = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };            
            _Uap = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            _Ubp = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            _Ucp = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            _Uam = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            _Ubm = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            _Ucm = new Phasor { _angle = Double.MinValue, _mag = Double.MinValue };
            this._Freq = Double.MinValue;
            this._Command = 0;
            this._EndCond = 3;
            _Time = 0;

            // These eight use the parameterless Phasor constructor, not the MinValue initializer,
            // so they do not start with the unset marker unless Phasor itself sets it.
            _I1 = new Phasor();
            _I2 = new Phasor();
            _U1p = new Phasor();
            _U1m = new Phasor();
            _U2p = new Phasor();
            _U2m = new Phasor();
            _Unp = new Phasor();
            _Unm = new Phasor();
        }

        /// <summary>
        /// Raises PropertyChanged only on a real change; Clone and Copy set the field directly
        /// instead.
        /// </summary>
        public bool IsExecuting
        {
            get { return _IsExecuting; }
            set
            {
                if (_IsExecuting != value)
                {
                    _IsExecuting = value;
                    RaisePropertyChanged("IsExecuting");
                }
            }
        }

        /// <summary>
        /// Unlike the phasor setters, every real change here is reported to Mediator as a user
        /// edit, with a null payload.
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set
            {
                if (_Num == value)
                    return;
                _Num = value;
                RaisePropertyChanged("Num");
                Mediator.Instance.Send("Msg_UserChangedData", (object)null);
            }
        }

        /// <summary>
        /// Boxed access to every value by its Val tag. The getter returns raw stored values, with
        /// the unset marker included. The one exception is Time, which is clamped.
        /// </summary>
        public object this[Val a_ValType]
        {
            get
            {
                switch (a_ValType)
                {
                    case Val.Ia: return _Ia;
                    case Val.Ib: return _Ib;
                    case Val.Ic: return _Ic;
                    case Val.In: return _In;

                    case Val.Uap: return _Uap;
                    case Val.Ubp: return _Ubp;
                    case Val.Ucp: return _Ucp;
                    case Val.Uam: return _Uam;
                    case Val.Ubm: return _Ubm;
                    case Val.Ucm: return _Ucm;

                    case Val.I1: return _I1;
                    case Val.I2: return _I2;
                    case Val.U1p: return _U1p;
                    case Val.U2p: return _U2p;
                    case Val.U1m: return _U1m;
                    case Val.U2m: return _U2m;
                    case Val.Unp: return _Unp;
                    case Val.Unm: return _Unm;

                    case Val.Freq: return _Freq;
                    // Clamping on read as well means even a directly stored _Time above 655.35 is
                    // reported as 655.35.
                    case Val.Time: return GetTimeLimitValue(_Time);
                    case Val.AU1: return _AU1;
                    case Val.An: return _An;
                    case Val.PFa: return _PFa;
                    case Val.PFb: return _PFb;
                    case Val.PFc: return _PFc;
                    case Val.PF3Ph: return _PF3Ph;
                    case Val.Command: return _Command;
                    case Val.EndCond: return _EndCond;
                    // Unknown and any value outside the enum give null, so casting the result to
                    // double or int would throw.
                    default: return null;
                }
            }
            // Dispatches on the runtime type of value: a Phasor fills a phasor slot, a double
            // fills Freq..PF3Ph, and an int fills Command or EndCond. A value whose type does not
            // match the tag, or a null, is silently ignored. That is how FromXml keeps the
            // constructor's unset phasor when GetPhasor returns null.
            set
            {
                // A Phasor replaces the slot's instance outright, so any reference held by another
                // object, or matched later by GetPhasorType, no longer points at this object's
                // data.
                Phasor ph = value as Phasor;
                if (ph != null)
                {
                    switch (a_ValType)
                    {
                        case Val.Ia: _Ia = ph; break;
                        case Val.Ib: _Ib = ph; break;
                        case Val.Ic: _Ic = ph; break;
                        case Val.In: _In = ph; break;
                        case Val.Uap: _Uap = ph; break;
                        case Val.Ubp: _Ubp = ph; break;
                        case Val.Ucp: _Ucp = ph; break;
                        case Val.Uam: _Uam = ph; break;
                        case Val.Ubm: _Ubm = ph; break;
                        case Val.Ucm: _Ucm = ph; break;

                        case Val.I1: _I1 = ph; break;
                        case Val.I2: _I2 = ph; break;
                        case Val.U1p: _U1p = ph; break;
                        case Val.U2p: _U2p = ph; break;
                        case Val.U1m: _U1m = ph; break;
                        case Val.U2m: _U2m = ph; break;
                        case Val.Unp: _Unp = ph; break;
                        case Val.Unm: _Unm = ph; break;
                    }
                }
                else if (value is double)
                {
                    double val = (double)value;
                    switch (a_ValType)
                    {
                        case Val.Freq:_Freq = val; break;
                        // Example: setting 700.0 stores 655.35; setting 12.5 stores 12.5.
                        case Val.Time:
                            val = GetTimeLimitValue(val);
                            _Time = val; break;
                        // Freq and Time are written to fields silently, but AU1..PF3Ph go through
                        // their properties and so raise PropertyChanged.
                        case Val.AU1: AU1 = val; break;
                        case Val.An: An = val; break;
                        case Val.PFa: PFa = val; break;
                        case Val.PFb: PFb = val; break;
                        case Val.PFc: PFc = val; break;
                        case Val.PF3Ph: PF3Ph = val; break;
                    }
                }
                else if(value is int)
                {
                    // Writes the fields directly, so unlike the Command and EndCond properties
                    // this raises no PropertyChanged and sends no Mediator message.
                    int val = (int)value;
                    switch (a_ValType)
                    {
                        case Val.Command: _Command = val; break;
                        case Val.EndCond: _EndCond = val; break;
                    }
                }
            }
        }

        /// <summary>
        /// The getter shows the resolved value (own, then previous steps, then a fallback), but the
        /// setter compares and writes the raw field. The same pattern repeats for every measured
        /// phasor part below.
        /// </summary>
        public double IaMag
        {
            get { return GetActualMag(Val.Ia); }
            set
            {
                // The comparison is with the raw field, not the shown value. With the field unset
                // and 500 shown from a fallback, typing 500 still stores 500 and raises
                // PropertyChanged.
                if (Ia._mag != value)
                {
                    // A phasor message is sent only when a real value is replaced by another real
                    // value. Moving into or out of the unset state, as SetInitialVal and FromXml
                    // do, updates bindings but sends no Msg_PhasorChanged.
                    bool bWasVal = Ia._mag != Double.MinValue && value != Double.MinValue;
                    Ia._mag = value;
                    RaisePropertyChanged("IaMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ia);
                }
            }
        }
        public double IaAngle
        {
            get { return GetActualAngle(Val.Ia); }
            set
            {
                if (Ia._angle != value)
                {
                    bool bWasVal = Ia._angle != Double.MinValue && value != Double.MinValue;
                    Ia._angle = value;
                    RaisePropertyChanged("IaAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ia);
                }
            }
        }
        public double IbMag
        {
            get { return GetActualMag(Val.Ib); }
            set
            {
                if (Ib._mag != value)
                {
                    bool bWasVal = _Ib._mag != Double.MinValue && value != Double.MinValue;
                    Ib._mag = value;
                    RaisePropertyChanged("IbMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ib);
                }
            }
        }
        public double IbAngle
        {
            get { return GetActualAngle(Val.Ib); }
            set
            {
                if (Ib._angle != value)
                {
                    bool bWasVal = _Ib._angle != Double.MinValue && value != Double.MinValue;
                    Ib._angle = value;
                    RaisePropertyChanged("IbAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ib);
                }
            }
        }
        public double IcMag
        {
            get { return GetActualMag(Val.Ic); }
            set
            {
                if (Ic._mag != value)
                {
                    bool bWasVal = _Ic._mag != Double.MinValue && value != Double.MinValue;
                    Ic._mag = value;
                    RaisePropertyChanged("IcMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ic);
                }
            }
        }
        public double IcAngle
        {
            get { return GetActualAngle(Val.Ic); }
            set
            {
                if (Ic._angle != value)
                {
                    bool bWasVal = _Ic._angle != Double.MinValue && value != Double.MinValue;
                    Ic._angle = value;
                    RaisePropertyChanged("IcAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ic);
                }
            }
        }
        /// <summary>
        /// Same as the other phasors, except that edits are not broadcast while _InCounted is set.
        /// </summary>
        public double InMag
        {
            get { return GetActualMag(Val.In); }
            set
            {
                if (In._mag != value)
                {
                    bool bWasVal = _In._mag != Double.MinValue && value != Double.MinValue;
                    In._mag = value;
                    RaisePropertyChanged("InMag");
                    if (bWasVal && !_InCounted)
                        NotifyPhasorChanged(_In);
                }
            }
        }
        public double InAngle
        {
            get { return GetActualAngle(Val.In); }
            set
            {
                if (In._angle != value)
                {
                    bool bWasVal = _In._angle != Double.MinValue && value != Double.MinValue;
                    In._angle = value;
                    RaisePropertyChanged("InAngle");
                    if (bWasVal && !_InCounted)
                        NotifyPhasorChanged(_In);
                }
            }
        }
        public double UapMag
        {
            get { return GetActualMag(Val.Uap); }
            set
            {
                if (Uap._mag != value)
                {
                    bool bWasVal = _Uap._mag != Double.MinValue && value != Double.MinValue;
                    Uap._mag = value;
                    RaisePropertyChanged("UapMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Uap);
                }
            }
        }
        public double UapAngle
        {
            get { return GetActualAngle(Val.Uap); }
            set
            {
                if (Uap._angle != value)
                {
                    bool bWasVal = _Uap._angle != Double.MinValue && value != Double.MinValue;
                    Uap._angle = value;
                    RaisePropertyChanged("UapAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Uap);
                }
            }
        }
        public double UbpMag
        {
            get { return GetActualMag(Val.Ubp); }
            set
            {
                if (Ubp._mag != value)
                {
                    bool bWasVal = _Ubp._mag != Double.MinValue && value != Double.MinValue;
                    Ubp._mag = value;
                    RaisePropertyChanged("UbpMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ubp);
                }
            }
        }
        public double UbpAngle
        {
            get { return GetActualAngle(Val.Ubp); }
            set
            {
                if (Ubp._angle != value)
                {
                    bool bWasVal = _Ubp._angle != Double.MinValue && value != Double.MinValue;
                    Ubp._angle = value;
                    RaisePropertyChanged("UbpAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ubp);
                }
            }
        }
        public double UcpMag
        {
            get { return GetActualMag(Val.Ucp); }
            set
            {
                if (Ucp._mag != value)
                {
                    bool bWasVal = _Ucp._mag != Double.MinValue && value != Double.MinValue;
                    Ucp._mag = value;
                    RaisePropertyChanged("UcpMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ucp);
                }
            }
        }
        public double UcpAngle
        {
            get { return GetActualAngle(Val.Ucp); }
            set
            {
                if (Ucp._angle != value)
                {
                    bool bWasVal = _Ucp._angle != Double.MinValue && value != Double.MinValue;
                    Ucp._angle = value;
                    RaisePropertyChanged("UcpAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ucp);
                }
            }
        }
        public double UamMag
        {
            get { return GetActualMag(Val.Uam); }
            set
            {
                if (Uam._mag != value)
                {
                    bool bWasVal = _Uam._mag != Double.MinValue && value != Double.MinValue;
                    Uam._mag = value;
                    RaisePropertyChanged("UamMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Uam);
                }
            }
        }
        public double UamAngle
        {
            get { return GetActualAngle(Val.Uam); }
            set
            {
                if (Uam._angle != value)
                {
                    bool bWasVal = _Uam._angle != Double.MinValue && value != Double.MinValue;
                    Uam._angle = value;
                    RaisePropertyChanged("UamAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Uam);
                }
            }
        }
        public double UbmMag
        {
            get { return GetActualMag(Val.Ubm); }
            set
            {
                if (Ubm._mag != value)
                {
                    bool bWasVal = _Ubm._mag != Double.MinValue && value != Double.MinValue;
                    Ubm._mag = value;
                    RaisePropertyChanged("UbmMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ubm);
                }
            }
        }
        public double UbmAngle
        {
            get { return GetActualAngle(Val.Ubm); }
            set
            {
                if (Ubm._angle != value)
                {
                    bool bWasVal = _Ubm._angle != Double.MinValue && value != Double.MinValue;
                    Ubm._angle = value;
                    RaisePropertyChanged("UbmAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ubm);
                }
            }
        }
        public double UcmMag
        {
            get { return GetActualMag(Val.Ucm); }
            set
            {
                if (Ucm._mag != value)
                {
                    bool bWasVal = _Ucm._mag != Double.MinValue && value != Double.MinValue;
                    Ucm._mag = value;
                    RaisePropertyChanged("UcmMag");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ucm);
                }
            }
        }
        public double UcmAngle
        {
            get { return GetActualAngle(Val.Ucm); }
            set
            {
                if (Ucm._angle != value)
                {
                    bool bWasVal = _Ucm._angle != Double.MinValue && value != Double.MinValue;
                    Ucm._angle = value;
                    RaisePropertyChanged("UcmAngle");
                    if (bWasVal)
                        NotifyPhasorChanged(_Ucm);
                }
            }
        }
        /// <summary>
        /// These eight phasors only raise PropertyChanged; no edit to them sends a Mediator
        /// message.
        /// </summary>
        public double I1Mag
        {
            get { return GetActualMag(Val.I1); }
            set
            {
                if (I1._mag != value)
                {
                    I1._mag = value;
                    RaisePropertyChanged("I1Mag");
                }
            }
        }
        public double I1Angle
        {
            get { return GetActualAngle(Val.I1); }
            set
            {
                if (I1._angle != value)
                {
                    I1._angle = value;
                    RaisePropertyChanged("I1Angle");
                }
            }
        }
        public double I2Mag
        {
            get { return GetActualMag(Val.I2); }
            set
            {
                if (I2._mag != value)
                {
                    I2._mag = value;
                    RaisePropertyChanged("I2Mag");
                }
            }
        }
        public double I2Angle
        {
            get { return GetActualAngle(Val.I2); }
            set
            {
                if (I2._angle != value)
                {
                    I2._angle = value;
                    RaisePropertyChanged("I2Angle");
                }
            }
        }
        public double U1pMag
        {
            get { return GetActualMag(Val.U1p); }
            set
            {
                if (U1p._mag != value)
                {
                    U1p._mag = value;
                    RaisePropertyChanged("U1pMag");
                }
            }
        }
        public double U1pAngle
        {
            get { return GetActualAngle(Val.U1p); }
            set
            {
                if (U1p._angle != value)
                {
                    U1p._angle = value;
                    RaisePropertyChanged("U1pAngle");
                }
            }
        }
        public double U2pMag
        {
            get { return GetActualMag(Val.U2p); }
            set
            {
                if (U2p._mag != value)
                {
                    U2p._mag = value;
                    RaisePropertyChanged("U2pMag");
                }
            }
        }
        public double U2pAngle
        {
            get { return GetActualAngle(Val.U2p); }
            set
            {
                if (U2p._angle != value)
                {
                    U2p._angle = value;
                    RaisePropertyChanged("U2pAngle");
                }
            }
        }
        public double U1mMag
        {
            get { return GetActualMag(Val.U1m); }
            set
            {
                if (U1m._mag != value)
                {
                    U1m._mag = value;
                    RaisePropertyChanged("U1mMag");
                }
            }
        }
        public double U1mAngle
        {
            get { return GetActualAngle(Val.U1m); }
            set
            {
                if (U1m._angle != value)
                {
                    U1m._angle = value;
                    RaisePropertyChanged("U1mAngle");
                }
            }
        }
        public double U2mMag
        {
            get { return GetActualMag(Val.U2m); }
            set
            {
                if (U2m._mag != value)
                {
                    U2m._mag = value;
                    RaisePropertyChanged("U2mMag");
                }
            }
        }
        public double U2mAngle
        {
            get { return GetActualAngle(Val.U2m); }
            set
            {
                if (U2m._angle != value)
                {
                    U2m._angle = value;
                    RaisePropertyChanged("U2mAngle");
                }
            }
        }
        public double UnpMag
        {
            get { return GetActualMag(Val.Unp); }
            set
            {
                if (Unp._mag != value)
                {
                    Unp._mag = value;
                    RaisePropertyChanged("UnpMag");
                }
            }
        }
        public double UnpAngle
        {
            get { return GetActualAngle(Val.Unp); }
            set
            {
                if (Unp._angle != value)
                {
                    Unp._angle = value;
                    RaisePropertyChanged("UnpAngle");
                }
            }
        }
        public double UnmMag
        {
            get { return GetActualMag(Val.Unm); }
            set
            {
                if (Unm._mag != value)
                {
                    Unm._mag = value;
                    RaisePropertyChanged("UnmMag");
                }
            }
        }
        public double UnmAngle
        {
            get { return GetActualAngle(Val.Unm); }
            set
            {
                if (Unm._angle != value)
                {
                    Unm._angle = value;
                    RaisePropertyChanged("UnmAngle");
                }
            }
        }

        /// <summary>
        /// Read-only access to the phasor instances themselves; callers can mutate _mag and _angle
        /// through them without any notification.
        /// </summary>
        public Phasor Ia { get { return _Ia; } }
        public Phasor Ib { get { return _Ib; } }
        public Phasor Ic { get { return _Ic; } }
        public Phasor In { get { return _In; } }
        public Phasor Uap { get { return _Uap; } }
        public Phasor Ubp { get { return _Ubp; } }
        public Phasor Ucp { get { return _Ucp; } }
        public Phasor Uam { get { return _Uam; } }
        public Phasor Ubm { get { return _Ubm; } }
        public Phasor Ucm { get { return _Ucm; } }

        /// <summary>
        /// Reads through GetActualFreq, so an unset frequency shows the nearest earlier step's
        /// value, or 0.
        /// </summary>
        public double Freq
        {
            get { return GetActualFreq(); }
            set
            {
                if (_Freq != value)
                {
                    // As with the phasors, only a change between two real values is reported, here
                    // with the string "Freq" as the payload.
                    bool bWasVal = _Freq != Double.MinValue && value != Double.MinValue;
                    _Freq = value;
                    RaisePropertyChanged("Freq");
                    if (bWasVal)
                        Mediator.Instance.Send<string>("Msg_UserChangedData", "Freq");
                }
            }
        }
        /// <summary>
        /// Each real change is reported to Mediator as a user edit with a null payload; the indexer
        /// and Clone/Copy write _Command without this.
        /// </summary>
        public int Command
        {
            get { return _Command; }
            set
            {
                if (_Command == value)
                    return;
                _Command = value;
                RaisePropertyChanged("Command");
                Mediator.Instance.Send("Msg_UserChangedData", (object)null);
            }
        }
        public int EndCond
        {
            get { return _EndCond; }
            set
            {
                if (_EndCond == value)
                    return;
                _EndCond = value;
                RaisePropertyChanged("EndCond");
                Mediator.Instance.Send("Msg_UserChangedData", (object)null);
            }
        }
        /// <summary>
        /// String view for text binding. The getter formats the clamped time with
        /// double.ToString().
        /// </summary>
        public string Time
        {
            get { return ((double)this[Val.Time]).ToString(); }
            set
            {
                // Double.Parse uses the current culture and throws on empty or non-numeric text,
                // so bad input fails before anything is stored.
                double val = Double.Parse(value);
                if ((double)this[Val.Time] == val)
                    return;
                // The indexer clamps, so entering "700" stores and later shows 655.35, and the
                // message still goes out.
                this[Val.Time] = val;
                RaisePropertyChanged("Time");
                Mediator.Instance.Send("Msg_UserChangedData", (object)null);
            }
        }

        public Phasor I1 { get { return _I1; } }
        public Phasor I2 { get { return _I2; } }
        public Phasor U1p { get { return _U1p; } }
        public Phasor U1m { get { return _U1m; } }
        public Phasor U2p { get { return _U2p; } }
        public Phasor U2m { get { return _U2m; } }
        public Phasor Unp { get { return _Unp; } }
        public Phasor Unm { get { return _Unm; } }

        /// <summary>
        /// These setters always raise PropertyChanged, even when the value is unchanged, and send
        /// no Mediator message.
        /// </summary>
        public double AU1
        {
            get { return _AU1; }
            set
            {
                _AU1 = value;
                RaisePropertyChanged("AU1");
            }
        }
        public double An
        {
            get { return _An; }
            set
            {
                _An = value;
                RaisePropertyChanged("An");
            }
        }
        public double PFa
        {
            get { return _PFa; }
            set
            {
                _PFa = value;
                RaisePropertyChanged("PFa");
            }
        }
        public double PFb
        {
            get { return _PFb; }
            set
            {
                _PFb = value;
                RaisePropertyChanged("PFb");
            }
        }
        public double PFc
        {
            get { return _PFc; }
            set
            {
                _PFc = value;
                RaisePropertyChanged("PFc");
            }
        }
        public double PF3Ph
        {
            get { return _PF3Ph; }
            set
            {
                _PF3Ph = value;
                RaisePropertyChanged("PF3Ph");
            }
        }

        /// <summary>
        /// Возвращает XML-представление данных
        /// </summary>
        public XElement ToXml()
        {
            // Only Ia..Ucm are saved, along with Freq, Command, EndCond and Time. I1..Unm and
            // AU1..PF3Ph are not written.
            XElement value = new XElement("T");

            StringBuilder sb = new StringBuilder();
            // Each phasor appends "mag;angle;", which gives 20 fields for the ten phasors.
            for (Val cur = Val.Ia; cur <= Val.Ucm; cur++)
            {
                Phasor ph = this[cur] as Phasor;
                AppendPhasor(sb, ph);
            }
            // Drops the trailing ';' so that Split in FromXml yields exactly 20 parts, not 21 with
            // an empty last one.
            sb.Length -= 1;

            value.SetValue(sb.ToString());
            // The raw _Freq is saved, so an unset frequency is written as the MinValue number
            // rather than as NaN.
            value.SetAttributeValue("F", _Freq);
            value.SetAttributeValue("Cmd", _Command);
            value.SetAttributeValue("EC", _EndCond);
            // Time goes through the indexer, so a value above MaxTime is saved as 655.35.
            value.SetAttributeValue("Tm", (double)this[Val.Time]);
            return value;
        }

        /// <summary>
        /// Reads the magnitude at a_shift and the angle at a_shift + 1, and maps NaN (as ToXml
        /// writes for unset parts) back to Double.MinValue. A null result leaves the target slot
        /// untouched, because the indexer ignores null.
        /// </summary>
        static Phasor GetPhasor(string[] a_mass, int a_shift)
        {
            if (a_shift + 1 > a_mass.Length)
                return null;
            double mag;
            // The parsed value is checked for NaN only; Utils.Parse2Double is relied on to produce
            // NaN for text that cannot be parsed.
            Utils.Parse2Double(a_mass[a_shift], out mag);
            if (Double.IsNaN(mag))
                mag = Double.MinValue;
            double angle;
            Utils.Parse2Double(a_mass[a_shift + 1], out angle);
            if (Double.IsNaN(angle))
                angle = Double.MinValue;
            return new Phasor(mag, angle);
        }

        /// <summary>
        /// Создает объект данных из Xml-строки
        /// </summary>
        public static TestData FromXml(string a_sVal)
        {
            // Starts from the constructor's state, so every field the XML does not carry keeps its
            // constructor value.
            TestData data = new TestData();
            // XElement.Parse throws on malformed XML, so callers get an exception for broken text
            // but null for a wrong field count.
            XElement xe = XElement.Parse(a_sVal);
            string[] mass = xe.Value.ToString().Split(';');

            // (int)Val.Ucm is 9, so exactly 9 * 2 + 2 = 20 fields are required, which is what
            // ToXml produces for its ten phasors.
            if (mass.Count() != (int)Val.Ucm * 2 + 2)
                return null;

            int shift = 0;

            for (Val cur = Val.Ia; cur <= Val.Ucm; cur++)
            {
                // Slot k gets fields 2k and 2k + 1. Ia takes parts 0 and 1, and Ucm takes parts 18
                // and 19.
                data[cur] = GetPhasor(mass, shift);
                shift += 2;
            }

            // The last argument of each call is the value used when the attribute is absent. These
            // are 0, 3 and 0, and then 50 for F, whereas a new object has an unset frequency.
            data._Command = Utils.GetAttrVal<int>(xe, "Cmd", 0);
            data._EndCond = Utils.GetAttrVal<int>(xe, "EC", 3);
            // Assigned through the indexer, so a stored time above MaxTime is clamped on load.
            data[Val.Time] = Utils.GetAttrVal<double>(xe, "Tm", 0);
            data._Freq = Utils.GetAttrVal<double>(xe, "F", 50);

            return data;
        }

        /// <summary>
        /// Возвращает копию объекта данных
        /// </summary>
        public TestData Clone()
        {
            // The copy is not linked to any previous step, and _InCounted is not copied. Its unset
            // values may therefore resolve differently than in the source.
            TestData clone = new TestData();
            clone._IsExecuting = _IsExecuting;
            clone._Num = _Num;
            // Each phasor is copied with Phasor.Clone into a new instance for the clone; the cast
            // assumes every slot holds a Phasor, which the constructor and the null-ignoring
            // indexer keep true.
            for (Val cur = Val.Ia; cur <= Val.Unm; cur++)
                clone[cur] = (this[cur] as Phasor).Clone();
            // The int casts here and below rely on the enum order: every type from Freq to PF3Ph
            // returns a double and every type from Command to EndCond an int. Inserting a member
            // of another kind inside those ranges would make the unboxing cast throw.
            for (Val cur = Val.Freq; cur <= Val.PF3Ph; cur++)
                clone[cur] = (double)this[cur];
            for (Val cur = Val.Command; cur <= Val.EndCond; cur++)
                clone[cur] = (int)this[cur];
            return clone;
        }

        /// <summary>
        /// Копирует значения из src
        /// </summary>
        public void Copy(TestData src)
        {
            // Unlike Clone, this keeps this object's own phasor instances and copies values into
            // them. Bindings and GetPhasorType lookups that hold those instances therefore stay
            // valid.
            _IsExecuting = src._IsExecuting;
            _Num = src._Num;
            // Freq, Time, Command and EndCond are written through the indexer with no
            // PropertyChanged, while AU1..PF3Ph raise it; _prvTD and _InCounted are left as they
            // were.
            for (Val cur = Val.Ia; cur <= Val.Unm; cur++)
                (this[cur] as Phasor).Copy(src[cur] as Phasor);
            for (Val cur = Val.Freq; cur <= Val.PF3Ph; cur++)
                this[cur] = (double)src[cur];
            for (Val cur = Val.Command; cur <= Val.EndCond; cur++)
                this[cur] = (int)src[cur];
        }

        /// <summary>
        /// Only stores the link; properties that now resolve differently raise nothing until
        /// UpdatePhasorProp or UpdateOtherProp is called.
        /// </summary>
        public void SetPrvTD(TestData a_TD)
        {
            _prvTD = a_TD;
        }

        /// <summary>
        /// Writes fields directly with no notifications. Ia, Ib and Ic get magnitude 500 and angles
        /// 0, -120 and 120. In gets 0 and 0. All six voltages get 6.2, with a, b and c angles of 0,
        /// -120 and 120. I1..Unm and AU1..PF3Ph are not touched.
        /// </summary>
        public void SetDfltVals()
        {
            for (Val cur = Val.Ia; cur <= Val.Ic; cur++)
            {
                Phasor cur_ph = this[cur] as Phasor;
                cur_ph._mag = 500;
                cur_ph._angle = (cur == Val.Ib) ? -120 : (cur == Val.Ia) ? 0 : 120;
            }

            _In._mag = 0;
            _In._angle = 0;

            for (Val cur = Val.Uap; cur <= Val.Ucm; cur++)
            {
                Phasor cur_ph = this[cur] as Phasor;
                cur_ph._mag = 6.2;
                cur_ph._angle = (cur == Val.Uap || cur == Val.Uam) ? 0 :
                                   (cur == Val.Ubp || cur == Val.Ubm) ? -120 : 120;
            }

            // Unlike GetActualFreq's fallback of 0, the default frequency written here is 50.
            this._Freq = 50;
            this._Command = 0;
            this._EndCond = 3;
            _Time = 0;
        }

        /// <summary>
        /// Уведомляет об изменении соответствующих индикатору a_PropName значений параметров
        /// </summary>
        public void UpdatePhasorProp(Val a_PropName)
        {
            // Builds the property names from the enum name, for example Val.Uap raises "UapMag"
            // and "UapAngle"; the Mag/Angle property names must keep matching the Val member
            // names.
            string s = a_PropName.ToString();
            RaisePropertyChanged(s + "Mag");
            RaisePropertyChanged(s + "Angle");
        }

        /// <summary>
        /// Lets callers refresh a binding whose value changed without a setter, for example Freq
        /// after the previous-step link changes.
        /// </summary>
        public void UpdateOtherProp(string a_sPropName)
        {
            RaisePropertyChanged(a_sPropName);
        }

        /// <summary>
        /// Возвращает тип вектора фазора
        /// </summary>
        public Val GetPhasorType(Phasor a_Phasor)
        {
            // Checks slots in enum order and returns the first one whose stored Phasor compares
            // equal with ==. A phasor taken from another object, or one made by GetActualPhasor,
            // gives Unknown.
            for (Val cur = Val.Ia; cur <= Val.Unm; cur++)
                if (this[cur] as Phasor == a_Phasor)
                    return cur;
            return Val.Unknown;
        }

        /// <summary>
        /// Возвращает полносью заполненный вектор фазора
        /// </summary>
        public Phasor GetActualPhasor(Val a_Type)
        {
            // A new, detached Phasor with unset parts already resolved; changing it does not
            // change this object.
            return new Phasor() { _mag = GetActualMag(a_Type), _angle = GetActualAngle(a_Type) };
        }

        /// <summary>
        /// Устанавливает параметр a_Typа в исходное значение
        /// </summary>
        public void SetInitialVal(Val a_Type, bool a_bCountedIn)
        {
            // Freq is reset through its property, so bindings update but, since the new value is
            // the unset marker, no Mediator message is sent.
            if (a_Type == Val.Freq)
            {
                Freq = Double.MinValue;
                return;
            }
            else if ((int)a_Type <= (int)Val.Ucm && (a_Type != Val.In || !a_bCountedIn))
            {
                string s = a_Type.ToString();
                // Sets by property name ("IaMag", "IaAngle" and so on), which goes through the
                // setters: PropertyChanged is raised and, because the new value is unset, no
                // Msg_PhasorChanged follows. Types after Ucm other than Freq are ignored.
                Utils.SetPropValByPropName(this, s + "Mag", Double.MinValue);
                Utils.SetPropValByPropName(this, s + "Angle", Double.MinValue);
            }
        }

        void AppendPhasor(StringBuilder a_Sb, Phasor a_Phasor)
        {
            // Unset parts become "NaN", which GetPhasor maps back to MinValue. Other values use
            // double.ToString().
            a_Sb.Append(a_Phasor._mag != Double.MinValue ? a_Phasor._mag.ToString() : "NaN");
            a_Sb.Append(';');
            a_Sb.Append(a_Phasor._angle != Double.MinValue ? a_Phasor._angle.ToString() : "NaN");
            a_Sb.Append(';');
        }

        /// <summary>
        /// Resolves a magnitude in three stages: the value stored here, then the nearest earlier
        /// step in the _prvTD chain that has one, then a fixed fallback. The as-cast assumes a
        /// phasor type; for Freq..Unknown it is null and the field access throws.
        /// </summary>
        double GetActualMag(Val a_Type)
        {
            Phasor ph = this[a_Type] as Phasor;
            if (ph._mag != Double.MinValue)
                return ph._mag;

            // The walk stops only at a null link; it ends as long as no step links back into the
            // chain.
            for (TestData prv = _prvTD; prv != null; prv = prv._prvTD)
            {
                Phasor p = prv[a_Type] as Phasor;
                if (p._mag != Double.MinValue)
                    return p._mag;
            }

            // Example: an unset Ib with no earlier value gives 500, an unset In gives 0, and an
            // unset Uap or I1 gives 6.2.
            if (a_Type >= Val.Ia && a_Type <= Val.Ic)
                return 500;
            else if (a_Type == Val.In)
                return 0;
            else
                return 6.2;
        }

        /// <summary>
        /// Uses the same own-value, then chain, then fallback order as GetActualMag, with the same
        /// requirement that a_Type names a phasor.
        /// </summary>
        double GetActualAngle(Val a_Type)
        {
            Phasor ph = this[a_Type] as Phasor;
            if (ph._angle != Double.MinValue)
                return ph._angle;

            for (TestData prv = _prvTD; prv != null; prv = prv._prvTD)
            {
                Phasor p = prv[a_Type] as Phasor;
                if (p._angle != Double.MinValue)
                    return p._angle;
            }

            // Only Ib and Ic have nonzero fallbacks, -120 and 120. Every other type, the voltages
            // included, falls back to 0.
            return a_Type == Val.Ia || a_Type == Val.Uap || a_Type == Val.Uam ? 0 :
                a_Type == Val.Ib ? -120 :
                a_Type == Val.Ic ? 120 : 0;
        }

        /// <summary>
        /// Same chain lookup for the frequency, but with no preset fallback: an unset frequency
        /// with no earlier value reads as 0.
        /// </summary>
        double GetActualFreq()
        {
            if (_Freq != Double.MinValue)
                return _Freq;

            for (TestData prv = _prvTD; prv != null; prv = prv._prvTD)
            {
                if (prv._Freq != Double.MinValue)
                    return prv._Freq;
            }
            return 0;
        }

        /// <summary>
        /// Sends the changed Phasor instance itself, so listeners can pass it to GetPhasorType to
        /// learn which slot it is.
        /// </summary>
        void NotifyPhasorChanged(Phasor a_Phasor)
        {
            Mediator.Instance.Send("Msg_PhasorChanged", a_Phasor);
        }

        /// <summary>
        /// Clamps only from above. For example, 655.36 gives 655.35, while -5 and 0 are returned
        /// unchanged.
        /// </summary>
        double GetTimeLimitValue(double a_val)
        {
            return a_val <= MaxTime ? a_val : MaxTime;
        }
    }
}

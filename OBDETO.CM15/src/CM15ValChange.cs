/*
 * Extends a CM15 value with change tracking for UI editing: node path and alias, change time, a
 * user-input flag, the raw input text in UIVal and an unsaved flag. The internal constructor
 * copies a source value and marks it unsaved. SetUIValue stores input through the base scaling and
 * updates tracking only when the stored text changes. GetUIValFormat prefers UIVal for
 * firmware-dependent nodes, and the two key builders give path.alias.DS.DP strings.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;

namespace OBDETO.CM15
{
    /// <summary>
    /// Информация об изменении значения для RCVal
    /// </summary>
    [Serializable]
    public class CM15ValChange : CM15Val, ICMValChange
    {
        /// <summary>
        /// Set once SetCMValue runs with a non-null value.
        /// </summary>
        private bool fCMValueInitialized = false;

        public CM15ValChange()
        {

        }

        /// <summary>
        /// iVT is copied before Val so the copied text is parsed as the source's type; ChangeDate
        /// uses local time.
        /// </summary>
        internal CM15ValChange(StructTreeNode node, CM15Val rcv, bool userInput)
        {
            this.DS = rcv.DS;
            this.DP = rcv.DP;
            this.iVT = rcv.iVT;
            this.Val = rcv.Val;


            this.SetStngsFwVer(rcv.StngsFwVer);

            this.Path = node.Path;
            this.Alias = node.Alias;
            this.ChangeDate = DateTime.Now;
            this.NotSaved = true;
            this.UserInput = userInput;
        }

        /// <summary>
        /// Путь в структуре
        /// </summary>
        [XmlAttribute("Path")]  public string Path { get; set; }

        /// <summary>
        /// Алиас члена структуры
        /// </summary>
        [XmlAttribute("Alias")]  public string Alias { get; set; }

        /// <summary>
        /// Дата изменения
        /// </summary>
        [XmlAttribute("DateTime")]
        public DateTime ChangeDate { get; set; }

        /// <summary>
        /// XmlSerializer uses this ShouldSerialize method, so the date is written only for
        /// user-entered changes that carry a real date.
        /// </summary>
        public bool ShouldSerializeChangeDate()
        {
            return ChangeDate != DateTime.MinValue && UserInput == true;
        }

        /// <summary>
        /// Признак ввода с UI
        /// </summary>
        [XmlAttribute("UserInput")]  [DefaultValue(false)]  public bool UserInput { get; set; }

        /// <summary>
        /// Значение в UI формате
        /// </summary>
        [XmlAttribute("UIVal")]  [DefaultValue( null)]  public string UIVal { get; set; }

        /// <summary>
        /// Признак, что значение не сохранено в файле
        /// </summary>
        [XmlIgnore]
        public bool NotSaved { get; set; }

        public bool IsCMValueInitialized {  get { return fCMValueInitialized; } }

        /// <summary>
        /// Таблица выбора в UI формате для служебных значений
        /// </summary>
        [XmlIgnore]
        public object CMUIValue { get; private set; }

        /// <summary>
        /// A null cmVal leaves the flag unset. A null format result still marks the value
        /// initialized and leaves CMUIValue unchanged.
        /// </summary>
        internal void SetCMValue(ICMVal cmVal, StructTreeNode node, Version fwVer)
        {
            if (cmVal == null) return;

            var valInfo = cmVal.GetUIValFormat(node, fwVer);
            if (valInfo != null)
            {
                this.CMUIValue = valInfo.Value;
            }
            this.fCMValueInitialized = true;
        }

        /// <summary>
        /// UIVal keeps the raw input for non-STRING nodes and is written before conversion, so it
        /// is set even if conversion throws. Tracking changes only when the stored text differs,
        /// e.g. entering 12.34 at scale 2 over a stored 1234 changes only UIVal.
        /// </summary>
        internal void SetUIValue(object val, StructTreeNode node, bool userInput, Version fwVer)
        {
            if (node.AtomTypeId != eAtomTypes.STRING)
            {
                UIVal = ValToStr(val);
            }

            var old = Val;

            SetUIValue(val, node, fwVer);

            if (old != Val)
            {
                this.NotSaved = true;
                this.UserInput = userInput;
                this.ChangeDate = DateTime.Now;
            }
        }

        /// <summary>
        /// When UIVal is present, a firmware-dependent scaled FLOAT shows it parsed with format "F"
        /// plus scale. A units-dependent node shows it as a TimeSpan if it parses as one. Anything
        /// else, including an unparsable time span, falls back to the base logic.
        /// </summary>
        public override UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer)
        {
            if (!Helper.IsEmpty(UIVal))
            {
                if (node.IsScaleFwDependent)
                {
                    var scale = node.GetScale(fwVer);
                    if (VT == eAtomTypes.FLOAT && scale != null)
                    {
                        var format = Helper.Fill("F{0}", scale);
                        var val = double.Parse(UIVal, DefaultFormatProvider);
                        return new UIValInfo(format, val);
                    }
                }
                else if (node.IsValUnitsFwDependent)
                {
                    var format = node.GetTimeSpanValFormat(fwVer);
                    TimeSpan ts;
                    if (TimeSpan.TryParse( this.UIVal, out ts))
                    {
                        return new UIValInfo(format, ts);
                    }
                }
            }

            return base.GetUIValFormat(node, fwVer);
        }        

        /// <summary>
        /// Rescales the kept UI text to a raw integer for the given scale, so UIVal must be set.
        /// </summary>
        public int UIValToInt(int scale)
        {
            return CM15Val.UIValToInt(UIVal, CM15Val.GetKfc(scale));
        }

        public static string GetUniqueKey(StructTreeNode node)
        {
            // Missing DS or DP count as 0, e.g. path "P", alias "A", DS 3 and no DP give
            // "P.A.3.0".
            var uk = Helper.Fill("{0}.{1}.{2}.{3}", node.Path, node.Alias, node.iLastDS ?? 0, node.iLastDP ?? 0);
            return uk;
        }

        /// <summary>
        /// Ключ - уникальный для каждого алиаса каждой структуры
        /// </summary>
        public string UniqueKey
        {
            get
            {
                var uk = Helper.Fill("{0}.{1}.{2}.{3}", Path, Alias, this.DS, this.DP);
                return uk;
            }
        }

        public CM15ValChange Clone()
        {
            // A shallow copy that keeps the tracking flags and shares the CMUIValue reference.
            var vc = (CM15ValChange)this.MemberwiseClone();
            return vc;
        }

        internal CM15Val ToRCVal()
        {
            // Drops the tracking data and StngsFwVer. The initializer runs in order, so iVT is set
            // before Val and the text parses as the right type.
            var rcv = new CM15Val()
            {
                iVT = iVT,
                Val = Val,
                DS = DS,
                DP = DP
            };
            return rcv;
        }

        public override string ToString()
        {
            return Helper.Fill("{4}.{5} {0}.{1}={2} ({3})", DS, DP, Val, VT, Path, Alias);
        }
    }
}

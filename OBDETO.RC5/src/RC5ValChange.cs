/*
 * Records a pending change to one RC5 data point (DS.DP), together with the structure node's Path
 * and Alias, a change time, whether a user entered it, and a UI text form. An instance starts as a
 * copy of an existing RC5Val through the internal constructor, or comes from XML. SetUIValue marks
 * it NotSaved, sets UserInput and stamps ChangeDate only when the stored Val text actually
 * changes. UniqueKey and GetUniqueKey build the same Path.Alias.DS.DP key, one from the change and
 * one from a node's last DS/DP, so changes can be matched to tree nodes.
 */
using System;
using MellaVan.Data.DAL;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;
using System.ComponentModel;

namespace OBDETO.RC5
{
    [Serializable]
    public class RC5ValChange : RC5Val, ICMValChange
    {
        #region Public

        /// <summary>
        /// Путь структуры для данного значения
        /// </summary>
        [XmlAttribute("Path")]
        public string Path { get; set; }

        /// <summary>
        /// Alias структуры для данного значения
        /// </summary>
        [XmlAttribute("Alias")]
        public string Alias { get; set; }

        /// <summary>
        /// Дата изменения значения
        /// </summary>
        [XmlAttribute("DateTime")]
        public DateTime ChangeDate { get; set; }

        /// <summary>
        /// ChangeDate is written to XML only for user-entered changes that have a real date; values
        /// read from the device omit it.
        /// </summary>
        public bool ShouldSerializeChangeDate()
        {
            return this.ChangeDate != DateTime.MinValue && this.UserInput;
        }

        /// <summary>
        /// Указывает, что данные изменены пользователем УСПД (в отличие от того,
        /// что данные были получены УСПД с устройства)
        /// </summary>
        [XmlAttribute("UserInput")]
        [DefaultValue(false)]
        public bool UserInput { get; set; }

        [XmlAttribute("UIVal"), DefaultValue(null)]
        public string UIVal { get; set; }
        
        [XmlIgnore]
        public bool NotSaved { get; set; }

        public bool IsCMValueInitialized
        {
            get { return fCMValueInitialized; }
        }

        /// <summary>
        /// SetCMValue sets this to true even when it could not get a display value. A null cmVal
        /// leaves it false.
        /// </summary>
        private bool fCMValueInitialized;

        [XmlIgnore]
        public object CMUIValue { get; private set; }

        internal void SetCMValue(ICMVal cmVal, 
            StructTreeNode node, Version fwVer)
        {
            if (cmVal == null)
                return;
            var cmUIVal = cmVal.GetUIValFormat(node, fwVer);
            if (cmUIVal != null)
            {
                this.CMUIValue = cmUIVal.Value;
            }
            this.fCMValueInitialized = true;
        }

        internal void SetUIValue(object val, StructTreeNode node, 
            bool userInput, Version fwVer)
        {
            // UIVal text is refreshed for every node type except VT_BSTR strings; for string nodes
            // it keeps its earlier content.
            if (node.VT == null || node.VT != (int)eVARENUM.VT_BSTR)
                this.UIVal = ValToStr(val);

            // Comparing Val before and after the three-argument overload detects a real change.
            // Setting the same value leaves NotSaved, UserInput and ChangeDate untouched.
            string oldVal = this.Val;
            this.SetUIValue(val, node, fwVer);
            string newVal = this.Val;
            if (oldVal != newVal)
            {
                this.NotSaved = true;
                this.UserInput = userInput;
                this.ChangeDate = DateTime.Now;
            }
        }

        public override UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer)
        {
            // A scale that depends on firmware only takes effect for VT_I4 values with a known
            // scale. For example, scale 2 gives format "F2", and UIVal "12.34" is returned as
            // 12.34. If the scale is unknown or the type differs, control falls through to the
            // base format and the time-span branch is skipped.
            if (!Helper.IsEmpty(this.UIVal) && node.IsScaleFwDependent)
            {
                int? scale = node.GetScale(fwVer);
                if (this.VT == eVARENUM.VT_I4 && scale != null)
                {
                    string fmt = Helper.Fill("F{0}", scale);
                    // double.Parse uses DefaultFormatProvider and throws if UIVal is not a number
                    // in that format.
                    double d = double.Parse(this.UIVal, DefaultFormatProvider);
                    return new UIValInfo(fmt, d);
                }
            }
            else if (!Helper.IsEmpty(this.UIVal) && node.IsValUnitsFwDependent)
            {
                string fmt = node.GetTimeSpanValFormat(fwVer);
                // Text that does not parse as a TimeSpan falls through to the base format.
                if (TimeSpan.TryParse(this.UIVal, out TimeSpan ts))
                {
                    return new UIValInfo(fmt, ts);
                }
            }

            return base.GetUIValFormat(node, fwVer);
        }

        /// <summary>
        /// Passes UIVal and the coefficient GetKfc derives from scale to the static UIValToInt
        /// overload.
        /// </summary>
        public int UIValToInt(int scale) { return UIValToInt(this.UIVal, GetKfc(scale)); }

        #endregion
        #region Internal

        public RC5ValChange() { }

        /// <summary>
        /// Copies the point identity, type, text and settings firmware version from rcv. The result
        /// counts as an unsaved change made now.
        /// </summary>
        internal RC5ValChange(StructTreeNode node, RC5Val rcv, bool userInput)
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
        /// Missing last DS/DP count as 0. For example, Path "A.B", Alias "X" and no DS/DP give
        /// "A.B.X.0.0".
        /// </summary>
        public static string GetUniqueKey(StructTreeNode node)
        {
            string key = Helper.Fill("{0}.{1}.{2}.{3}", node.Path, node.Alias,
                node.iLastDS ?? 0, node.iLastDP ?? 0);
            return key;
        }
        
        public string UniqueKey
        {
            get 
            {
                string key = Helper.Fill("{0}.{1}.{2}.{3}", Path, Alias, DS, DP);
                return key;
            }
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone and the original share the same
        /// CMUIValue object.
        /// </summary>
        public RC5ValChange Clone()
        {
            return (RC5ValChange)this.MemberwiseClone();
        }

        /// <summary>
        /// Only type, text, DS and DP carry over; path, alias and change information are dropped.
        /// </summary>
        internal RC5Val ToRCVal()
        {
            return new RC5Val() { iVT = this.iVT, Val = this.Val, DS = this.DS, DP = this.DP };
        }

        public override string ToString()
        {
            return Helper.Fill("{0}.{1}={2} ({3}), Path={4}", DS, DP, Val, VT, Path);
        }

        #endregion
    }
}

/*
 * Holds per-setting overrides of an editor configuration as strings (min, max, default, step, enum
 * set) plus Hidden and Readonly flags, which serialize as XML attributes. Typed accessors parse
 * and format those strings on every access. StartEdit builds a factory-default copy from an Editor
 * and snapshots the current state. CancelChanges restores that snapshot, AcceptChanges drops it,
 * and the property setters raise EditValueChanged only while a snapshot exists. ConvertToEditor
 * builds a new Editor from a base one plus these overrides, Equals(Editor) compares against a
 * configuration, and Validate checks ranges per Atom and raises IsValidChanged when overall
 * validity flips.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using MellaVan.Data.DAL;

using CYDENOR.Common;

using System.ComponentModel;
using System.Xml.Serialization;

namespace OBDETO.Data
{
    [Serializable]
    public class EditorOverride
    {
        /// <summary>
        /// These names are passed as PropertyName in EditValueChanged, one for each
        /// change-notifying setter.
        /// </summary>
        public const string PROP_MinVal = "MinVal";
        public const string PROP_MaxVal = "MaxVal";
        public const string PROP_DefaultVal = "DefaultVal";
        public const string PROP_Step = "Step";
        public const string PROP_Enumset = "Enumset";
        public const string PROP_Readonly = "Readonly";
        public const string PROP_Hidden = "Hidden";

        #region Fields

        /// <summary>
        /// Selects which branch Validate uses; AssignFrom(Editor) sets it through GetAtom, and it
        /// can also come from XML.
        /// </summary>
        private eAtomTypes _atom = default(eAtomTypes);
        private string _minVal;
        private string _maxVal;
        private string _defaultVal;
        private string _step;
        private string _enumset;

        private bool _readonly = false;
        private bool _hidden = false;

        /// <summary>
        /// Snapshot taken by StartEdit; non-null means an edit session is open. MemberwiseClone
        /// shares the event delegates and the _factoryDefault reference with it, but every copied
        /// value field is a string, bool or enum, so restoring from it is enough.
        /// </summary>
        private EditorOverride _beforeEdit;
        /// <summary>
        /// Built from the Editor in StartEdit; stays null until then, so ResetToDefaults and
        /// IsFactoryDefault need StartEdit to have run first.
        /// </summary>
        private EditorOverride _factoryDefault;

        #endregion

        #region .ctors

        public EditorOverride()
        {
        }

        /// <summary>
        /// A null edCfg leaves every field at its default because AssignFrom returns early.
        /// </summary>
        protected EditorOverride(Editor edCfg)
        {
            AssignFrom(edCfg);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Unlike the other properties, setting Atom raises no change event, and
        /// Equals(EditorOverride) ignores it.
        /// </summary>
        [XmlAttribute("Atom")]
        public eAtomTypes Atom
        {
            get { return _atom; }
            set { _atom = value; }
        }

        [XmlAttribute("Min")]
        public string sMinVal
        {
            get { return _minVal; }
            set
            {
                // Comparing first means assigning an identical string raises no EditValueChanged;
                // the same guard is in every setter below.
                if (_minVal != value)
                {
                    _minVal = value;
                    OnEditValueChanged(PROP_MinVal);
                }
            }
        }

        [XmlAttribute("Max")]
        public string sMaxVal
        {
            get { return _maxVal; }
            set
            {
                if (_maxVal != value)
                {
                    _maxVal = value;
                    OnEditValueChanged(PROP_MaxVal);
                }
            }
        }

        [XmlAttribute("Default")]
        public string sDefaultVal
        {
            get { return _defaultVal; }
            set
            {
                if (_defaultVal != value)
                {
                    _defaultVal = value;
                    OnEditValueChanged(PROP_DefaultVal);
                }
            }
        }

        [XmlAttribute("Step")]
        public string sStep
        {
            get { return _step; }
            set
            {
                if (_step != value)
                {
                    _step = value;
                    OnEditValueChanged(PROP_Step);
                }
            }
        }

        [XmlAttribute("EnumSet")]
        public string sEnumSet
        {
            get { return _enumset; }
            set
            {
                if (_enumset != value)
                {
                    _enumset = value;
                    OnEditValueChanged(PROP_Enumset);
                }
            }
        }

        /// <summary>
        /// DefaultValue(false) lets XmlSerializer omit the attribute when the flag is false.
        /// </summary>
        [DefaultValue(false)]
        [XmlAttribute("Hidden")]
        public bool Hidden
        {
            get { return _hidden; }
            set
            {
                if (_hidden != value)
                {
                    _hidden = value;
                    OnEditValueChanged(PROP_Hidden);
                }
            }
        }

        [DefaultValue(false)]
        [XmlAttribute("Readonly")]
        public bool Readonly
        {
            get { return _readonly; }
            set
            {
                if (_readonly != value)
                {
                    _readonly = value;
                    OnEditValueChanged(PROP_Readonly);
                }
            }
        }

        /// <summary>
        /// True when nothing is overridden: every string empty by Helper.IsEmpty and both flags
        /// false.
        /// </summary>
        protected virtual bool IsEmpty
        {
            get
            {
                return Helper.IsEmpty(sMinVal)
                && Helper.IsEmpty(sMaxVal)
                && Helper.IsEmpty(sStep)
                && Helper.IsEmpty(sDefaultVal)
                && Helper.IsEmpty(sEnumSet)
                && Hidden == false && Readonly == false
                ;
            }
        }

        #endregion

        /// <summary>
        /// The typed accessors below parse the backing string on every get, so a null or malformed
        /// string throws there. Setters format the value and go through the string setter, so
        /// change events still fire; e.g. iDefaultVal = 3 stores "3".
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public int iDefaultVal
        {
            get { return int.Parse(sDefaultVal); }
            set { sDefaultVal = value.ToString(); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool bDefaultVal
        {
            get { return bool.Parse(sDefaultVal); }
            set { sDefaultVal = value.ToString(); }
        }
        /// <summary>
        /// Goes through ParseDecimal and DecimalToString, so the stored text is culture-invariant.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public decimal dDefaultVal
        {
            get { return ParseDecimal(sDefaultVal); }
            set { sDefaultVal = DecimalToString(value); }
        }
        /// <summary>
        /// TimeSpan.ToString writes the constant format, e.g. 1h30m becomes "01:30:00", which
        /// TimeSpan.Parse reads back.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public TimeSpan tsDefaultVal
        {
            get { return TimeSpan.Parse(sDefaultVal); }
            set { sDefaultVal = value.ToString(); }
        }
        /// <summary>
        /// An empty string reads as null, and assigning null stores a null string.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public DateTime? dtDefaultVal
        {
            get { return ParseDateTime(sDefaultVal); }
            set { sDefaultVal = DateTimeToString(value); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public decimal dMinVal
        {
            get { return ParseDecimal(sMinVal); }
            set { sMinVal = DecimalToString(value); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public TimeSpan tsMinVal
        {
            get { return TimeSpan.Parse(sMinVal); }
            set { sMinVal = value.ToString(); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public DateTime? dtMinVal
        {
            get { return ParseDateTime(sMinVal); }
            set { sMinVal = DateTimeToString(value); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public decimal dMaxVal
        {
            get { return ParseDecimal(sMaxVal); }
            set { sMaxVal = DecimalToString(value); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public TimeSpan tsMaxVal
        {
            get { return TimeSpan.Parse(sMaxVal); }
            set { sMaxVal = value.ToString(); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public DateTime? dtMaxVal
        {
            get { return ParseDateTime(sMaxVal); }
            set { sMaxVal = DateTimeToString(value); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public decimal dStep
        {
            get { return ParseDecimal(sStep); }
            set { sStep = DecimalToString(value); }
        }

        [XmlIgnore]
        public bool Editing
        {
            get { return _beforeEdit != null; }
        }
        /// <summary>
        /// Compares with the snapshot by Equals(EditorOverride), so a change made and then undone
        /// during editing is not reported.
        /// </summary>
        [XmlIgnore]
        public bool IsChanged
        {
            get { return _beforeEdit != null && !Equals(_beforeEdit); }
        }
        /// <summary>
        /// False before StartEdit, because _factoryDefault is still null.
        /// </summary>
        public bool IsFactoryDefault
        {
            get { return _factoryDefault != null && Equals(_factoryDefault); }
        }

        #region Factory function

        /// <summary>
        /// The first non-null editor kind wins, in the same order AssignFrom, ConvertToEditor and
        /// Equals(Editor) use, so they agree on a configuration with several kinds set. Check maps
        /// to Check, not Boolean.
        /// </summary>
        private static eAtomTypes GetAtom(Editor edCfg)
        {
            if (edCfg.CheckEditor != null)
                return eAtomTypes.Check;
            else if (edCfg.ComboboxEditor != null)
                return eAtomTypes.Enum;
            else if (edCfg.NumericEditor != null)
                return eAtomTypes.Number;
            else if (edCfg.TextEditor != null)
                return eAtomTypes.String;
            else if (edCfg.TimeSpanEditor != null)
                return eAtomTypes.TimeSpan;
            else if (edCfg.DateTimeEditor != null)
                return eAtomTypes.DateTime;
            else
                throw new Exception("Unsupported editor type");
        }

        #endregion

        #region Methods

        public void StartEdit(Editor edCfg)
        {
            // Discards any unsaved edits of an already open session, so the new snapshot starts
            // from committed values.
            CancelChanges();
            // Only the factory default is loaded from edCfg; this object's current override values
            // stay as they are.
            _factoryDefault = new EditorOverride(edCfg);
            // Cloned after _factoryDefault is set, so the snapshot shares that reference.
            _beforeEdit = (EditorOverride)MemberwiseClone();
        }

        /// <summary>
        /// Writes fields directly, bypassing the setters, so no EditValueChanged fires and validity
        /// is not recomputed. A null argument throws NullReferenceException.
        /// </summary>
        internal void AssignFrom(EditorOverride o)
        {
            _atom = o._atom;
            _minVal = o.sMinVal;
            _maxVal = o.sMaxVal;
            _defaultVal = o.sDefaultVal;

            _step = o.sStep;

            _enumset = o.sEnumSet;

            _hidden = o.Hidden;
            _readonly = o.Readonly;
        }

        public void CancelChanges()
        {
            // Does nothing outside an edit session. Restoring must come before clearing
            // _beforeEdit, which it reads.
            if (Editing)
            {
                AssignFrom(_beforeEdit);
                _beforeEdit = null;
            }
        }

        /// <summary>
        /// Keeps the current values and just ends the session, so IsChanged and Editing become
        /// false.
        /// </summary>
        public void AcceptChanges()
        {
            _beforeEdit = null;
        }

        /// <summary>
        /// Values go through the typed setters, which raise events only during a session. Fields
        /// the editor kind does not use are left unchanged rather than cleared. Example: for a text
        /// editor with MaxLen 50, dMaxVal stores "50".
        /// </summary>
        protected void AssignFrom(Editor edCfg)
        {
            if (edCfg == null)
                return;

            _atom = GetAtom(edCfg);

            if (edCfg.CheckEditor != null)
            {
                bDefaultVal = edCfg.CheckEditor.DefaultVal;
            }
            else if (edCfg.ComboboxEditor != null)
            {
                var x = edCfg.ComboboxEditor.DefaultVal;
                // The default is written only when one exists, and the enum set only when Items is
                // not null, so the previous values otherwise remain.
                if (x.HasValue)
                    iDefaultVal = edCfg.ComboboxEditor.DefaultVal.Value;
                if (edCfg.ComboboxEditor.Items != null)
                    SetEnumset(edCfg.ComboboxEditor.Items.Select(o => o.Value).ToArray());
            }
            else if (edCfg.NumericEditor != null)
            {
                dMinVal = edCfg.NumericEditor.GetMinVal();
                dMaxVal = edCfg.NumericEditor.GetMaxVal();
                dStep = edCfg.NumericEditor.Step;
                dDefaultVal = edCfg.NumericEditor.DefaultVal;
            }
            else if (edCfg.TextEditor != null)
            {
                dMinVal = edCfg.TextEditor.MinLen;
                dMaxVal = edCfg.TextEditor.MaxLen;
                sDefaultVal = edCfg.TextEditor.DefaultVal;
            }
            else if (edCfg.TimeSpanEditor != null)
            {
                tsMinVal = edCfg.TimeSpanEditor.MinVal;
                tsMaxVal = edCfg.TimeSpanEditor.MaxVal;
                tsDefaultVal = edCfg.TimeSpanEditor.DefaultVal;
            }
            else if (edCfg.DateTimeEditor != null)
            {
                dtMinVal = edCfg.DateTimeEditor.MinVal;
                dtMaxVal = edCfg.DateTimeEditor.MaxVal;
                dtDefaultVal = edCfg.DateTimeEditor.DefaultVal;
            }
            else
                throw new Exception("Unsupported editor type");
        }

        public Editor ConvertToEditor(Editor baseEd)
        {
            // A null base gives null. Otherwise the result has the same editor kind as the base.
            if (baseEd == null)
                return null;
            
            // Parts the override cannot change (EnumId, Enum, HardCodedScale, Mask, Format) are
            // taken from baseEd.
            var ed = new Editor();

            if (baseEd.CheckEditor != null)
            {
                ed.CheckEditor = new CheckEdit { DefaultVal = bDefaultVal };
            }
            else if (baseEd.ComboboxEditor != null)
            {
                // A missing enum set produces an empty Items list.
                var enumset = GetEnumset() ?? new int[0];

                ed.ComboboxEditor = new ComboEdit
                {
                    EnumId = baseEd.ComboboxEditor.EnumId,
                    Enum = baseEd.ComboboxEditor.Enum,
                    Items = new List<ComboEditItem>(enumset.Length)
                };

                // Positions follow the enum set order from 0, and only an item equal to a
                // non-empty default is marked. E.g. "4/7/9" with default "7" gives positions 0, 1,
                // 2, with 7 as default.
                int pos = 0;
                foreach (var val in enumset)
                {
                    var en = ed.ComboboxEditor.Enum.GetValue(val, throwEcxp: false, combobox: null);
                    var x = new ComboEditItem
                    {
                        EnumValId = en.Id,
                        EnumValue = en,
                        Position = pos++,
                        IsDefault = (!Helper.IsEmpty(sDefaultVal) && val == iDefaultVal)
                    };
                    ed.ComboboxEditor.Items.Add(x);
                }
            }
            else if (baseEd.NumericEditor != null)
            {
                ed.NumericEditor = new NumericEdit
                {
                    MinVal = dMinVal,
                    MaxVal = dMaxVal,
                    DefaultVal = dDefaultVal,
                    Step = dStep,
                    HardCodedScale = baseEd.NumericEditor.HardCodedScale,
                };
            }
            else if (baseEd.TextEditor != null)
            {
                // An empty min or max falls back to the base length. The (int) cast truncates
                // toward zero, so "12.7" gives 12.
                ed.TextEditor = new TextEdit
                {
                    DefaultVal = sDefaultVal,
                    MinLen = Helper.IsEmpty(sMinVal) ? baseEd.TextEditor.MinLen : (int)dMinVal,
                    MaxLen = Helper.IsEmpty(sMaxVal) ? baseEd.TextEditor.MaxLen : (int)dMaxVal,
                    Mask = baseEd.TextEditor.Mask,
                };
            }
            else if (baseEd.TimeSpanEditor != null)
            {
                // Cloning keeps the base's other TimeSpan settings, and only the three values are
                // overwritten.
                ed.TimeSpanEditor = baseEd.TimeSpanEditor.Clone();

                ed.TimeSpanEditor.MinVal = tsMinVal;
                ed.TimeSpanEditor.MaxVal = tsMaxVal;
                ed.TimeSpanEditor.DefaultVal = tsDefaultVal;
            }
            else if (baseEd.DateTimeEditor != null)
            {
                ed.DateTimeEditor = new DateTimeEdit
                {
                    MinVal = dtMinVal,
                    MaxVal = dtMaxVal,
                    DefaultVal = dtDefaultVal,
                    Format = baseEd.DateTimeEditor.Format
                };
            }
            else
                throw new Exception("Unsupported editor type");
            return ed;
        }

        /// <summary>
        /// Compares only the fields relevant to the editor kind, and a null config gives false.
        /// Typed getters can throw for an empty string in the Check, Number, Text and TimeSpan
        /// branches.
        /// </summary>
        internal bool Equals(Editor edCfg)
        {
            if (edCfg != null)
            {
                if (edCfg.CheckEditor != null)
                {
                    if (bDefaultVal == edCfg.CheckEditor.DefaultVal)
                        return true;
                }
                else if (edCfg.ComboboxEditor != null)
                {
                    // The defaults match when both are absent, or both are present and equal.
                    if (
                        (Helper.IsEmpty(sDefaultVal) && edCfg.ComboboxEditor.DefaultVal == null)
                        || (edCfg.ComboboxEditor.DefaultVal.HasValue && !Helper.IsEmpty(sDefaultVal) && iDefaultVal == edCfg.ComboboxEditor.DefaultVal.Value)
                    )
                    {
                        if (Helper.IsEmpty(sEnumSet) && (edCfg.ComboboxEditor.Items == null || edCfg.ComboboxEditor.Items.Count == 0))
                            return true;
                        else
                        {
                            // Items are compared in Position order, so the order matters: "1/2"
                            // does not match items ordered 2, 1.
                            var items = edCfg.ComboboxEditor.Items == null
                                ? new int[0]
                                : edCfg.ComboboxEditor.Items.OrderBy(o => o.Position).Select(o => o.Value).ToArray();
                            var set = GetEnumset();
                            if (set != null && items.SequenceEqual(set))
                                return true;
                        }
                    }
                }
                else if (edCfg.NumericEditor != null)
                {
                    if (dMinVal == (decimal)edCfg.NumericEditor.GetMinVal()
                        && dMaxVal == (decimal)edCfg.NumericEditor.GetMaxVal()
                        && dStep == (decimal)edCfg.NumericEditor.Step
                        && dDefaultVal == (decimal)edCfg.NumericEditor.DefaultVal)
                        return true;
                }
                else if (edCfg.TextEditor != null)
                {
                    if (dMinVal == (decimal)edCfg.TextEditor.MinLen && dMaxVal == (decimal)edCfg.TextEditor.MaxLen && sDefaultVal == edCfg.TextEditor.DefaultVal)
                        return true;
                }
                else if (edCfg.TimeSpanEditor != null)
                {
                    if (tsMinVal == edCfg.TimeSpanEditor.MinVal && tsMaxVal == edCfg.TimeSpanEditor.MaxVal && tsDefaultVal == edCfg.TimeSpanEditor.DefaultVal)
                        return true;
                }
                else if (edCfg.DateTimeEditor != null)
                {
                    var d1 = dtMinVal;
                    var d2 = edCfg.DateTimeEditor.MinVal;
                    // The nullable pairs match when both are null or both hold the same value;
                    // each later pair is checked only if the earlier one matched.
                    if ((d1 == null && d2 == null) || (d1 != null && d2 != null && d1.Value == d2.Value))
                    {
                        d1 = dtMaxVal;
                        d2 = edCfg.DateTimeEditor.MaxVal;
                        if ((d1 == null && d2 == null) || (d1 != null && d2 != null && d1.Value == d2.Value))
                        {
                            d1 = dtDefaultVal;
                            d2 = edCfg.DateTimeEditor.DefaultVal;
                            if ((d1 == null && d2 == null) || (d1 != null && d2 != null && d1.Value == d2.Value))
                                return true;
                        }
                    }
                }
                else
                    throw new Exception("Unsupported editor type");
            }
            return false;
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals. It compares raw strings, so "1.0"
        /// and "1" differ even though they are numerically equal.
        /// </summary>
        public bool Equals(EditorOverride o)
        {
            if (object.ReferenceEquals(this, o))
                return true;
            return o != null
                && sMinVal == o.sMinVal
                && sMaxVal == o.sMaxVal
                && sDefaultVal == o.sDefaultVal
                && sStep == o.sStep
                && sEnumSet == o.sEnumSet
                && Hidden == o.Hidden
                && Readonly == o.Readonly
                ;
        }
        #endregion

        private static decimal ParseDecimal(string value)
        {
            // Accepts input such as " -1,234.5 " or "1e3" in invariant culture. A null or empty
            // string throws.
            return Decimal.Parse(value, NumberStyles.AllowLeadingWhite
                | NumberStyles.AllowTrailingWhite
                | NumberStyles.AllowLeadingSign
                | NumberStyles.AllowDecimalPoint
                | NumberStyles.AllowThousands
                | NumberStyles.AllowExponent
                , CultureInfo.InvariantCulture);
        }

        private static string DecimalToString(decimal value)
        {
            // Whole values drop the fraction, e.g. 5.00m becomes "5" while 2.5m stays "2.5". A
            // whole value outside the int range makes the (int) cast throw OverflowException.
            var x = Math.Round(value);
            if (value - x == 0)
                return ((int)value).ToString();
            else
                return value.ToString(CultureInfo.InvariantCulture);
        }

        private static DateTime? ParseDateTime(string value)
        {
            // Text without a zone is taken as UTC, and the result has Kind Utc.
            if (Helper.IsEmpty(value))
                return null;
            else
                return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        private static string DateTimeToString(DateTime? value)
        {
            if (value == null)
                return null;
            else
                return value.Value.ToString(CultureInfo.InvariantCulture);
        }

        #region Enumset

        public int[] GetEnumset()
        {
            if (Helper.IsEmpty(sEnumSet))
                return null;
            else
            {
                // Empty segments are dropped, so "3//5/" gives [3, 5]. Every kept segment either
                // fills the next slot or throws, so the array is always full.
                var itms = sEnumSet.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var r = new int[itms.Length];
                int p = 0;
                foreach (var itm in itms)
                {
                    int val = 0;
                    if (int.TryParse(itm, out val))
                    {
                        r[p] = val;
                        p++;
                    }
                    else
                        throw new Exception(Helper.Fill("Unknown enumset item {0} (Enumset=[{1}])", itm, sEnumSet));
                }
                return r;
            }
        }

        public void SetEnumset(int[] vals)
        {
            // Joins with '/', e.g. [3, 5] becomes "3/5". It goes through the setter, so it raises
            // a change event during editing.
            if (Helper.IsEmpty(vals))
                sEnumSet = null;
            else
                sEnumSet = Helper.Join(vals.Select(o => o.ToString()).ToArray(), "/");
        }

        #endregion

        public void ResetToDefaults()
        {
            // Copies directly without change events, and throws if StartEdit has never run.
            AssignFrom(_factoryDefault);
        }

        #region Events

        public class EditValueChangedEventArgs : EventArgs
        {
            public EditValueChangedEventArgs(string propName)
            {
                PropertyName = propName;
            }
            public string PropertyName { get; private set; }
        }

        public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
        public event EditValueChangedEventHandler EditValueChanged;

        protected void RaiseEditValueChanged(string propName)
        {
            // Fires only inside an edit session; the _beforeEdit check and Editing test the same
            // condition.
            if (EditValueChanged != null
                && _beforeEdit != null
                && Editing)
            {
                EditValueChanged(this, new EditValueChangedEventArgs(propName));
            }
        }

        protected void OnEditValueChanged(string propName)
        {
            RaiseEditValueChanged(propName);
        }

        public event EventHandler IsValidChanged;

        /// <summary>
        /// These flags and IsValid stay false until Validate first runs.
        /// </summary>
        [XmlIgnore]
        public bool IsMaxValValid { get; private set; }
        [XmlIgnore]
        public bool IsDefaultValValid { get; private set; }
        [XmlIgnore]
        public bool IsEnumsetValid { get; private set; }

        protected bool _isValid;
        [XmlIgnore]
        public bool IsValid
        {
            get { return _isValid; }
        }

        /// <summary>
        /// Resets the flags to true before the atom-specific checks. _isValid is updated even when
        /// raiseEvent is false, so a later call does not report the same flip again. Because
        /// _isValid starts false, the first valid result raises IsValidChanged.
        /// </summary>
        public virtual bool Validate(bool raiseEvent = true)
        {
            IsMaxValValid = IsDefaultValValid = IsEnumsetValid = true;
            switch (Atom)
            {
                case eAtomTypes.Enum:
                    var set = GetEnumset();
                    // Both the set and the default are required; e.g. set "1/2" with default "3"
                    // makes the default invalid.
                    IsEnumsetValid = !Helper.IsEmpty(set);

                    if (Helper.IsEmpty(sDefaultVal))
                        IsDefaultValValid = false;
                    else
                        IsDefaultValValid = !Helper.IsEmpty(set) && set.Contains(iDefaultVal);
                    break;
                case eAtomTypes.DateTime:
                    {
                        var minVal = dtMinVal;
                        var maxVal = dtMaxVal;

                        var defaultVal = dtDefaultVal;
                        // A missing min or max means no bound on that side, but a missing default
                        // is invalid.
                        if (defaultVal == null)
                            IsDefaultValValid = false;
                        else if (minVal != null && defaultVal.Value < minVal.Value)
                            IsDefaultValValid = false;
                        else if (maxVal != null && defaultVal.Value > maxVal.Value)
                            IsDefaultValValid = false;

                        if (maxVal != null && minVal != null && maxVal.Value < minVal.Value)
                            IsMaxValValid = false;
                    }
                    break;
                case eAtomTypes.Number:
                case eAtomTypes.Boolean:
                    {
                        // Number and Boolean use the decimal accessors, which throw if min, max or
                        // default is empty. Example: min 0, max 10, default 12 makes only the
                        // default invalid.
                        var minVal = dMinVal;
                        var maxVal = dMaxVal;
                        var defaultVal = dDefaultVal;

                        if (maxVal < minVal)
                            IsMaxValValid = false;
                        if (defaultVal > maxVal || defaultVal < minVal)
                            IsDefaultValValid = false;
                    }
                    break;
                case eAtomTypes.TimeSpan:
                    {
                        var minVal = tsMinVal;
                        var maxVal = tsMaxVal;
                        var defaultVal = tsDefaultVal;

                        if (maxVal < minVal)
                            IsMaxValValid = false;
                        if (defaultVal > maxVal || defaultVal < minVal)
                            IsDefaultValValid = false;
                    }
                    break;
                // Check and String atoms have no range rules and always pass.
                case eAtomTypes.Check:
                case eAtomTypes.String:
                    break;
                default:
                    throw new Exception(Helper.Fill("Validation for atom={0} not supported", _atom));
            }
            // All three checks must pass for the object to be valid.
            var valid = IsMaxValValid & IsDefaultValValid & IsEnumsetValid;

            if (_isValid != valid)
            {
                _isValid = valid;
                if (IsValidChanged != null && raiseEvent)
                    IsValidChanged(this, EventArgs.Empty);
            }
            return _isValid;
        }

        #endregion
    }

}

/*
 * A DevExpress time editor variant that holds a TimeSpan instead of a DateTime. TimeSpanEdit turns
 * every assigned value into a TimeSpan, and builds its mask manager from
 * CustomTimeEditMaskProperties carrying the repository item's MinValue and MaxValue. That manager,
 * CustomDateTimeMaskManager, swaps in CustomDateTimeMaskFormatInfo so one day, hour or minute mask
 * element receives the limits, and turns TimeSpan or text input into a DateTime for its
 * DateTime-based base.
 */
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    using System;
    using CYDENOR.Common;
    using OBDETO.UI.UIS;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.Utils;

    public class TimeSpanEdit : TimeEdit
    {
        static TimeSpanEdit()
        {
            // A static constructor runs once before the type is first used, so the registration
            // happens before any TimeSpanEdit exists.
            RepositoryItemTimeSpanEdit.RegisterTimeSpanEdit();
        }

        public TimeSpanEdit()
        {
            // The current and the previous value both start as a zero TimeSpan, so a new editor
            // begins with a zero duration.
            fOldEditValue = fEditValue = new TimeSpan(0);
        }

        public override string EditorTypeName
        {
            get { return "TimeSpanEdit"; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeSpanEdit Properties
        {
            get { return base.Properties as RepositoryItemTimeSpanEdit; }
        }

        public override object EditValue
        {
            get
            {
                // In DisplayText export mode the getter returns the text from GetDisplayText
                // instead of the stored TimeSpan, so callers may receive a string.
                if (this.Properties.ExportMode == ExportMode.DisplayText)
                    return this.Properties.GetDisplayText(null, base.EditValue);
                return base.EditValue;
            }
            set
            {
                // Every input ends as a TimeSpan: DateTime and string are converted, TimeSpan
                // passes through, and anything else, including null, becomes a zero TimeSpan.
                if (value is DateTime)
                {
                    var dt = (DateTime)value;
                    base.EditValue = TimeSpanHelper.FromDateTime(dt);
                    return;
                }
                if (value is TimeSpan)
                {
                    base.EditValue = value;
                    return;
                }
                if (value is string)
                {
                    base.EditValue = TimeSpanHelper.Parse((string)value);
                    return;
                }
                base.EditValue = new TimeSpan(0, 0, 0);
            }
        }

        protected override MaskManager CreateMaskManager(MaskProperties mask)
        {
            var p = new CustomTimeEditMaskProperties(this.Properties.MinValue, this.Properties.MaxValue);
            // Assign copies the incoming mask settings first; EditMask is set afterwards so the
            // copy cannot overwrite the converted mask.
            p.Assign(mask);
            p.EditMask = this.Properties.GetFormatMaskAccessFunction(mask.EditMask, mask.Culture);
            return p.CreatePatchedMaskManager();
        }
    }

    /// <summary>
    /// Пользовательское DevExpress-редактирование времени
    /// </summary>
    public class CustomTimeEditMaskProperties : DevExpress.XtraEditors.Mask.TimeEditMaskProperties
    {
        public CustomTimeEditMaskProperties(TimeSpan minValue, TimeSpan maxValue)
        {
            this.MinValue = minValue;
            this.MaxValue = maxValue;
        }

        //! Минимально возможное значение
        public TimeSpan MinValue { get; private set; }
        //! Максимально возможное значение
        public TimeSpan MaxValue { get; private set; }

        public virtual MaskManager CreatePatchedMaskManager()
        {
            CultureInfo culture = base.Culture; 
            // A null culture falls back to the current culture and a null mask to an empty string,
            // so the manager never gets null for either; false passes isOperatorMask.
            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }
            string str = this.EditMask; 
            if (str == null)
            {
                str = string.Empty;
            }
            return new CustomDateTimeMaskManager(str, false, culture, MinValue, MaxValue);
        }
    }

    public class CustomDateTimeMaskManager : DevExpress.XtraEditors.Mask.DateTimeMaskManager
    {
        public CustomDateTimeMaskManager(string mask, bool isOperatorMask, CultureInfo culture, TimeSpan minValue, TimeSpan maxValue):
            base(mask, isOperatorMask, culture)
        {
            // The base constructor has already built a format info from the mask; it is replaced
            // here so the mask elements carry the minimum and maximum limits.
            this.fFormatInfo = new CustomDateTimeMaskFormatInfo(mask, this.fInitialDateTimeFormatInfo, minValue, maxValue);
        }

        public override void SetInitialEditText(string initialEditText)
        {
            this.KillCurrentElementEditor();
            // Empty text, or text whose conversion throws, leaves the value at DateTime.MinValue,
            // so the manager starts from that instead of raising an error.
            DateTime? val = new DateTime?(DateTime.MinValue);
            if (!string.IsNullOrEmpty(initialEditText))
            {
                try
                {
                    val = TimeSpanHelper.ToDateTime(initialEditText);
                }
                catch (Exception)
                {
                }
            }
            this.SetInitialEditValue((object)val);
        }

        public override void SetInitialEditValue(object initialEditValue)
        {
            // A boxed DateTime? with a value arrives here as a DateTime; a TimeSpan is converted
            // first, and any other value, including null, is ignored.
            if (initialEditValue is DateTime)
            {
                base.SetInitialEditValue((DateTime)initialEditValue);
                return;
            }
            if (initialEditValue is TimeSpan)
            {
                DateTime val = TimeSpanHelper.ToDateTime((TimeSpan)initialEditValue);
                base.SetInitialEditValue(val);
            }
        }
    }

    public class CustomDateTimeMaskFormatInfo : DateTimeMaskFormatInfo
    {
        public CustomDateTimeMaskFormatInfo(string mask, DateTimeFormatInfo dateTimeFormatInfo, TimeSpan minValue, TimeSpan maxValue)
            : base(mask, dateTimeFormatInfo)
        {
            // Only the first day, 24- or 12-hour, or minute element is replaced: non-matching
            // elements hit continue, and break ends the loop after one swap, so with an hour
            // element before a minute element, the minute element keeps the base's version.
            for (int i = 0; i < this.Count; i++)
            {
                object item = this.innerList[i];
                if (item is DateTimeMaskFormatElement_d)
                    this.innerList[i] = new DateTimeMaskFormatElement_Dxxx("H", dateTimeFormatInfo, minValue,maxValue);
                else if ((item is DateTimeMaskFormatElement_H24) || (item is DateTimeMaskFormatElement_h12))
                    this.innerList[i] = new DateTimeMaskFormatElement_Hxxx("H", dateTimeFormatInfo, minValue, maxValue);
                else if (item is DateTimeMaskFormatElement_Min)
                    this.innerList[i] = new DateTimeMaskFormatElement_Minxxx("m", dateTimeFormatInfo, minValue, maxValue);
                else
                    continue;
                break;
            }
        }
    }

}

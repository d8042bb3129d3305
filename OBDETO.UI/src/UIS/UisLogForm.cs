/*
 * Holds XML-serializable settings for one log window: its type, date filter, selector filter,
 * visible bands and grouping.
 */
using System;
using OBDETO.Data;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.UI.UIS
{
    [Serializable]
    public class UisLogForm
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer.
        /// </summary>
        public UisLogForm()
        { }

        /// <summary>
        /// Windows created in code scroll to the newest line by default.
        /// </summary>
        public UisLogForm(eWellknownObjects logType)
        {
            this.LogType = logType;
            this.ScrollToLastLine = true;
        }

        /// <summary>
        /// Written as an XML attribute, not as a child element.
        /// </summary>
        [XmlAttribute]
        public eWellknownObjects LogType { get; set; }

        public UisForm Wnd { get; set; }
        public bool ScrollToLastLine { get; set; }

        public eDateRange? DateRange { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public UisCMsSelectorForm RecloserFilter { get; set; }

        public string[] VisibleBands { get; set; }
        public bool GroupByFault { get; set; }
    }
}

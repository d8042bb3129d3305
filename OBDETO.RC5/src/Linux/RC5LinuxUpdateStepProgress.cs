/*
 * Records one progress event of a Linux update step as an XML element, and reads back a log file
 * that holds many such records one after another. The internal constructor takes a snapshot of a
 * step's type, state and attempt count, together with the current local time. The XML attributes
 * and the ShouldSerialize methods leave out default or irrelevant values. LoadLog splits the file
 * text on the closing root tag, puts the tag back on each chunk and deserializes each chunk alone,
 * so every record in the file must end with that tag.
 */
namespace OBDETO.RC5.Linux
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using CYDENOR.Common;
    using Data;

    [Serializable]
    [XmlRoot(RC5LinuxUpdateStepProgress.ROOT_TAG)]
    public class RC5LinuxUpdateStepProgress
    {
        private const string ROOT_TAG = "RC5UpdProgress";
        /// <summary>
        /// Evaluates to "&lt;/RC5UpdProgress&gt;" and serves as the record separator in LoadLog.
        /// </summary>
        private static readonly string END_TAG = string.Format("</{0}>", ROOT_TAG);
        
        #region serializeble props.
        
        [XmlAttribute("Time")]
        public DateTime Time { get; set; }
        [XmlAttribute("Step")]
        public eRC5LinuxUpdateStep Step { get; set; }
        [XmlAttribute("State")]
        public eCMTaskState State { get; set; }
        [XmlAttribute("Percent"), DefaultValue(typeof(int), "0")]
        public int Percent { get; set; }
        [XmlAttribute("TotalPercent"), DefaultValue(typeof(int), "0")]
        public int TotalPercent { get; set; }
        /// <summary>
        /// The serializer leaves out an Attempt of 1, and when the attribute is absent on reading,
        /// the value of 1 set by the parameterless constructor stays in place.
        /// </summary>
        [XmlAttribute("Attempt"), DefaultValue(1)]
        public int Attempt { get; set; }
        [XmlAttribute("Final"), DefaultValue(false)]
        public bool Final { get; set; }
        [XmlElement("Message")]
        public string Message { get; set; }
        [XmlElement("Error")]
        public string Error { get; set; }

        [XmlElement("InitialParams")]
        public InitialParameters InitialParams { get; set; }

        #endregion

        #region ShouldSerializeXXX

        /// <summary>
        /// An empty message (a command with no output) is still written, so that every record has
        /// the end tag LoadLog splits on.
        /// </summary>
        public bool ShouldSerializeMessage()
        {
            return Message != null;
        }

        public bool ShouldSerializeError()
        {
            // Error text is written only for failed steps. An error set on a record in any other
            // state stays in memory but is dropped when the record is saved.
            return State == eCMTaskState.Failed && Error.IsNotEmpty();
        }

        public bool ShouldSerializePercent()
        {
            // Zero and negative values are both left out, so on reading back either one becomes 0.
            return Percent > 0;
        }

        public bool ShouldSerializeTotalPercent()
        {
            return TotalPercent > 0;
        }
        #endregion

        public RC5LinuxUpdateStepProgress()
        {
            Attempt = 1;
        }

        /// <summary>
        /// The error is kept as its full ToString text, which includes the exception type and stack
        /// trace, not only the message.
        /// </summary>
        internal RC5LinuxUpdateStepProgress(LinuxUpdateStep step, string message, Exception error, bool isFinal)
        {
            Time = DateTime.Now;
            Step = step.Type;
            State = step.State;
            Attempt = step.Attempt;
            Message = message;
            if (error != null)
            {
                Error = error.ToString();
            }
            Final = isFinal;
        }

        [Serializable]
        public class InitialParameters
        {
            public InitialParameters()
            {
            }

            public uint DeviceId { get; set; }
            public string Host { get; set; }
            public string LinuxPackPath { get; set; }
            public string LinuxPackVersion { get; set; }
        }


        public static RC5LinuxUpdateStepProgress[] LoadLog(string path)
        {
            string src = File.ReadAllText(path, Encoding.UTF8);
            
            List<RC5LinuxUpdateStepProgress> result = new List<RC5LinuxUpdateStepProgress>();

            // RemoveEmptyEntries drops only chunks that are exactly empty. For
            // "<R>..</RC5UpdProgress>\n<R>..</RC5UpdProgress>\n" the split gives three parts, and
            // the last one, "\n", becomes empty after Trim and is skipped below.
            string[] parts = src.Split(new[] { END_TAG }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var part in parts)
            {
                string trimensted = part.Trim();
                if (trimensted.IsEmpty())
                {
                    continue;
                }

                // Split removes the separator, so the closing tag is added back here to make each
                // chunk a complete XML document.
                string text = trimensted + END_TAG;

                var one = Helper.DeserializeFromString<RC5LinuxUpdateStepProgress>(text);

                result.Add(one);
            }

            return result.ToArray();
        }

        public override string ToString()
        {
            string result = Helper.Fill("{0} {1} {2}", Time, Step, State);

            // Percent is shown only while the step is in progress; a leftover percent on a
            // finished or failed record is hidden.
            if (State == eCMTaskState.InProgress && Percent > 0)
            {
                result += Helper.Fill(", {0}%", Percent);
            }

            if (Attempt > 1)
            {
                result += Helper.Fill(", Attempt={0}", Attempt);
            }

            if (Message.IsNotEmpty())
            {
                result += Helper.Fill(", Message='{0}'", Message);
            }

            if (Error.IsNotEmpty())
            {
                result += Helper.Fill(", Error='{0}'", Error);
            }

            return result;
        }
    }
}

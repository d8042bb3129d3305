using System.Xml.Serialization;

namespace CYDENOR.Common
{
    /// <summary>What a controller does in the network (recloser, sectionalizer, load-break switch ...).
    /// Aliases carry [XmlIgnore], so XmlSerializer writes (and reads) the own names only.</summary>
    public enum eCMFunctionality
    {
        [XmlIgnore] Unknown = Undefined,
        Undefined = 0,
        Recloser = 1,
        Sectionalizer = 2,
        Disconnector = 3,
        LBS = 4,
        RecloserV2 = 5,
        SectionalizerV2 = 6,
        LBSV2 = 7,
        RR = 8,
        OF = 9,
        MI = 10,
        RI = 11,
        ENC = 12,
        CP = 13,
        SCADA = 14,
        AutoRecloser = 15,
        Relay = 16,
        RelayWithAvtApvUrov = 17,
        Lab = 18,
        LabFreq = 19,
        LabDisturb = 20,
        Distance = 21,
        OneSource = 22,
        TwoSources = 23,
        SingleSide = 24,
        RC210 = 25,
        Automation = 26,
        Any = 27,
        NOT_SUPPORTED = 99,
        [XmlIgnore] NoFunctionality = NOT_SUPPORTED,
    }
}

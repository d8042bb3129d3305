using System.Xml.Serialization;

namespace CYDENOR.Common
{
    /// <summary>What a controller does in the network (recloser, sectionalizer, load-break switch ...).
    /// The automation API's NoFunctionality (and Any, Feeder.CreateRecloser's default), OneSource and
    /// TwoSources are Undefined, Recloser and Sectionalizer (the two-sided type: RC5 Sectional, HasSide2),
    /// the types RecloserHelper.GetRCType knows. Each own name stands where Mono's Enum.GetName finds it.
    /// Aliases carry [XmlIgnore], so XmlSerializer writes (and reads) the own names only.</summary>
    public enum eCMFunctionality
    {
        [XmlIgnore] Unknown = Undefined,
        [XmlIgnore] NoFunctionality = Undefined,
        [XmlIgnore] Any = Undefined,
        Undefined = 0,
        [XmlIgnore] OneSource = Recloser,
        Recloser = 1,
        Sectionalizer = 2,
        [XmlIgnore] TwoSources = Sectionalizer,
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
        [XmlIgnore] SingleSide = Recloser,
        RC210 = 25,
        Automation = 26,
        NOT_SUPPORTED = 99,
    }
}

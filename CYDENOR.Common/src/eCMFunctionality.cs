using System.Xml.Serialization;

namespace CYDENOR.Common
{
    /// <summary>What a controller does in the network (recloser, sectionalizer, load-break switch ...).
    /// The automation API's NoFunctionality (and Any, Feeder.CreateRecloser's default), OneSource and
    /// TwoSources are Undefined, Recloser and Sectionalizer (the two-sided type: RC5 Sectional, HasSide2),
    /// the types RecloserHelper.GetRCType knows. So are the New-recloser dialog's names (006
    /// frmRecloserEditor: SCADA, AutoRecloser, Relay, ...): each model/functionality pair it offers is a
    /// case of GetRCType under them (see README). Each own name stands where Mono's Enum.GetName finds it.
    /// Aliases carry [XmlIgnore], so XmlSerializer writes (and reads) the own names only.</summary>
    public enum eCMFunctionality
    {
        [XmlIgnore] Unknown = Undefined,
        [XmlIgnore] NoFunctionality = Undefined,
        [XmlIgnore] Any = Undefined,
        Undefined = 0,
        [XmlIgnore] OneSource = Recloser,
        Recloser = 1,
        [XmlIgnore] SCADA = Sectionalizer,
        Sectionalizer = 2,
        [XmlIgnore] TwoSources = Sectionalizer,
        Disconnector = 3,
        [XmlIgnore] RelayWithAvtApvUrov = Disconnector,
        LBS = 4,
        [XmlIgnore] Relay = LBS,
        RecloserV2 = 5,
        [XmlIgnore] Lab = RecloserV2,
        SectionalizerV2 = 6,
        [XmlIgnore] LabFreq = SectionalizerV2,
        [XmlIgnore] LabDisturb = LBSV2,
        LBSV2 = 7,
        RR = 8,
        OF = 9,
        MI = 10,
        RI = 11,
        ENC = 12,
        CP = 13,
        [XmlIgnore] AutoRecloser = Recloser,
        Distance = 21,
        [XmlIgnore] SingleSide = Recloser,
        RC210 = 25,
        Automation = 26,
        NOT_SUPPORTED = 99,
    }
}

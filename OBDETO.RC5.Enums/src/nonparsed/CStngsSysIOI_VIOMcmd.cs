/*
 * Defines int codes 0 to 30 with no gaps. VIOMcmdDisable is 0 and so is the default value.
 */
namespace OBDETO.RC5.Enums.nonparsed
{
    public enum CStngsSysIOI_VIOMcmd
    {
        VIOMcmdDisable = 0,

        VIOMcmdTrip = 1,
        VIOMcmdClose = 2,
        VIOMcmdGrp1on = 3,
        VIOMcmdGrp2on = 4,
        VIOMcmdGrp3on = 5,
        VIOMcmdGrp4on = 6,
        VIOMcmdProton = 7,
        VIOMcmdEFon = 8,
        VIOMcmdSEFon = 9,
        VIOMcmdHLon = 10,
        VIOMcmdARon = 11,
        VIOMcmdABRon = 12,
        /// <summary>
        /// Values 3 to 9, 11 and 12 equal the eDP_SysIOI Inp values with like names; for example,
        /// VIOMcmdGrp1on and InpGrp1On are both 3. From here the two types part: VIOMcmdCCVon is 13
        /// where InpCCVOn is 14.
        /// </summary>
        VIOMcmdCCVon = 13,
        VIOMcmdRstFF = 14,
        VIOMcmdUVon = 15,
        VIOMcmdOVon = 16,
        VIOMcmdVoltProton = 17,
        VIOMcmdUFon = 18,
        VIOMcmdOFon = 19,
        VIOMcmdFreqProton = 20,
        VIOMcmdVUon = 21,
        VIOMcmdCUon = 22,
        VIOMcmdBFon = 23,
        VIOMcmdLSon = 24,
        VIOMcmdNVSon = 25,
        VIOMcmdNAPon = 26,
        VIOMcmdNSOCon = 27,
        VIOMcmdROCOFon = 28,
        VIOMcmdRstScadaFV = 29,
        VIOMcmdVVSon = 30,
    }
}

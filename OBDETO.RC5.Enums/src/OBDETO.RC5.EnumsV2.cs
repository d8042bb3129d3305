/*
 * Declares versioned copies of three integer enumerations so that a numeric code for a given
 * version can be mapped to the member name that version used. Each versioned type carries an
 * EnumVersion attribute that gives a base enumeration name, a dotted version and a C header path.
 * Each _LastVer type carries an EnumLastVersion attribute that points at one versioned type. Every
 * enumeration numbers its members without gaps from 0 and ends with a ...Last member equal to the
 * count of members before it. The same number can name different members in different versions, so
 * a value means something only together with the version it came from.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Variant for version 2.76.69, with 128 members before iec104MeasIndicationLast; its names and
    /// values match the 2.76.92 variant one for one. The first attribute argument is an empty
    /// string in every EnumVersion attribute here. The second is the base name shared by all seven
    /// iec104MeasIndicationTypes variants, and the fourth is the header the values are tied to.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.76.69", "mpm/include/commspnts.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum iec104MeasIndicationTypes_v2_76_69
    {
        
        /// <summary>
        /// Values 0 to 79 carry the same names in all seven iec104MeasIndicationTypes variants, so
        /// code that handles only this range gives the same result whichever variant it uses.
        /// </summary>
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        /// <summary>
        /// Values 40 to 48 carry a Fault suffix and are identical in every variant.
        /// </summary>
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        /// <summary>
        /// Values 49 to 52 are reserved names that appear unchanged in every variant; numbering
        /// continues at 53 after them.
        /// </summary>
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        /// <summary>
        /// Values 60 to 76 are identical in every variant. Values 65 to 76 form six R and X pairs,
        /// each R name at an odd value and its X partner one above it, for example iec104Fl_Rab =
        /// 65 and iec104Fl_Xab = 66.
        /// </summary>
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        /// <summary>
        /// Under these names, values 80 to 82 exist only in the 2.76.69 and 2.76.92 variants;
        /// 2.77.42 renames 81 and 82 with a P suffix, and 2.77.3 uses 80 and 81 for other members.
        /// Raw value 80 reads as iec104AppPower here, as iec104MeasIndicationLast in 2.76.7 and as
        /// iec104MaxI2LastFlt in 2.77.3.
        /// </summary>
        iec104AppPower = 80,
        
        iec104LastSagMin = 81,
        
        iec104LastSagMax = 82,
        
        /// <summary>
        /// Values 83 to 127 form nine groups of five names, each ending in 3h, 5h, 7h, 9h and THD,
        /// in the group order UaP, UbP, UcP, UaM, UbM, UcM, Ia, Ib, Ic. A member's value is 83 + 5
        /// × group index + position in the group, so iec104UbM7h is 83 + 5 × 4 + 2 = 105.
        /// </summary>
        iec104UaP3h = 83,
        
        iec104UaP5h = 84,
        
        iec104UaP7h = 85,
        
        iec104UaP9h = 86,
        
        iec104UaPTHD = 87,
        
        iec104UbP3h = 88,
        
        iec104UbP5h = 89,
        
        iec104UbP7h = 90,
        
        iec104UbP9h = 91,
        
        iec104UbPTHD = 92,
        
        iec104UcP3h = 93,
        
        iec104UcP5h = 94,
        
        iec104UcP7h = 95,
        
        iec104UcP9h = 96,
        
        iec104UcPTHD = 97,
        
        iec104UaM3h = 98,
        
        iec104UaM5h = 99,
        
        iec104UaM7h = 100,
        
        iec104UaM9h = 101,
        
        iec104UaMTHD = 102,
        
        iec104UbM3h = 103,
        
        iec104UbM5h = 104,
        
        iec104UbM7h = 105,
        
        iec104UbM9h = 106,
        
        iec104UbMTHD = 107,
        
        iec104UcM3h = 108,
        
        iec104UcM5h = 109,
        
        iec104UcM7h = 110,
        
        iec104UcM9h = 111,
        
        iec104UcMTHD = 112,
        
        iec104Ia3h = 113,
        
        iec104Ia5h = 114,
        
        iec104Ia7h = 115,
        
        iec104Ia9h = 116,
        
        iec104IaTHD = 117,
        
        iec104Ib3h = 118,
        
        iec104Ib5h = 119,
        
        iec104Ib7h = 120,
        
        iec104Ib9h = 121,
        
        iec104IbTHD = 122,
        
        iec104Ic3h = 123,
        
        iec104Ic5h = 124,
        
        iec104Ic7h = 125,
        
        iec104Ic9h = 126,
        
        iec104IcTHD = 127,
        
        /// <summary>
        /// Equals the count of members above it, 128, so the named entries of this variant are 0 to
        /// 127.
        /// </summary>
        iec104MeasIndicationLast = 128,
    }
    
    /// <summary>
    /// Smallest iec104MeasIndicationTypes variant shown, with members 0 to 79 and
    /// iec104MeasIndicationLast at 80, identical in names and values to the 2.76.85 variant. The
    /// file declares 2.76.69 before 2.76.7, so the order of declaration is not numeric version
    /// order.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.76.7", "mpm/include/commspnts.h", "TELCOMMS (2.76.7)-(12.12.2019)")]
    public enum iec104MeasIndicationTypes_v2_76_7
    {
        
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        /// <summary>
        /// iec104BattVolt, iec104Latitude and iec104Longitude, at 77 to 79, are the last members
        /// common to all seven variants.
        /// </summary>
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        /// <summary>
        /// Here 80 is the end marker. In the 2.76.69, 2.76.92 and 2.77.42 variants and in
        /// iec104MeasIndicationTypes_v2_84_1, the same value is iec104AppPower, so a value of 80
        /// taken from one of those variants falls outside this variant's range of 0 to 79.
        /// </summary>
        iec104MeasIndicationLast = 80,
    }
    
    /// <summary>
    /// Variant for version 2.76.85, with the same 81 entries and values as the 2.76.7 variant,
    /// ending at iec104MeasIndicationLast = 80.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.76.85", "mpm/include/commspnts.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
    public enum iec104MeasIndicationTypes_v2_76_85
    {
        
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        /// <summary>
        /// Same end value, 80, as 2.76.7, although the 2.76.69 variant declared above ends at 128.
        /// Member count does not rise with the version number across these variants, so a reader
        /// cannot infer the size of a variant from its version.
        /// </summary>
        iec104MeasIndicationLast = 80,
    }
    
    /// <summary>
    /// Variant for version 2.76.92, the same member for member as the 2.76.69 variant, with values
    /// 0 to 127 and iec104MeasIndicationLast at 128.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.76.92", "mpm/include/commspnts.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
    public enum iec104MeasIndicationTypes_v2_76_92
    {
        
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        /// <summary>
        /// From here to 127 the list repeats the 2.76.69 variant exactly, including the nine
        /// five-name groups starting at 83.
        /// </summary>
        iec104AppPower = 80,
        
        iec104LastSagMin = 81,
        
        iec104LastSagMax = 82,
        
        iec104UaP3h = 83,
        
        iec104UaP5h = 84,
        
        iec104UaP7h = 85,
        
        iec104UaP9h = 86,
        
        iec104UaPTHD = 87,
        
        iec104UbP3h = 88,
        
        iec104UbP5h = 89,
        
        iec104UbP7h = 90,
        
        iec104UbP9h = 91,
        
        iec104UbPTHD = 92,
        
        iec104UcP3h = 93,
        
        iec104UcP5h = 94,
        
        iec104UcP7h = 95,
        
        iec104UcP9h = 96,
        
        iec104UcPTHD = 97,
        
        iec104UaM3h = 98,
        
        iec104UaM5h = 99,
        
        iec104UaM7h = 100,
        
        iec104UaM9h = 101,
        
        iec104UaMTHD = 102,
        
        iec104UbM3h = 103,
        
        iec104UbM5h = 104,
        
        iec104UbM7h = 105,
        
        iec104UbM9h = 106,
        
        iec104UbMTHD = 107,
        
        iec104UcM3h = 108,
        
        iec104UcM5h = 109,
        
        iec104UcM7h = 110,
        
        iec104UcM9h = 111,
        
        iec104UcMTHD = 112,
        
        iec104Ia3h = 113,
        
        iec104Ia5h = 114,
        
        iec104Ia7h = 115,
        
        iec104Ia9h = 116,
        
        iec104IaTHD = 117,
        
        iec104Ib3h = 118,
        
        iec104Ib5h = 119,
        
        iec104Ib7h = 120,
        
        iec104Ib9h = 121,
        
        iec104IbTHD = 122,
        
        iec104Ic3h = 123,
        
        iec104Ic5h = 124,
        
        iec104Ic7h = 125,
        
        iec104Ic9h = 126,
        
        iec104IcTHD = 127,
        
        /// <summary>
        /// End marker 128. The 2.77.42 variant keeps 0 to 127 at these values, renaming only 81 and
        /// 82, and appends seven members before its own end marker at 135.
        /// </summary>
        iec104MeasIndicationLast = 128,
    }
    
    /// <summary>
    /// Variant for version 2.77.3. It has the common members 0 to 79, then two members at 80 and
    /// 81, where the 128-member variants have iec104AppPower and iec104LastSagMin, and
    /// iec104MeasIndicationLast at 82. Converting a value between this variant and 2.76.92
    /// therefore needs a lookup by name, not the raw number.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.77.3", "mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
    public enum iec104MeasIndicationTypes_v2_77_3
    {
        
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        /// <summary>
        /// iec104MaxI2LastFlt is 80 here but 128 in 2.77.42. iec104MaxdFdtLastFlt is 81 here and
        /// 129 in both 2.77.42 and iec104MeasIndicationTypes_v2_84_1.
        /// </summary>
        iec104MaxI2LastFlt = 80,
        
        iec104MaxdFdtLastFlt = 81,
        
        /// <summary>
        /// Equals the count of members above it, 82.
        /// </summary>
        iec104MeasIndicationLast = 82,
    }
    
    /// <summary>
    /// Variant for version 2.77.42, with 135 members before iec104MeasIndicationLast. Values 0 to
    /// 127 match the 2.76.92 variant except that 81 and 82 are named iec104LastSagMinP and
    /// iec104LastSagMaxP. Values 128 to 134 appear only in this variant and in
    /// iec104MeasIndicationTypes_v2_84_1.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.77.42", "mpm/include/commspnts.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
    public enum iec104MeasIndicationTypes_v2_77_42
    {
        
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        iec104AppPower = 80,
        
        /// <summary>
        /// These keep the values 81 and 82 and gain a P suffix; the matching M names,
        /// iec104LastSagMinM and iec104LastSagMaxM, sit at 130 and 131.
        /// </summary>
        iec104LastSagMinP = 81,
        
        iec104LastSagMaxP = 82,
        
        iec104UaP3h = 83,
        
        iec104UaP5h = 84,
        
        iec104UaP7h = 85,
        
        iec104UaP9h = 86,
        
        iec104UaPTHD = 87,
        
        iec104UbP3h = 88,
        
        iec104UbP5h = 89,
        
        iec104UbP7h = 90,
        
        iec104UbP9h = 91,
        
        iec104UbPTHD = 92,
        
        iec104UcP3h = 93,
        
        iec104UcP5h = 94,
        
        iec104UcP7h = 95,
        
        iec104UcP9h = 96,
        
        iec104UcPTHD = 97,
        
        iec104UaM3h = 98,
        
        iec104UaM5h = 99,
        
        iec104UaM7h = 100,
        
        iec104UaM9h = 101,
        
        iec104UaMTHD = 102,
        
        iec104UbM3h = 103,
        
        iec104UbM5h = 104,
        
        iec104UbM7h = 105,
        
        iec104UbM9h = 106,
        
        iec104UbMTHD = 107,
        
        iec104UcM3h = 108,
        
        iec104UcM5h = 109,
        
        iec104UcM7h = 110,
        
        iec104UcM9h = 111,
        
        iec104UcMTHD = 112,
        
        iec104Ia3h = 113,
        
        iec104Ia5h = 114,
        
        iec104Ia7h = 115,
        
        iec104Ia9h = 116,
        
        iec104IaTHD = 117,
        
        iec104Ib3h = 118,
        
        iec104Ib5h = 119,
        
        iec104Ib7h = 120,
        
        iec104Ib9h = 121,
        
        iec104IbTHD = 122,
        
        iec104Ic3h = 123,
        
        iec104Ic5h = 124,
        
        iec104Ic7h = 125,
        
        iec104Ic9h = 126,
        
        iec104IcTHD = 127,
        
        /// <summary>
        /// Values 128 and 129 reuse names that the 2.77.3 variant places at 80 and 81, so the same
        /// name maps to a different number depending on version: iec104MaxI2LastFlt is 80 in 2.77.3
        /// and 128 here.
        /// </summary>
        iec104MaxI2LastFlt = 128,
        
        iec104MaxdFdtLastFlt = 129,
        
        iec104LastSagMinM = 130,
        
        iec104LastSagMaxM = 131,
        
        /// <summary>
        /// iec104AppPowerPhA, iec104AppPowerPhB and iec104AppPowerPhC take 132 to 134, separate
        /// from iec104AppPower, which stays at 80.
        /// </summary>
        iec104AppPowerPhA = 132,
        
        iec104AppPowerPhB = 133,
        
        iec104AppPowerPhC = 134,
        
        /// <summary>
        /// End marker 135, the count of members above it; the same value ends
        /// iec104MeasIndicationTypes_v2_84_1.
        /// </summary>
        iec104MeasIndicationLast = 135,
    }
    
    /// <summary>
    /// Same 136 entries as the 2.77.42 variant except value 128, which is iec104MaxdAdT instead of
    /// iec104MaxI2LastFlt. Every other name and value, up to the end marker at 135, is unchanged.
    /// </summary>
    [EnumVersion("", "iec104MeasIndicationTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum iec104MeasIndicationTypes_v2_84_1
    {
        
        iec104Ia = 0,
        
        iec104Ib = 1,
        
        iec104Ic = 2,
        
        iec104I0 = 3,
        
        iec104I1 = 4,
        
        iec104I2 = 5,
        
        iec104U1P = 6,
        
        iec104U1M = 7,
        
        iec104U2P = 8,
        
        iec104U2M = 9,
        
        iec104FP = 10,
        
        iec104FM = 11,
        
        iec104PFa = 12,
        
        iec104PFb = 13,
        
        iec104PFc = 14,
        
        iec104PF3ph = 15,
        
        iec104UaP = 16,
        
        iec104UaM = 17,
        
        iec104UbP = 18,
        
        iec104UbM = 19,
        
        iec104UcP = 20,
        
        iec104UcM = 21,
        
        iec104UabP = 22,
        
        iec104UabM = 23,
        
        iec104UbcP = 24,
        
        iec104UbcM = 25,
        
        iec104UcaP = 26,
        
        iec104UcaM = 27,
        
        iec104Pa = 28,
        
        iec104Pb = 29,
        
        iec104Pc = 30,
        
        iec104P3ph = 31,
        
        iec104Qa = 32,
        
        iec104Qb = 33,
        
        iec104Qc = 34,
        
        iec104Q3ph = 35,
        
        iec104ResidualBattCap = 36,
        
        iec104MPMmanufacNumber = 37,
        
        iec104PSMmanufacNumber = 38,
        
        iec104DRVMmanufacNumber = 39,
        
        iec104IaFault = 40,
        
        iec104IbFault = 41,
        
        iec104IcFault = 42,
        
        iec104I0Fault = 43,
        
        iec104I1Fault = 44,
        
        iec104I2Fault = 45,
        
        iec104U1Fault = 46,
        
        iec104U2Fault = 47,
        
        iec104FreqFault = 48,
        
        iec104RsrvdMeasIndication1 = 49,
        
        iec104RsrvdMeasIndication2 = 50,
        
        iec104RsrvdMeasIndication3 = 51,
        
        iec104RsrvdMeasIndication4 = 52,
        
        iec104PhAngDiffU1 = 53,
        
        iec104PhAngDiffU0I0 = 54,
        
        iec104FltZSA = 55,
        
        iec104MaxIaLastFlt = 56,
        
        iec104MaxIbLastFlt = 57,
        
        iec104MaxIcLastFlt = 58,
        
        iec104MaxInLastFlt = 59,
        
        iec104FlXfPickup = 60,
        
        iec104FlXfTripReq = 61,
        
        iec104FlXfOpt = 62,
        
        iec104FlX0_Fault = 63,
        
        iec104FlX1_Fault = 64,
        
        iec104Fl_Rab = 65,
        
        iec104Fl_Xab = 66,
        
        iec104Fl_Rbc = 67,
        
        iec104Fl_Xbc = 68,
        
        iec104Fl_Rca = 69,
        
        iec104Fl_Xca = 70,
        
        iec104Fl_Rag = 71,
        
        iec104Fl_Xag = 72,
        
        iec104Fl_Rbg = 73,
        
        iec104Fl_Xbg = 74,
        
        iec104Fl_Rcg = 75,
        
        iec104Fl_Xcg = 76,
        
        iec104BattVolt = 77,
        
        iec104Latitude = 78,
        
        iec104Longitude = 79,
        
        iec104AppPower = 80,
        
        iec104LastSagMinP = 81,
        
        iec104LastSagMaxP = 82,
        
        iec104UaP3h = 83,
        
        iec104UaP5h = 84,
        
        iec104UaP7h = 85,
        
        iec104UaP9h = 86,
        
        iec104UaPTHD = 87,
        
        iec104UbP3h = 88,
        
        iec104UbP5h = 89,
        
        iec104UbP7h = 90,
        
        iec104UbP9h = 91,
        
        iec104UbPTHD = 92,
        
        iec104UcP3h = 93,
        
        iec104UcP5h = 94,
        
        iec104UcP7h = 95,
        
        iec104UcP9h = 96,
        
        iec104UcPTHD = 97,
        
        iec104UaM3h = 98,
        
        iec104UaM5h = 99,
        
        iec104UaM7h = 100,
        
        iec104UaM9h = 101,
        
        iec104UaMTHD = 102,
        
        iec104UbM3h = 103,
        
        iec104UbM5h = 104,
        
        iec104UbM7h = 105,
        
        iec104UbM9h = 106,
        
        iec104UbMTHD = 107,
        
        iec104UcM3h = 108,
        
        iec104UcM5h = 109,
        
        iec104UcM7h = 110,
        
        iec104UcM9h = 111,
        
        iec104UcMTHD = 112,
        
        iec104Ia3h = 113,
        
        iec104Ia5h = 114,
        
        iec104Ia7h = 115,
        
        iec104Ia9h = 116,
        
        iec104IaTHD = 117,
        
        iec104Ib3h = 118,
        
        iec104Ib5h = 119,
        
        iec104Ib7h = 120,
        
        iec104Ib9h = 121,
        
        iec104IbTHD = 122,
        
        iec104Ic3h = 123,
        
        iec104Ic5h = 124,
        
        iec104Ic7h = 125,
        
        iec104Ic9h = 126,
        
        iec104IcTHD = 127,
        
        /// <summary>
        /// The only member that differs from 2.77.42: value 128 here is iec104MaxdAdT, and
        /// iec104MaxI2LastFlt does not appear in this variant.
        /// </summary>
        iec104MaxdAdT = 128,
        
        iec104MaxdFdtLastFlt = 129,
        
        iec104LastSagMinM = 130,
        
        iec104LastSagMaxM = 131,
        
        iec104AppPowerPhA = 132,
        
        iec104AppPowerPhB = 133,
        
        iec104AppPowerPhC = 134,
        
        iec104MeasIndicationLast = 135,
    }
    
    /// <summary>
    /// Latest form of langTypes, linked by EnumLastVersion to langTypes_v2_76_0. Its six members
    /// match that type in both name and value.
    /// </summary>
    [EnumLastVersion(typeof(langTypes_v2_76_0))]
    public enum langTypes_LastVer
    {
        
        /// <summary>
        /// Language values 0 to 4 are the same here as in langTypes_v2_76_0, and 0 to 2 are the
        /// same in every langTypes variant.
        /// </summary>
        langEnglish = 0,
        
        langRussian = 1,
        
        langPolish = 2,
        
        langPortuguese = 3,
        
        langSpanish = 4,
        
        /// <summary>
        /// langTypeLast rises with each added language: 3 in 2.60.1, 4 in 2.61.0 and 5 here.
        /// Existing languages keep their values, so value 3 is langTypeLast in 2.60.1 but
        /// langPortuguese from 2.61.0 on.
        /// </summary>
        langTypeLast = 5,
    }
    
    /// <summary>
    /// Earliest langTypes variant shown, with three languages. Its fifth attribute argument is a
    /// hex string rather than the label form used by the iec104 variants.
    /// </summary>
    [EnumVersion("", "langTypes", "2.60.1", "mpm/include/rctypes.h", "32822f0b452de78bb257b22289c832f62ea32862")]
    public enum langTypes_v2_60_1
    {
        
        langEnglish = 0,
        
        langRussian = 1,
        
        langPolish = 2,
        
        langTypeLast = 3,
    }
    
    /// <summary>
    /// Adds langPortuguese at 3 and moves langTypeLast to 4; values 0 to 2 are unchanged from
    /// 2.60.1.
    /// </summary>
    [EnumVersion("", "langTypes", "2.61.0", "mpm/include/rctypes.h", "6d6c6f35e85d9b3d7823fcc257459bad56e623bd")]
    public enum langTypes_v2_61_0
    {
        
        langEnglish = 0,
        
        langRussian = 1,
        
        langPolish = 2,
        
        langPortuguese = 3,
        
        langTypeLast = 4,
    }
    
    /// <summary>
    /// Adds langSpanish at 4 and moves langTypeLast to 5; langTypes_LastVer points to this type and
    /// copies it.
    /// </summary>
    [EnumVersion("", "langTypes", "2.76.0", "mpm/include/rctypes.h", "07ff598f5a5241b769fd24f3e067be3691c4beaa")]
    public enum langTypes_v2_76_0
    {
        
        langEnglish = 0,
        
        langRussian = 1,
        
        langPolish = 2,
        
        langPortuguese = 3,
        
        langSpanish = 4,
        
        langTypeLast = 5,
    }
    
    /// <summary>
    /// Latest form of logCommsRefusalReasonTypes, linked by EnumLastVersion to
    /// logCommsRefusalReasonTypes_v2_77_3. It has 22 reasons numbered 0 to 21, with
    /// logCommsRefusalReasonTypeLast at 22 as their count.
    /// </summary>
    [EnumLastVersion(typeof(logCommsRefusalReasonTypes_v2_77_3))]
    public enum logCommsRefusalReasonTypes_LastVer
    {
        
        /// <summary>
        /// Values are written out explicitly and run without gaps from 0. A new reason keeps that
        /// form only if it takes the current value of logCommsRefusalReasonTypeLast, which then
        /// moves up by one.
        /// </summary>
        logCommsRefusalReasonLocalOn = 0,
        
        logCommsRefusalReasonRemoteOn = 1,
        
        logCommsRefusalReasonInsufficientRights = 2,
        
        logCommsRefusalReasonProtActive = 3,
        
        logCommsRefusalReasonAGTactive = 4,
        
        logCommsRefusalReasonABRnotAllowed = 5,
        
        logCommsRefusalReasonButtonDisabled = 6,
        
        logCommsRefusalReasonIOMtestMode = 7,
        
        logCommsRefusalReasonIOMdisconn = 8,
        
        logCommsRefusalReasonIOMfault = 9,
        
        logCommsRefusalReasonDRVMfault = 10,
        
        logCommsRefusalReasonPSMfault = 11,
        
        logCommsRefusalReasonBadConfirmPassword = 12,
        
        logCommsRefusalReasonHLTactive = 13,
        
        logCommsRefusalReasonVRCpowerFail = 14,
        
        logCommsRefusalReasonCommandDelay = 15,
        
        logCommsRefusalReasonIOItripInputActive = 16,
        
        logCommsRefusalReasonBlockedByCCV = 17,
        
        logCommsRefusalReasonOperModeDisable = 18,
        
        logCommsRefusalReasonCCVAllAllowedDisable = 19,
        
        logCommsRefusalReasonIOMModeEnabled = 20,
        
        logCommsRefusalReasonVOIMtripInputActive = 21,
        
        /// <summary>
        /// Equals the 22 reasons above it, so any value of 22 or more is not a named reason in this
        /// enumeration.
        /// </summary>
        logCommsRefusalReasonTypeLast = 22,
    }
}

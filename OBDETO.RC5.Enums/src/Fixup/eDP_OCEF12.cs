namespace OBDETO.RC5.Enums.Fixup
{
    /// <summary>
    /// Overcurrent/earth-fault curve settings. Each setting appears as a base name, a P variant
    /// with the same value, and an M variant, so the base name and its P alias are interchangeable
    /// and Enum.ToString on that value may return either. In the 0x280–0x2AF block, every M address
    /// is its P address plus 0x30: TD_IpP 0x288 maps to TD_IpM 0x2B8.
    /// </summary>
    public enum eDP_OCEF12
    {
        /// <summary>
        /// The P block starts at 0x280 and the M block at 0x2B0, so the P block can hold at most 48
        /// settings, 0x280–0x2AF. A new P setting at 0x2B0 or above would clash with TCCTypeM.
        /// </summary>
        TCCType = 0x280,       // Тип характеристики                              
        TCCTypeP = 0x280,
        TCCTypeM = 0x2B0,       // Тип характеристики                              
        /// <summary>
        /// The TD_ settings at 0x288–0x289 sit after the LibTCC_ range at 0x281–0x287, even though
        /// LibTCC_ is declared later. Address order and declaration order differ in this enum.
        /// </summary>
        TD_Ip = 0x288,       // Пусковой ток                                    
        TD_IpP = 0x288,
        TD_IpM = 0x2B8,       // Пусковой ток                                    
        /// <summary>
        /// The formula in the existing comment is a description only. The enum holds just the
        /// address of the setting.
        /// </summary>
        TD_Tt = 0x289,       // Тср при брос.ток IEC=ln(2)*Db/(Ip-1)            
        TD_TtP = 0x289,
        TD_TtM = 0x2B9,       // Тср при брос.ток IEC=ln(2)*Db/(Ip-1)            
        TELA_Ip = 0x28A,       // начальный ток зоны А                            
        TELA_IpP = 0x28A,
        TELA_IpM = 0x2BA,       // начальный ток зоны А                            
        TELA_Tmax = 0x28B,       // максимальное время выдержки зоны А              
        TELA_TmaxP = 0x28B,
        TELA_TmaxM = 0x2BB,       // максимальное время выдержки зоны А              
        TELA_Tmin = 0x28C,       // минимальное время выдержки зоны А               
        TELA_TminP = 0x28C,
        TELA_TminM = 0x2BC,       // минимальное время выдержки зоны А               
        TELA_NumSects = 0x28D,       // Кол-во характеристик кассет зоны А              
        TELA_NumSectsP = 0x28D,
        TELA_NumSectsM = 0x2BD,       // Кол-во характеристик кассет зоны А              
        /// <summary>
        /// TELA_SectArray is a single address, 0x28E. How many registers the array spans is not
        /// defined here, so check its length before placing a setting right after it.
        /// </summary>
        TELA_SectArray = 0x28E,       // массив характеристик кассет зоны А              
        TELA_SectArrayP = 0x28E,
        TELA_SectArrayM = 0x2BE,       // массив характеристик кассет зоны А              
        TELI_Ip = 0x28F,       // начальный ток зоны Б                            
        TELI_IpP = 0x28F,
        TELI_IpM = 0x2BF,       // начальный ток зоны Б                            
        TELI_Tmax = 0x290,       // максимальное время выдержки зоны Б              
        TELI_TmaxP = 0x290,
        TELI_TmaxM = 0x2C0,       // максимальное время выдержки зоны Б              
        TELI_Tmin = 0x291,       // минимальное время выдержки зоны Б               
        TELI_TminP = 0x291,
        TELI_TminM = 0x2C1,       // минимальное время выдержки зоны Б               
        TELI_NumSects = 0x292,       // Кол-во характеристик кассет зоны Б              
        TELI_NumSectsP = 0x292,
        TELI_NumSectsM = 0x2C2,       // Кол-во характеристик кассет зоны Б              
        /// <summary>
        /// The Obdeto TELA_ settings follow at 0x294 because 0x293 is reserved for
        /// TELI_SectArray, which is declared further down.
        /// </summary>
        ObdetoTELA_iImin = 0x294,       // минимальный ток кассеты А                       
        ObdetoTELA_iIminP = 0x294,
        ObdetoTELA_iIminM = 0x2C4,       // минимальный ток кассеты А                       
        ObdetoTELA_bCoordWithFuse = 0x295,       // координация с плавкой кассеты А                 
        ObdetoTELA_bCoordWithFuseP = 0x295,
        ObdetoTELA_bCoordWithFuseM = 0x2C5,       // координация с плавкой кассеты А                 
        ObdetoTELA_fTmax = 0x296,       // максимальное время выдержки кассеты А           
        ObdetoTELA_fTmaxP = 0x296,
        ObdetoTELA_fTmaxM = 0x2C6,       // максимальное время выдержки кассеты А           
        ObdetoTELA_fTcoord = 0x297,       // время координации кассеты А                     
        ObdetoTELA_fTcoordP = 0x297,
        ObdetoTELA_fTcoordM = 0x2C7,       // время координации кассеты А                     
        ObdetoTELA_fIcoord = 0x298,       // ток координации кассеты А                       
        ObdetoTELA_fIcoordP = 0x298,
        ObdetoTELA_fIcoordM = 0x2C8,       // ток координации кассеты А                       
        ObdetoTELA_fTmin = 0x299,       // минимальное время выдержки кассеты А            
        ObdetoTELA_fTminP = 0x299,
        ObdetoTELA_fTminM = 0x2C9,       // минимальное время выдержки кассеты А            
        ObdetoTELI_iNumSections = 0x29A,       // Количество используемых секций характеристики Б 
        ObdetoTELI_iNumSectionsP = 0x29A,
        ObdetoTELI_iNumSectionsM = 0x2CA,       // Количество используемых секций характеристики Б 
        ObdetoTELI_iI0 = 0x29B,       // I0 характеристики Б                             
        ObdetoTELI_iI0P = 0x29B,
        ObdetoTELI_iI0M = 0x2CB,       // I0 характеристики Б                             
        ObdetoTELI_iI1 = 0x29C,       // I1 характеристики Б                             
        ObdetoTELI_iI1P = 0x29C,
        ObdetoTELI_iI1M = 0x2CC,       // I1 характеристики Б                             
        ObdetoTELI_iI2 = 0x29D,       // I2 характеристики Б                             
        ObdetoTELI_iI2P = 0x29D,
        ObdetoTELI_iI2M = 0x2CD,       // I2 характеристики Б                             
        ObdetoTELI_iI3 = 0x29E,       // I3 характеристики Б                             
        ObdetoTELI_iI3P = 0x29E,
        ObdetoTELI_iI3M = 0x2CE,       // I3 характеристики Б                             
        ObdetoTELI_fT0 = 0x29F,       // T0 характеристики Б                             
        ObdetoTELI_fT0P = 0x29F,
        ObdetoTELI_fT0M = 0x2CF,       // T0 характеристики Б                             
        ObdetoTELI_fT1 = 0x2A0,       // T1 характеристики Б                             
        ObdetoTELI_fT1P = 0x2A0,
        ObdetoTELI_fT1M = 0x2D0,       // T1 характеристики Б                             
        ObdetoTELI_fT2 = 0x2A1,       // T2 характеристики Б                             
        ObdetoTELI_fT2P = 0x2A1,
        ObdetoTELI_fT2M = 0x2D1,       // T2 характеристики Б                             
        ObdetoTELI_fT3 = 0x2A2,       // T3 характеристики Б                             
        ObdetoTELI_fT3P = 0x2A2,
        ObdetoTELI_fT3M = 0x2D2,       // T3 характеристики Б                             
        ObdetoTELI_fN0 = 0x2A3,       // N0 характеристики Б                             
        ObdetoTELI_fN0P = 0x2A3,
        ObdetoTELI_fN0M = 0x2D3,       // N0 характеристики Б                             
        ObdetoTELI_fN1 = 0x2A4,       // N1 характеристики Б                             
        ObdetoTELI_fN1P = 0x2A4,
        ObdetoTELI_fN1M = 0x2D4,       // N1 характеристики Б                             
        ObdetoTELI_fN2 = 0x2A5,       // N2 характеристики Б                             
        ObdetoTELI_fN2P = 0x2A5,
        ObdetoTELI_fN2M = 0x2D5,       // N2 характеристики Б                             
        ObdetoTELI_fIp0 = 0x2A6,       // Iп0 характеристики Б                            
        ObdetoTELI_fIp0P = 0x2A6,
        ObdetoTELI_fIp0M = 0x2D6,       // Iп0 характеристики Б                            
        ObdetoTELI_fIp1 = 0x2A7,       // Iп1 характеристики Б                            
        ObdetoTELI_fIp1P = 0x2A7,
        ObdetoTELI_fIp1M = 0x2D7,       // Iп1 характеристики Б                            
        ObdetoTELI_fIp2 = 0x2A8,       // Iп2 характеристики Б                            
        ObdetoTELI_fIp2P = 0x2A8,
        ObdetoTELI_fIp2M = 0x2D8,       // Iп2 характеристики Б                            
        ObdetoTELI_fTm0 = 0x2A9,       // Tм0 характеристики Б                            
        ObdetoTELI_fTm0P = 0x2A9,
        ObdetoTELI_fTm0M = 0x2D9,       // Tм0 характеристики Б                            
        ObdetoTELI_fTm1 = 0x2AA,       // Tм1 характеристики Б                            
        ObdetoTELI_fTm1P = 0x2AA,
        ObdetoTELI_fTm1M = 0x2DA,       // Tм1 характеристики Б                            
        ObdetoTELI_fTm2 = 0x2AB,       // Tм2 характеристики Б                            
        ObdetoTELI_fTm2P = 0x2AB,
        ObdetoTELI_fTm2M = 0x2DB,       // Tм2 характеристики Б                            
        /// <summary>
        /// From here, members carry version tags. Unlike the earlier TCCType–Obdeto members, each
        /// P and M alias has its own attribute, so a lookup by either name finds the tag.
        /// </summary>
        [EnumItemVersion("2.50.0")]
        LibTCC_Ias = 0x281,       // nominal curr                                    
        [EnumItemVersion("2.50.0")]
        LibTCC_IasP = 0x281,
        [EnumItemVersion("2.50.0")]
        LibTCC_IasM = 0x2B1,       // nominal curr                                    
        [EnumItemVersion("2.50.0")]
        LibTCC_Ip = 0x282,       // Пусковой ток                                    
        [EnumItemVersion("2.50.0")]
        LibTCC_IpP = 0x282,
        [EnumItemVersion("2.50.0")]
        LibTCC_IpM = 0x2B2,       // Пусковой ток                                    
        [EnumItemVersion("2.50.0")]
        LibTCC_Tmax = 0x283,       // Максимальное время выдержки                     
        [EnumItemVersion("2.50.0")]
        LibTCC_TmaxP = 0x283,
        [EnumItemVersion("2.50.0")]
        LibTCC_TmaxM = 0x2B3,       // Максимальное время выдержки                     
        [EnumItemVersion("2.50.0")]
        LibTCC_Tmin = 0x284,       // Минимальное время выдержки                      
        [EnumItemVersion("2.50.0")]
        LibTCC_TminP = 0x284,
        [EnumItemVersion("2.50.0")]
        LibTCC_TminM = 0x2B4,       // Минимальное время выдержки                      
        [EnumItemVersion("2.50.0")]
        LibTCC_Tm = 0x285,       // множитель времени                               
        [EnumItemVersion("2.50.0")]
        LibTCC_TmP = 0x285,
        [EnumItemVersion("2.50.0")]
        LibTCC_TmM = 0x2B5,       // множитель времени                               
        [EnumItemVersion("2.50.0")]
        LibTCC_Ta = 0x286,       // адитивный множитель                             
        [EnumItemVersion("2.50.0")]
        LibTCC_TaP = 0x286,
        [EnumItemVersion("2.50.0")]
        LibTCC_TaM = 0x2B6,       // адитивный множитель                             
        [EnumItemVersion("2.50.0")]
        LibTCC_Tres = 0x287,       // Время возврата                                  
        [EnumItemVersion("2.50.0")]
        LibTCC_TresP = 0x287,
        [EnumItemVersion("2.50.0")]
        LibTCC_TresM = 0x2B7,       // Время возврата                                  
        /// <summary>
        /// TELI_SectArray fills the 0x293 slot that the earlier untagged members leave open between
        /// TELI_NumSects and the Obdeto TELA_ settings.
        /// </summary>
        [EnumItemVersion("2.50.0")]
        TELI_SectArray = 0x293,       // массив характеристик кассет зоны Б              
        [EnumItemVersion("2.50.0")]
        TELI_SectArrayP = 0x293,
        [EnumItemVersion("2.50.0")]
        TELI_SectArrayM = 0x2C3,       // массив характеристик кассет зоны Б              
        /// <summary>
        /// Mode, FltIdentType, At and OCRMode take 0x2AC–0x2AF, the last four P slots. The P block
        /// is now full up to 0x2AF.
        /// </summary>
        [EnumItemVersion("2.62.1")]
        Mode = 0x2AC,       // тип ХВТ                                         
        [EnumItemVersion("2.62.1")]
        ModeP = 0x2AC,
        [EnumItemVersion("2.62.1")]
        ModeM = 0x2DC,       // тип ХВТ                                         
        [EnumItemVersion("2.68.0")]
        At = 0x2AE,       // множитель времени - АВГ1-4                      
        [EnumItemVersion("2.68.0")]
        AtP = 0x2AE,
        [EnumItemVersion("2.68.0")]
        AtM = 0x2DE,       // множитель времени - АВГ1-4                      
        /// <summary>
        /// FltIdentType at 0x2AD is declared after At at 0x2AE. The numeric order is Mode,
        /// FltIdentType, At, OCRMode.
        /// </summary>
        [EnumItemVersion("2.68.0")]
        FltIdentType = 0x2AD,       // тип КЗ                                          
        [EnumItemVersion("2.68.0")]
        FltIdentTypeP = 0x2AD,
        [EnumItemVersion("2.68.0")]
        FltIdentTypeM = 0x2DD,       // тип КЗ                                          
        [EnumItemVersion("2.75.0")]
        OCRMode = 0x2AF,       // T блокирования ПуО                              
        [EnumItemVersion("2.75.0")]
        OCRModeP = 0x2AF,
        [EnumItemVersion("2.75.0")]
        OCRModeM = 0x2DF,       // T блокирования ПуО                              

        /// <summary>
        /// From HLBM onward a different layout applies: each M address is its P address plus 1
        /// rather than plus 0x30, for example HLBMP 0x321 and HLBMM 0x322. Do not apply the +0x30
        /// rule here.
        /// </summary>
        [EnumItemVersion("2.76.0")]
        HLBM = 0x321,
        [EnumItemVersion("2.76.0")]
        HLBMP = 0x321,
        [EnumItemVersion("2.76.0")]
        HLBMM = 0x322,
        /// <summary>
        /// The EFBM–OCBM members carry no EnumItemVersion attribute, unlike HLBM above them.
        /// Addresses 0x323–0x324 have no member.
        /// </summary>
        EFBM = 0x325,
        EFBMP = 0x325,
        EFBMM = 0x326,
        /// <summary>
        /// TD_Tres and TELI_Tres sit here in the plus-1 layout, away from the other TD_ and TELI_
        /// settings in the 0x280 block.
        /// </summary>
        TD_Tres = 0x327,
        TD_TresP = 0x327,
        TD_TresM = 0x328,
        TELI_Tres = 0x329,
        TELI_TresP = 0x329,
        TELI_TresM = 0x32A,
        OCBM = 0x32B,
        OCBMP = 0x32B,
        OCBMM = 0x32C
    }
}

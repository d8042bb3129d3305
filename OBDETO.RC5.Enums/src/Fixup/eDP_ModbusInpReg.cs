namespace OBDETO.RC5.Enums.Fixup
{
    /// <summary>
    /// Each member is a Modbus input register address. Several members share one value, so
    /// Enum.ToString and Enum.GetName on such a value may return any of the names that share it.
    /// Code that maps an address back to a name must not rely on which one comes back.
    /// </summary>
    public enum eDP_ModbusInpReg
    {
        /// <summary>
        /// Members with the Low/High or low/high suffixes are consecutive 16-bit registers that
        /// together hold one 32-bit quantity, with the low word always at the even address just
        /// below its high word. Read them as high × 65536 + low; for example, high 0x0001 and low
        /// 0x0002 give 0x00010002 = 65538.
        /// </summary>
        [EnumItemVersion("2.45.0")]  MPMserNlow = 0,//  0x00         // следит вместе со всеми настройками                
        [EnumItemVersion("2.45.0")]
        MPMserNhigh = 1,//  0x01         // следит вместе со всеми настройками                
        [EnumItemVersion("2.45.0")]
        PSMserNlow = 2,//  0x02         // следит вместе со всеми настройками                
        [EnumItemVersion("2.45.0")]
        PSMserNhigh = 3,//  0x03         // следит вместе со всеми настройками                
        [EnumItemVersion("2.45.0")]
        DRVMserNlow = 4,//  0x04         // следит вместе со всеми настройками                
        [EnumItemVersion("2.45.0")]
        DRVMserNhigh = 5,//  0x05         // следит вместе со всеми настройками                
        [EnumItemVersion("2.45.0")]
        PaLow = 6,//  0x06         // L                                                 
        [EnumItemVersion("2.45.0")]
        PaHigh = 7,//  0x07         // H                                                 
        [EnumItemVersion("2.45.0")]
        PbLow = 8,//  0x08         // L                                                 
        [EnumItemVersion("2.45.0")]
        PbHigh = 9,//  0x09         // H                                                 
        [EnumItemVersion("2.45.0")]
        PcLow = 10,//  0x0A         // L                                                 
        [EnumItemVersion("2.45.0")]
        PcHigh = 11,//  0x0B         // H                                                 
        [EnumItemVersion("2.45.0")]
        P3phLow = 12,//  0x0C         // L                                                 
        [EnumItemVersion("2.45.0")]
        P3phHigh = 13,//  0x0D         // H                                                 
        [EnumItemVersion("2.45.0")]
        QaLow = 14,//  0x0E         // L                                                 
        [EnumItemVersion("2.45.0")]
        QaHigh = 15,//  0x0F         // H                                                 
        [EnumItemVersion("2.45.0")]
        QbLow = 16,//  0x10         // L                                                 
        [EnumItemVersion("2.45.0")]
        QbHigh = 17,//  0x11         // H                                                 
        [EnumItemVersion("2.45.0")]
        QcLow = 18,//  0x12         // L                                                 
        [EnumItemVersion("2.45.0")]
        QcHigh = 19,//  0x13         // H                                                 
        [EnumItemVersion("2.45.0")]
        Q3phLow = 20,//  0x14         // L                                                 
        [EnumItemVersion("2.45.0")]
        Q3phHigh = 21,//  0x15         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc1low = 22,//  0x16         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc1high = 23,//  0x17         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc2low = 24,//  0x18         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc2high = 25,//  0x19         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc3low = 26,//  0x1A         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc3high = 27,//  0x1B         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc4low = 28,//  0x1C         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc4high = 29,//  0x1D         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc5low = 30,//  0x1E         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc5high = 31,//  0x1F         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc6low = 32,//  0x20         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc6high = 33,//  0x21         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc7low = 34,//  0x22         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc7high = 35,//  0x23         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc8low = 36,//  0x24         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc8high = 37,//  0x25         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc9low = 38,//  0x26         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc9high = 39,//  0x27         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc10low = 40,//  0x28         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc10high = 41,//  0x29         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc11low = 42,//  0x2A         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc11high = 43,//  0x2B         // H                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc12low = 44,//  0x2C         // L                                                 
        [EnumItemVersion("2.45.0")]
        FltLoc12high = 45,//  0x2D         // H                                                 
        [EnumItemVersion("2.45.0")]
        Ia = 46,//  0x2E         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Ib = 47,//  0x2F         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Ic = 48,//  0x30         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        In = 49,//  0x31         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UaP = 50,//  0x32         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UbP = 51,//  0x33         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UcP = 52,//  0x34         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UaM = 53,//  0x35         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UbM = 54,//  0x36         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UcM = 55,//  0x37         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UabP = 56,//  0x38         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UbcP = 57,//  0x39         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UcaP = 58,//  0x3A         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UabM = 59,//  0x3B         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UbcM = 60,//  0x3C         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        UcaM = 61,//  0x3D         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        I1 = 62,//  0x3E         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        I2 = 63,//  0x3F         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        U1P = 64,//  0x40         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        U2P = 65,//  0x41         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        U1M = 66,//  0x42         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        U2M = 67,//  0x43         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FP = 68,//  0x44         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FM = 69,//  0x45         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Pa = 70,//  0x46         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Pb = 71,//  0x47         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Pc = 72,//  0x48         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        P3ph = 73,//  0x49         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Qa = 74,//  0x4A         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Qb = 75,//  0x4B         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Qc = 76,//  0x4C         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Q3ph = 77,//  0x4D         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        PFa = 78,//  0x4E         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        PFb = 79,//  0x4F         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        PFc = 80,//  0x50         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        PF3ph = 81,//  0x51         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc1 = 82,//  0x52         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc2 = 83,//  0x53         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc3 = 84,//  0x54         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc4 = 85,//  0x55         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc5 = 86,//  0x56         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc6 = 87,//  0x57         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc7 = 88,//  0x58         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc8 = 89,//  0x59         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc9 = 90,//  0x5A         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc10 = 91,//  0x5B         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc11 = 92,//  0x5C         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        FltLoc12 = 93,//  0x5D         // ответ от ДП                                       
        [EnumItemVersion("2.45.0")]
        Cbt = 94,//  0x5E         // 0 - отключен; 1 - включен                         
        [EnumItemVersion("2.45.0")]
        MPMSoftVer = 98,//  0x62         // версия ПО модуля СОТИ                             
        [EnumItemVersion("2.45.0")]
        PSMSoftVer = 99,//  0x63         // версия ПО модуля протоколов связи                 
        [EnumItemVersion("2.45.0")]
        DRVMSoftVer = 100, //  0x64         // версия ПО модуля оборудования (или общая версия СРЗА)                             
        /*      =================================Все что ниже ДП неизвестно==================================*/
        [EnumItemVersion("2.45.0")]
        TypeLast = 200, //  0xC8         // последний известный тип                          
        /// <summary>
        /// TypeLast and Walow both have the value 200. Casting 200 to this enum and printing it is
        /// ambiguous between the two names, and a switch statement cannot list both as separate
        /// case labels.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        Walow = 200, //  0xC8         // L wH Активная энергия точек входа                 
        /// <summary>
        /// The energy pairs Wa–E3ph run from 200 to 215, two registers per quantity. Their per-line
        /// comments on units vary from pair to pair, so take the units from the device rather than
        /// from these comments.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        Wahigh = 201, //  0xС9         // H wH Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Wblow = 202, //  0xCA         // L wM Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Wbhigh = 203, //  0xCB         // H wM Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Wclow = 204, //  0xCC         // L wH Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Wchigh = 205, //  0xCD         // H wM Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        W3phlow = 206, //  0xCE         // L вxwM Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        W3phhigh = 207, //  0xCF         // H wH Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Ealow = 208, //  0xD0         // L wA Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Eahigh = 209, //  0xD1         // H wA Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Eblow = 210, //  0xD2         // L wM Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Ebhigh = 211, //  0xD3         // I wH Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Eclow = 212, //  0xD4         // L wA Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        Echigh = 213, //  0xD5         // H wA Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        E3phlow = 214, //  0xD6         // L вxwM Активная энергия точек входа                 
        [EnumItemVersion("2.45.0")]
        E3phhigh = 215, //  0xD7         // H wM Активная энергия точек входа                 
        /// <summary>
        /// Addresses 216–231 have no member, so the communication counter pairs start at 232.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        TxFramesLow = 232, //  0xE8         // L Кол-во переданных кадров                        
        [EnumItemVersion("2.45.0")]
        TxFramesHigh = 233, //  0xE9         // H Кол-во переданных кадров                        
        [EnumItemVersion("2.45.0")]
        RxFramesLow = 234, //  0xEA         // L Кол-во полученных кадров                        
        [EnumItemVersion("2.45.0")]
        RxFramesHigh = 235, //  0xEB         // H Кол-во полученных кадров                        
        /// <summary>
        /// The byte counters TxBytes and RxBytes are Low/High pairs like the frame counters above
        /// them, and are combined the same way.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        TxBytesLow = 236, //  0xEC         // переданных байт                                   
        [EnumItemVersion("2.45.0")]
        TxBytesHigh = 237, //  0xED         // переданных байт                                   
        [EnumItemVersion("2.45.0")]
        RxBytesLow = 238, //  0xEE         // полученных байт                                   
        [EnumItemVersion("2.45.0")]
        RxBytesHigh = 239, //  0xEF         // полученных байт                                   
        [EnumItemVersion("2.45.0")]
        IPTxDatagramsLow = 240, //  0xF0         // IP Кол-во переданных датаграмм                    
        [EnumItemVersion("2.45.0")]
        IPTxDatagramsHigh = 241, //  0xF1         // IP Кол-во переданных датаграмм                    
        [EnumItemVersion("2.45.0")]
        IPRxDatagramsLow = 242, //  0xF2         // IP Кол-во полученных датаграмм                    
        [EnumItemVersion("2.45.0")]
        IPRxDatagramsHigh = 243, //  0xF3         // IP Кол-во полученных датаграмм                    
        [EnumItemVersion("2.45.0")]
        TCPTxSegmentsLow = 244, //  0xF4         // TCP Кол-во переданных сегментов                   
        [EnumItemVersion("2.45.0")]
        TCPTxSegmentsHigh = 245, //  0xF5         // TCP Кол-во переданных сегментов                   
        [EnumItemVersion("2.45.0")]
        TCPRxSegmentsLow = 246, //  0xF6         // TCP Кол-во полученных сегментов                   
        [EnumItemVersion("2.45.0")]
        TCPRxSegmentsHigh = 247, //  0xF7         // TCP Кол-во полученных сегментов                   
        [EnumItemVersion("2.45.0")]
        TCPReTxLow = 248, //  0xF8         // TCP Кол-во ретрансляций                           
        [EnumItemVersion("2.45.0")]
        TCPReTxHigh = 249, //  0xF9         // TCP Кол-во ретрансляций                           
        [EnumItemVersion("2.45.0")]
        PPPTxPacketsLow = 250, //  0xFA         // PPP Кол-во переданных пакетов                     
        [EnumItemVersion("2.45.0")]
        PPPTxPacketsHigh = 251, //  0xFB         // PPP Кол-во переданных пакетов                     
        [EnumItemVersion("2.45.0")]
        PPPRxPacketsLow = 252, //  0xFС         // PPP Кол-во полученных пакетов                     
        [EnumItemVersion("2.45.0")]
        PPPRxPacketsHigh = 253, //  0xFD         // PPP Кол-во полученных пакетов                     
        /// <summary>
        /// From WaP at 254 onward, each energy member is a single register. The P suffix marks
        /// consumed energy and the M suffix at 262–269 marks delivered energy.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        WaP = 254, //  0xFE         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        WbP = 255, //  0xFF         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        WcP = 256, // 0x100         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        W3phP = 257, // 0x101         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        EaP = 258, // 0x102         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        EbP = 259, // 0x103         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        EcP = 260, // 0x104         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        E3phP = 261, // 0x105         // Активная потребляемая энергия                     
        [EnumItemVersion("2.45.0")]
        WaM = 262, // 0x106         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        WbM = 263, // 0x107         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        WcM = 264, // 0x108         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        W3phM = 265, // 0x109         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        EaM = 266, // 0x10A         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        EbM = 267, // 0x10B         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        EcM = 268, // 0x10C         // Активная отданная энергия                         
        [EnumItemVersion("2.45.0")]
        E3phM = 269, // 0x10D         // Активная отданная энергия                         

        /// <summary>
        /// The trip and reclose counters at 270–283 are one register each and run contiguously up
        /// to TotalCO at 284.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        BFTrips = 270, // 0x10E           // Кол-во срабатываний ОКФЭ                              
        [EnumItemVersion("2.45.0")]
        OCTrips = 271, // 0x10F           // Кол-во срабатываний ОТО                               
        [EnumItemVersion("2.45.0")]
        EFTrips = 272, // 0x110           // Кол-во срабатываний ОТЗ                               
        [EnumItemVersion("2.45.0")]
        SEFTrips = 273, // 0x111           // Кол-во срабатываний ТЗНП                              
        [EnumItemVersion("2.45.0")]
        VUTrips = 274, // 0x112           // Кол-во срабатываний ТМН                               
        [EnumItemVersion("2.45.0")]
        CUTrips = 275, // 0x113           // Кол-во срабатываний ТМТ                               
        [EnumItemVersion("2.45.0")]
        UVTrips = 276, // 0x114           // Кол-во срабатываний ТНН                               
        [EnumItemVersion("2.45.0")]
        UFTrips = 277, // 0x115           // Кол-во срабатываний ТЧН                               
        [EnumItemVersion("2.45.0")]
        LSTrips = 278, // 0x116           // Кол-во срабатываний ОАПВ                              
        [EnumItemVersion("2.45.0")]
        AROCReclosures = 279, // 0x117           // Кол-во АПВ ОТО                                        
        [EnumItemVersion("2.45.0")]
        ARSEFReclosures = 280, // 0x118           // Кол-во АПВ ТЗНП                                       
        [EnumItemVersion("2.45.0")]
        ARUVReclosures = 281, // 0x119           // Кол-во АПВ ТМН                                        
        [EnumItemVersion("2.45.0")]
        ARUFReclosures = 282, // 0x11A           // Кол-во АПВ ТЧН                                        
        [EnumItemVersion("2.45.0")]
        ABRReclosures = 283, // 0x11B           // Кол-во УРОВ                                           
        [EnumItemVersion("2.45.0")]
        TotalCO = 284, // 0x11C           // Кол-во отключений ВВ                                  
        /// <summary>
        /// MechWear and ContactWear are separate registers, one for mechanical wear and one for
        /// contact wear. Do not add them together.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        MechWear = 285, // 0x11D           // Суммарный коммутационный ресурс (мех. износ)          
        [EnumItemVersion("2.45.0")]
        ContactWear = 286, // 0x11E           // Суммарный коммутационный ресурс (износ контактов )   
        /// <summary>
        /// The Filling registers at 287–292 report how full each on-device log is, one register per
        /// log.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        FillingLdProf = 287, // 0x11F            // Наполнение журнала опорной нагрузки                   
        [EnumItemVersion("2.45.0")]
        FillingLogEvent = 288, // 0x120            // Наполнение журнала событий                            
        [EnumItemVersion("2.45.0")]
        FillingFltProf = 289, // 0x121            // Наполнение журнала осциллогрмм                        
        [EnumItemVersion("2.45.0")]
        FillingLogMalf = 290, // 0x122            // Наполнение журнала неисправностей                     
        [EnumItemVersion("2.45.0")]
        FillingLogChMsg = 291, // 0x123            // Наполнение журнала изменений уставок                  
        [EnumItemVersion("2.45.0")]
        FillingLogComms = 292, // 0x124            // Наполнение журнала обмена данными                     
        [EnumItemVersion("2.45.0")]
        TransmittedFrames = 293, // 0x125            // Стастика протоколов связи - переданные кадры          
        [EnumItemVersion("2.45.0")]
        ReceivedFrames = 294, // 0x126            // Стастика протоколов связи - приемные кадры            
        /// <summary>
        /// Addresses 295–296 and 300–303 have no member. The protocol statistics are therefore not
        /// one contiguous run.
        /// </summary>
        [EnumItemVersion("2.45.0")]
        CRCErrors = 297, // 0x129            // Стастика протоколов связи - неверный CRC              
        [EnumItemVersion("2.45.0")]
        Timeouts = 298, // 0x12A            // Стастика протоколов связи - таймауты                  
        [EnumItemVersion("2.45.0")]
        ExceptionResponses = 299, // 0x12B            // Стастика протоколов связи - исключения в запросах     
        [EnumItemVersion("2.45.0")]
        Collisions = 304, // 0x130            // Стастика протоколов связи - опознанные коллизии       
        [EnumItemVersion("2.45.0")]
        CallAttempts = 305, // 0x131            // Стастика протоколов связи - попытки дозвона           
        [EnumItemVersion("2.45.0")]
        CallUnAnswered = 306, // 0x132            // Стастика протоколов связи - без ответа                
        [EnumItemVersion("2.45.0")]
        CallBusy = 307, // 0x133            // Стастика протоколов связи - занято                    
        [EnumItemVersion("2.45.0")]
        CallDropOuts = 308, // 0x134            // Стастика протоколов связи - "вылетания"               
        [EnumItemVersion("2.45.0")]
        IPCRCerrors = 309, // 0x135            // Стастика протоколов связи - IP ошибки CRC             
        [EnumItemVersion("2.45.0")]
        TCPCRCerrors = 310, // 0x136            // Стастика протоколов связи - TCP ошибки CRC            
        [EnumItemVersion("2.45.0")]
        PPPCRCerrors = 311, // 0x137            // Стастика протоколов связи - PPP ошибки CRC            
        [EnumItemVersion("2.45.0")]
        UD1 = 312, // 0x138            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD2 = 313, // 0x139            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD3 = 314, // 0x13A            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD4 = 315, // 0x13B            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD5 = 316, // 0x13C            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD6 = 317, // 0x13D            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD7 = 318, // 0x13E            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD8 = 319, // 0x13F            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD9 = 320, // 0x140            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD10 = 321, // 0x141            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD11 = 322, // 0x142            // Расположение важных данных                            
        [EnumItemVersion("2.45.0")]
        UD12 = 323, // 0x143            // Расположение важных данных                            
                    //=========2.50.0=========       
        [EnumItemVersion("2.50.0")]
        OVTrips = 362, // 0x16a            // ОНП  Кол-во срабатываний ОНП  
        /// <summary>
        /// AROVReclosures has no hex note of its own. Its value, 363, is 0x16B, directly after
        /// OVTrips.
        /// </summary>
        [EnumItemVersion("2.50.0")]
        AROVReclosures = 363, // Кол-во АПВ ОНП 
        //=========2.57.4=========
        [EnumItemVersion("2.57.4")]
        OFTrips = 364, // 0x16C            // ОЧП  Кол-во срабатываний ОЧП  
        [EnumItemVersion("2.57.4")]
        AROFReclosures = 365, // 0x16D            // ОЧП  Кол-во АПВ ОЧП 
        //=========2.62.0======
        [EnumItemVersion("2.62.0")]
        ARLSReclosures = 366, // 0x16E            // ОАПВ Кол-во срабатывианий ОАПВ.
                              //=========2.67.0======
        [EnumItemVersion("2.67.0")]
        PhAngDiffU1 = 110,
        /// <summary>
        /// PhAngDiffU1 is tagged 2.67.0, while its neighbours at 111–112 are tagged 2.68.0. Version
        /// gating is decided per member, not per block.
        /// </summary>
        [EnumItemVersion("2.68.0")]
        PhAngDiffU0I0 = 111,
        [EnumItemVersion("2.68.0")]
        FltZSA = 112,
        /// <summary>
        /// Addresses 113–117 have no member before FlXfPickup at 118.
        /// </summary>
        [EnumItemVersion("2.75.0")]
        FlXfPickup = 118,
        [EnumItemVersion("2.75.0")]
        FlXfTripReq = 119,
        [EnumItemVersion("2.75.0")]
        FlXfOpt = 120,
        /// <summary>
        /// The Fl_R and Fl_X members at 123–134 alternate by loop: R at the odd address and X at
        /// the following even address, for ab, bc, ca, ag, bg and cg in that order.
        /// </summary>
        [EnumItemVersion("2.75.0")]
        FlX0_Fault = 121,
        [EnumItemVersion("2.75.0")]
        FlX1_Fault = 122,
        [EnumItemVersion("2.75.0")]
        Fl_Rab = 123,
        [EnumItemVersion("2.75.0")]
        Fl_Xab = 124,
        [EnumItemVersion("2.75.0")]
        Fl_Rbc = 125,
        [EnumItemVersion("2.75.0")]
        Fl_Xbc = 126,
        [EnumItemVersion("2.75.0")]
        Fl_Rca = 127,
        [EnumItemVersion("2.75.0")]
        Fl_Xca = 128,
        [EnumItemVersion("2.75.0")]
        Fl_Rag = 129,
        [EnumItemVersion("2.75.0")]
        Fl_Xag = 130,
        [EnumItemVersion("2.75.0")]
        Fl_Rbg = 131,
        [EnumItemVersion("2.75.0")]
        Fl_Xbg = 132,
        [EnumItemVersion("2.75.0")]
        Fl_Rcg = 133,
        [EnumItemVersion("2.75.0")]
        Fl_Xcg = 134,
        /// <summary>
        /// The 2.75.0 counters and fault maxima take 168–181. That is why the harmonic block has to
        /// skip this range further down.
        /// </summary>
        [EnumItemVersion("2.75.0")]
        NVSTrips = 168,
        [EnumItemVersion("2.75.0")]
        NAPTrips = 169,
        [EnumItemVersion("2.75.0")]
        ARNAPReclosures = 170,
        [EnumItemVersion("2.75.0")]
        OCSECTrips = 171,
        [EnumItemVersion("2.75.0")]
        EFSECTrips = 172,
        [EnumItemVersion("2.75.0")]
        SEFSECTrips = 173,
        [EnumItemVersion("2.75.0")]
        ARSECReclosures = 174,
        [EnumItemVersion("2.75.0")]
        OCIDFltDetect = 175,
        [EnumItemVersion("2.75.0")]
        EFIDFltDetect = 176,
        [EnumItemVersion("2.75.0")]
        SEFIDFltDetect = 177,
        [EnumItemVersion("2.75.0")]
        MaxIaLastFlt = 178,
        [EnumItemVersion("2.75.0")]
        MaxIbLastFlt = 179,
        [EnumItemVersion("2.75.0")]
        MaxIcLastFlt = 180,
        [EnumItemVersion("2.75.0")]
        MaxInLastFlt = 181,
        /// <summary>
        /// BattVolt carries no EnumItemVersion attribute. Code that reads the attribute gets
        /// nothing back for this member and must handle a missing tag.
        /// </summary>
        BattVolt = 135,
        /// <summary>
        /// The attribute applies to AppPowerLow. The #region directive between them does not detach
        /// it.
        /// </summary>
        [EnumItemVersion("2.76.69")]
        #region===GNSS
        AppPowerLow = 137,
        [EnumItemVersion("2.76.69")]
        AppPowerHigh = 138,
        [EnumItemVersion("2.76.69")]
        LastSagMinP = 139,
        [EnumItemVersion("2.76.69")]
        LastSagMaxP = 140,
        #endregion GNSS

        //=========2.76.69======
        [EnumItemVersion("2.76.69")]
        #region haronic
        UaP3h = 141,
        [EnumItemVersion("2.76.69")]
        UaP5h = 142,
        [EnumItemVersion("2.76.69")]
        UaP7h = 143,
        [EnumItemVersion("2.76.69")]
        UaP9h = 144,
        [EnumItemVersion("2.76.69")]
        UaPTHD = 145,
        [EnumItemVersion("2.76.69")]
        UbP3h = 146,
        [EnumItemVersion("2.76.69")]
        UbP5h = 147,
        [EnumItemVersion("2.76.69")]
        UbP7h = 148,
        [EnumItemVersion("2.76.69")]
        UbP9h = 149,
        [EnumItemVersion("2.76.69")]
        UbPTHD = 150,
        [EnumItemVersion("2.76.69")]
        UcP3h = 151,
        [EnumItemVersion("2.76.69")]
        UcP5h = 152,
        [EnumItemVersion("2.76.69")]
        UcP7h = 153,
        [EnumItemVersion("2.76.69")]
        UcP9h = 154,
        [EnumItemVersion("2.76.69")]
        UcPTHD = 155,
        [EnumItemVersion("2.76.69")]
        UaM3h = 156,
        [EnumItemVersion("2.76.69")]
        UaM5h = 157,
        [EnumItemVersion("2.76.69")]
        UaM7h = 158,
        [EnumItemVersion("2.76.69")]
        UaM9h = 159,
        [EnumItemVersion("2.76.69")]
        UaMTHD = 160,
        [EnumItemVersion("2.76.69")]
        UbM3h = 161,
        [EnumItemVersion("2.76.69")]
        UbM5h = 162,
        [EnumItemVersion("2.76.69")]
        UbM7h = 163,
        [EnumItemVersion("2.76.69")]
        UbM9h = 164,
        [EnumItemVersion("2.76.69")]
        UbMTHD = 165,
        [EnumItemVersion("2.76.69")]
        UcM3h = 166,
        /// <summary>
        /// UcM5h at 167 is the last register before the 168–181 range already used by the 2.75.0
        /// members. UcM7h therefore continues at 182, so the UcM channel is not contiguous.
        /// </summary>
        [EnumItemVersion("2.76.69")] 
        UcM5h = 167,
        [EnumItemVersion("2.76.69")] 
        UcM7h = 182,
        [EnumItemVersion("2.76.69")] 
        UcM9h = 183,
        [EnumItemVersion("2.76.69")] 
        UcMTHD = 184,
        /// <summary>
        /// The current channels Ia, Ib and Ic fill 185–199 with no gaps. IcTHD at 199 ends just
        /// below Walow and TypeLast at 200.
        /// </summary>
        [EnumItemVersion("2.76.69")] 
        Ia3h = 185,
        [EnumItemVersion("2.76.69")] 
        Ia5h = 186,
        [EnumItemVersion("2.76.69")] 
        Ia7h = 187,
        [EnumItemVersion("2.76.69")] 
        Ia9h = 188,
        [EnumItemVersion("2.76.69")] 
        IaTHD = 189,
        [EnumItemVersion("2.76.69")] 
        Ib3h = 190,
        [EnumItemVersion("2.76.69")] 
        Ib5h = 191,
        [EnumItemVersion("2.76.69")] 
        Ib7h = 192,
        [EnumItemVersion("2.76.69")] 
        Ib9h = 193,
        [EnumItemVersion("2.76.69")] 
        IbTHD = 194,
        [EnumItemVersion("2.76.69")] 
        Ic3h = 195,
        [EnumItemVersion("2.76.69")] 
        Ic5h = 196,
        [EnumItemVersion("2.76.69")] 
        Ic7h = 197,
        [EnumItemVersion("2.76.69")] 
        Ic9h = 198,
        [EnumItemVersion("2.76.69")] 
        IcTHD = 199,
        #endregion==harmonic
        /// <summary>
        /// The members from NSOCTrips to VVSTrips carry no EnumItemVersion attribute, so there is
        /// no version gate to read for them.
        /// </summary>
        NSOCTrips = 400,
        ROCOFTrips = 401,
        MaxdFdtLastFlt = 402,
        /// <summary>
        /// LatitudeLow/High and LongitudeLow/High are 32-bit pairs like the others. The coordinate
        /// encoding comes from the device.
        /// </summary>
        LatitudeLow = 410,
        LatitudeHigh = 411,
        LongitudeLow = 412,
        LongitudeHigh = 413,
        LastSagMinM = 414,
        LastSagMaxM = 415,
        /// <summary>
        /// AppPowerPhA, PhB and PhC are per-phase 32-bit pairs at 416–421, separate from the total
        /// AppPowerLow/High pair at 137–138.
        /// </summary>
        AppPowerPhALow = 416,
        AppPowerPhAHigh = 417,
        AppPowerPhBLow = 418,
        AppPowerPhBHigh = 419,
        AppPowerPhCLow = 420,
        AppPowerPhCHigh = 421,
        MaxdAdT = 422,
        VVSTrips = 423
    }
}

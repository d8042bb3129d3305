

namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// Oscillogram measurement channel codes. They start at 1, so 0 is never a valid channel.
    /// </summary>
    enum eDPOscMeas
    {
        #region CYDENOR103 Increased Number of Signals 
        Ua= 1, 
        Ub= 2,  
        Uc= 3,
         
        Ia= 4,  
        Ib= 5,  
        Ic= 6,
         
        In= 7,

        UaM= 8,
        UbM= 9, 
        UcM= 10,
        #endregion
    }

    /// <summary>
    /// Alert signal codes. For codes 1 through 131 the trailing comment gives the bit mask 1
    /// &lt;&lt; ((code - 1) % 32) within a 32-bit status word, which begins again with each new
    /// word. Example: code 33 is mask 1 of the next word, and code 21 is 0x00100000.
    /// </summary>
    enum eDPOscAlert
    {
        Closed=	            1	    ,//DPO	0x00000001	CB	Closed
        REMOTEon=	        2	    ,//DPO	0x00000002	REMOTE ON
        Lockout=	        3	    ,//DPO	0x00000004	CB LOCKOUT
        
        ArcLockout=	        4	    ,//DPO	0x00000008	ARC LOCKOUT	
        ARInitiated=	    5	    ,//DPO	0x00000010	AR Initiated
        ProtectionActive=	6	    ,//DPO	0x00000020	Protection Active
        CMFault=	        7	    ,//DPO	0x00000040	CM Fault
        Malfunction=	    8	    ,//DPO	0x00000080	Malfunction
        
        Warning=	        9	    ,//DPO	0x00000100	Warning
        PROTon=	            10	    ,//DPO	0x00000200	PROT ON
        ARon=	            11	    ,//DPO	0x00000400	AR ON
        ABRon=	            12	    ,//DPO	0x00000800	ABR ON
        
        GROUP1on=	        13	    ,//DPO	0x00001000	GROUP 1 ON
        GROUP2on=	        14	    ,//DPO	0x00002000	GROUP 2 ON
        GROUP3on=	        15	    ,//DPO	0x00004000	GROUP 3 ON
        GROUP4on=	        16	    ,//DPO	0x00008000	GROUP 4 ON
        
        ZSCGon=	            17	    ,//DPO	0x00010000	ZSCG ON
        HLon=	            18	    ,//DPO	0x00020000	HL ON
        EFon=	            19	    ,//DPO	0x00040000	EF ON
        SEFon=	            20	    ,//DPO	0x00080000	SEF ON
        
        SelectPos_3=         21	    ,//DPO	0x00100000	3
        RCDoorOpen=	        22	    ,//DPO	0x00200000	RC Door OPEN		#CYDENOR103

        SelectPos_1=        23	    ,//DPO	0x00400000	1
        SelectPos_2=        24	    ,//DPO	0x00800000	2
        
        IOInp1on=	        25	    ,//DPO	0x01000000	IO Inp 1 ON
        IOInp2on=	        26	    ,//DPO	0x02000000	IO Inp 2 ON
        IOInp3on=	        27	    ,//DPO	0x04000000	IO Inp 3 ON
        IOInp4on=	        28	    ,//DPO	0x08000000	IO Inp 4 ON
        
        IOInp5on=	        29	    ,//DPO	0x10000000	IO Inp 5 ON
        IOInp6on=	        30	    ,//DPO	0x20000000	IO Inp 6 ON
        IOInp7on=	        31	    ,//DPO	0x40000000	IO Inp 7 ON
        IOInp8on=	        32	    ,//DPO	0x80000000	IO Inp 8 ON
        
        IOInp9on=	        33	    ,//DPO	1	IO Inp 9 ON
        IOInp10on=	        34	    ,//DPO	2	IO Inp 10 ON

        RIOI_input1=	    35	    ,//DPO	4	RIOI_input1
        RIOI_input2=	    36	    ,//DPO	8	RIOI_input2

        RIOI_input3=	    37	    ,//DPO	0x00000010	RIOI_input3
        RIOI_input4=	    38	    ,//DPO	0x00000020	RIOI_input4

        RIOI_input5=	    39	    ,//DPO	0x00000040	RIOI_input5
        RIOI_input6=	    40	    ,//DPO	0x00000080	RIOI_input6
 
        RIOI_input7=	    41	    ,//DPO	0x00000100	RIOI_input7
        RIOI_input8=	    42	    ,//DPO	0x00000200	RIOI_input8
 
        /// <summary>
        /// Reserved codes keep the numbering continuous, so the codes after them keep their bit
        /// positions.
        /// </summary>
        Reserv_43=	        43	    ,//DPO	0x00000400	
        Reserv_44=	        44	    ,//DPO	0x00000800	
 
        Reserv_45=	        45	    ,//DPO	0x00001000	
        Reserv_46=	        46	    ,//DPO	0x00002000	
 
        Reserv_47=	        47	    ,//DPO	0x00004000	
        Reserv_48=	        48	    ,//DPO	0x00008000 	
 
        UDsignal01on=	    49	    ,//DPO	0x00010000	UD signal 1 ON
        UDsignal02on=	    50	    ,//DPO	0x00020000	UD signal 2 ON
        
        UDsignal03on=	    51	    ,//DPO	0x00040000	UD signal 3 ON
        UDsignal04on=	    52	    ,//DPO	0x00080000	UD signal 4 ON
        
        UDsignal05on=	    53	    ,//DPO	0x00100000	UD signal 5 ON
        UDsignal06on=	    54	    ,//DPO	0x00200000	UD signal 6 ON
        
        UDsignal07on=	    55	    ,//DPO	0x00400000	UD signal 7 ON
        UDsignal08on=	    56	    ,//DPO	0x00800000	UD signal 8 ON
        
        UDsignal09on=	    57	    ,//DPO	0x01000000	UD signal 9 ON
        UDsignal10on=	    58	    ,//DPO	0x02000000	UD signal 10 ON
        
        UDsignal11on=	    59	    ,//DPO	0x04000000	UD signal 11 ON
        UDsignal12on=	    60	    ,//DPO	0x08000000	UD signal 12 ON
        
        UDsignal13on=	    61	    ,//DPO	0x10000000	UD signal 13 ON
        UDsignal14on=	    62	    ,//DPO	0x20000000	UD signal 14 ON
        
        UDsignal15on=	    63	    ,//DPO	0x40000000	UD signal 15 ON
        UDsignal16on=	    64	    ,//DPO	0x80000000	UD signal 16 ON
        
        UDsignal17on=	    65	    ,//DPO	1	UD signal 17 ON
        UDsignal18on=	    66	    ,//DPO	2	UD signal 18 ON
        
        UDsignal19on=	    67	    ,//DPO	4	UD signal 19 ON
        UDsignal20on=	    68	    ,//DPO	8	UD signal 20 ON
        
        UDsignal21on=	    69	    ,//DPO	0x00000010	UD signal 21 ON
        UDsignal22on=	    70	    ,//DPO	0x00000020	UD signal 22 ON
        
        UDsignal23on=	    71	    ,//DPO	0x00000040	UD signal 23 ON
        UDsignal24on=	    72	    ,//DPO	0x00000080	UD signal 24 ON
        
        UDsignal25on=	    73	    ,//DPO	0x00000100	UD signal 25 ON
        UDsignal26on=	    74	    ,//DPO	0x00000200	UD signal 26 ON
        
        UDsignal27on=	    75	    ,//DPO	0x00000400	UD signal 27 ON
        UDsignal28on=	    76	    ,//DPO	0x00000800	UD signal 28 ON
        
        UDsignal29on=	    77	    ,//DPO	0x00001000	UD signal 29 ON
        UDsignal30on=	    78	    ,//DPO	0x00002000	UD signal 30 ON
        
        UDsignal31on=	    79	    ,//DPO	0x00004000	UD signal 31 ON
        UDsignal32on=	    80	    ,//DPO	0x00008000	UD signal 32 ON
        
        UDsignal33on=	    81	    ,//DPO	0x00010000	UD signal 33 ON
        UDsignal34on=	    82	    ,//DPO	0x00020000	UD signal 34 ON
        
        UDsignal35on=	    83	    ,//DPO	0x00040000	UD signal 35 ON
        UDsignal36on=	    84	    ,//DPO	0x00080000	UD signal 36 ON
        
        UDsignal37on=	    85	    ,//DPO	0x00100000	UD signal 37 ON
        UDsignal38on=	    86	    ,//DPO	0x00200000	UD signal 38 ON
        
        UDsignal39on=	    87	    ,//DPO	0x00400000	UD signal 39 ON
        UDsignal40on=	    88	    ,//DPO	0x00800000	UD signal 40 ON
        
        UDsignal41on=	    89	    ,//DPO	0x01000000	UD signal 41 ON
        UDsignal42on=	    90	    ,//DPO	0x02000000	UD signal 42 ON
        
        UDsignal43on=	    91	    ,//DPO	0x04000000	UD signal 43 ON
        UDsignal44on=	    92	    ,//DPO	0x08000000	UD signal 44 ON
        
        UDsignal45on=	    93	    ,//DPO	0x10000000	UD signal 45 ON
        UDsignal46on=	    94	    ,//DPO	0x20000000	UD signal 46 ON

        UDsignal47on=	    95	    ,//DPO	0x40000000	UD signal 47 ON
        UDsignal48on=	    96	    ,//DPO	0x80000000	UD signal 48 ON

        UDsignal49on=	    97	    ,//DPO	1	UD signal 49 ON
        UDsignal50on=	    98	    ,//DPO	2	UD signal 50 ON

        UDsignal51on=	    99	    ,//DPO	4	UD signal 51 ON
        UDsignal52on=	    100	    ,//DPO	8	UD signal 52 ON

        UDsignal53on=	    101	    ,//DPO	0x00000010	UD signal 53 ON
        UDsignal54on=	    102	    ,//DPO	0x00000020	UD signal 54 ON

        UDsignal55on=	    103	    ,//DPO	0x00000040	UD signal 55 ON
        UDsignal56on=	    104	    ,//DPO	0x00000080	UD signal 56 ON

        UDsignal57on=	    105	    ,//DPO	0x00000100	UD signal 57 ON
        UDsignal58on=	    106	    ,//DPO	0x00000200	UD signal 58 ON

        UDsignal59on=	    107	    ,//DPO	0x00000400	UD signal 59 ON
        UDsignal60on=	    108	    ,//DPO	0x00000800	UD signal 60 ON

        UDsignal61on=	    109	    ,//DPO	0x00001000	UD signal 61 ON
        UDsignal62on=	    110	    ,//DPO	0x00002000	UD signal 62 ON

        UDsignal63on=	    111	    ,//DPO	0x00004000	UD signal 63 ON
        UDsignal64on=	    112	    ,//DPO	0x00008000	UD signal 64 ON

        /// <summary>
        /// The S group continues the same code sequence; code 113 gives (113 - 1) % 32 = 16, which
        /// is mask 0x00010000.
        /// </summary>
        UVon =	            113	    ,//S	0x00010000	UV ON
        UFon=	            114	    ,//S	0x00020000	UF ON
        
        LSon=	            115	    ,//S	0x00040000	LS ON
        VUon=	            116	    ,//S	0x00080000	VU ON
        
        CUon=	            117	    ,//S	0x00100000	CU ON
        NVSon=	            118	    ,//S	0x00200000	NVS ON
        
        BFSon=	            119	    ,//S	0x00400000	BFS ON
        OVon=	            120	    ,//S	0x00800000	OV ON
        
        OC7on=	            121	    ,//S	0x01000000	OC7 ON
        OP1on=	            122	    ,//S	0x02000000	OP1 ON
        
        OP2on=	            123	    ,//S 0x04000000	OP2 ON
        UPon=	            124	    ,//S	0x08000000	UP ON
        
        OTon=	            125	    ,//S	0x10000000	OT ON
        MSDon=	            126	    ,//S	0x20000000	MSD ON
        ESPon=	            127	    ,//S	0x40000000	ESP ON
        
        OFon=	            128	    ,//S	0x80000000	OF ON
        NAPon=	            129 	,//S	1	NAP ON
        
        SECon=	            130	    ,//S	2	SEC ON
        CCVon=	            131	    ,//S	4	CCV ON
        
        OCflagOn=	        132	    ,//EXS 0x00010000	OC flag ON  T2693
        EFflagOn=	        133	    ,//EXS 0x00020000	EF flag ON
        SEFflagOn=	        134 	,//EXS 0x00040000	SEF flag ON
    };
}

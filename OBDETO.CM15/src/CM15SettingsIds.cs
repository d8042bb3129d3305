namespace OBDETO.CM15
{
    /// <summary>
    /// DS of the system settings groups
    /// </summary>
    internal enum eCM15StngsSys
    {
        /// <summary>Type of the controller and recloser (SysSettings DS 901)</summary>
        CMType = 901,
        /// <summary>Rated values of the network</summary>
        Nominal = 902,
    }

    /// <summary>
    /// DP of the system settings members, per group of eCM15StngsSys
    /// </summary>
    internal enum eMember_CM15_System
    {
        // CMType
        SystemPassword = 1,
        SMType = 2,
        /// <summary>The recloser type (eCM15RecloserType)</summary>
        RecloserHardware = 3,
        /// <summary>Sub-functionality of the recloser type</summary>
        SubfuncRR = 4,
        /// <summary>The controller type (eCM15Type)</summary>
        RecloserType = 5,

        // Nominal
        RatedFrequency = 1,
        Un = 2,
    }
}

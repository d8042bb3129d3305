namespace OBDETO.CM15.Adapter.Protocol
{
    /// <summary>
    /// Values are explicit ushort codes 0-15, so reordering members keeps their numbers; NOT_USED
    /// entries still hold their slots.
    /// </summary>
    internal enum eErrorCode : ushort
    {
        None = 0,               
        VersionNotSupported=1,  
        DeviceAlreadyConnected=2,
    	ServerRejectedRequest=3,
	    NOT_USED_ConnectionAlreadyEstablished=4,
	    NOT_USED_ConnectionSeanceAlreadyEstablished=5,
	    SeanceIDNotFound=6,     
	    BadRequestID=7,         
	    NOT_USED_DataManagementError=8,
	    SerialNumberNotFound=9, 	    //Unknown Device
	    DeviceAlreadyConnectedToAnotherDispatcher=10, //Not Used in CM15.2
	    SectionChangesAborted=11,      // Section Changes Aborted
        CRCError = 12,         			//incorrect packet CRC
	    InternalError=13,               // Internal error - usage cases: database access error, etc...
	    CommandWasNotExpected=14,       // command was not expected
        RepeatLimitError=15             // repeat limit delivery error
    };
}

/*
 * Numeric index tables for communications settings, written as C# enums whose member values follow
 * declaration order unless set explicitly. Most tables come in several snapshots. Each snapshot
 * carries an EnumVersion attribute holding a table name, an enum name, a version string that
 * matches the type-name suffix, and a header path, so a number can be read with the layout of a
 * given version. Each _LastVer enum repeats the member list of the snapshot named in its
 * EnumLastVersion attribute. Both lists rely on implicit numbering, so they must stay in the same
 * order for each name to map to the same number. Tables with a single layout carry EnumVersion
 * alone.
 */
using OBDETO.RC5.Enums;

namespace OBDETO.RC5.Enums
{
  /// <summary>
  /// Configurations table for communications
  /// </summary>
  [EnumVersion("CStngsComms", "elemTypes", "2.76.0", "mpm/include/stngscomms.h", "07ff598f5a5241b769fd24f3e067be3691c4beaa")]
  public enum CStngsComms_elemTypes_v2_76_0 {
    /// <summary>
    /// no element
    /// </summary>
    elemTypeNone = 0,
    /// <summary>
    /// common configurations
    /// </summary>
    elemCfg,
    /// <summary>
    /// DNP3.0 protocol
    /// </summary>
    elemProtocolDNP3,
    /// <summary>
    /// TELIEC protocol
    /// </summary>
    elemProtocolIEC,
    /// <summary>
    /// Modbus protocol
    /// </summary>
    elemProtocolModbus,
    /// <summary>
    /// TCP/IP protocol
    /// </summary>
    elemProtocolTCPIP,
    /// <summary>
    /// connection port
    /// </summary>
    elemPort,
    /// <summary>
    /// DCE
    /// </summary>
    elemDCE,
    /// <summary>
    /// authentication
    /// </summary>
    elemAuth,
    /// <summary>
    /// registers Map
    /// </summary>
    elemMap,
    /// <summary>
    ///  WiFi
    /// </summary>
    elemWiFi,
    /// <summary>
    /// Count sentinel, not a real element. With elemWiFi at 10 it takes 11, one more than in the
    /// 2.45.0 layout below, so any bound taken from it differs by version.
    /// </summary>
    elemTypeLast
  }

  /// <summary>
  /// Configurations table for communications
  /// </summary>
  [EnumVersion("CStngsComms", "elemTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsComms_elemTypes_v2_45_0
  {
    /// <summary>
    /// no element
    /// </summary>
    elemTypeNone = 0,
    /// <summary>
    /// common configurations
    /// </summary>
    elemCfg,
    /// <summary>
    /// DNP3.0 protocol
    /// </summary>
    elemProtocolDNP3,
    /// <summary>
    /// TELIEC protocol
    /// </summary>
    elemProtocolIEC,
    /// <summary>
    /// Modbus protocol
    /// </summary>
    elemProtocolModbus,
    /// <summary>
    /// TCP/IP protocol
    /// </summary>
    elemProtocolTCPIP,
    /// <summary>
    /// connection port
    /// </summary>
    elemPort,
    /// <summary>
    /// DCE
    /// </summary>
    elemDCE,
    /// <summary>
    /// authentication
    /// </summary>
    elemAuth,
    /// <summary>
    /// values Map
    /// </summary>
    elemMap,
    /// <summary>
    /// Sentinel at 10. This layout ends after elemMap = 9 and has no WiFi entry, while every
    /// earlier member has the same number as in 2.76.0.
    /// </summary>
    elemTypeLast
  }

  /// <summary>
  /// Configurations table for communications
  /// </summary>
  [EnumLastVersion(typeof(CStngsComms_elemTypes_v2_76_0))]
  public enum CStngsComms_elemTypes_LastVer
  {
    /// <summary>
    /// Names and order copy CStngsComms_elemTypes_v2_76_0 exactly. Values are implicit, so
    /// inserting or moving a line here shifts every later number away from the referenced snapshot.
    /// </summary>
    elemTypeNone = 0,
    elemCfg,
    elemProtocolDNP3,
    elemProtocolIEC,
    elemProtocolModbus,
    elemProtocolTCPIP,
    elemPort,
    elemDCE,
    elemAuth,
    elemMap,
    elemWiFi,
    /// <summary>
    /// Equals 11, the number of real entries counted from elemTypeNone.
    /// </summary>
    elemTypeLast
  }

  /// <summary>
  /// Common configurations types
  /// </summary>
  [EnumVersion("CStngsComms", "valTypes", "2.76.0", "mpm/include/stngscomms.h", "07ff598f5a5241b769fd24f3e067be3691c4beaa")]
  public enum CStngsComms_valTypes_v2_76_0 {
    /// <summary>
    /// protocol
    /// </summary>
    valProtocol = 0,
    /// <summary>
    /// remote terminal unit address
    /// </summary>
    valRTU,
    /// <summary>
    /// DCE port Nr.
    /// </summary>
    valPortDCE,
    /// <summary>
    /// backup transport media port Nr.
    /// </summary>
    valPortBTM,
    /// <summary>
    /// Sentinel at 4, after valProtocol 0 through valPortBTM 3. The 2.45.0 snapshot below has the
    /// same four entries and the same end value.
    /// </summary>
    valTypeLast
  }

  /// <summary>
  /// Common configurations types
  /// </summary>
  [EnumVersion("CStngsComms", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsComms_valTypes_v2_45_0
  {
    /// <summary>
    /// protocol
    /// </summary>
    valProtocol = 0,          
    /// <summary>
    /// remote terminal unit address
    /// </summary>
    valRTU,                   
    /// <summary>
    /// DCE port Nr.
    /// </summary>
    valPortDCE,               
    /// <summary>
    /// backup transport media port Nr.
    /// </summary>
    valPortBTM,               
    /// <summary>
    /// Also 4, so both snapshots give identical numbers for every name.
    /// </summary>
    valTypeLast               
  }

  /// <summary>
  /// Common configurations types
  /// </summary>
  [EnumLastVersion(typeof(CStngsComms_valTypes_v2_76_0))]
  public enum CStngsComms_valTypes_LastVer
  {
    /// <summary>
    /// Copies the 2.76.0 snapshot named in the attribute. Since that snapshot matches 2.45.0, these
    /// values agree with both.
    /// </summary>
    valProtocol = 0,
    valRTU,
    valPortDCE,
    valPortBTM,
    valTypeLast
  }

  /// <summary>
  /// DCE types for communications services
  /// </summary>
  [EnumVersion("CStngsCommsDCE", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsDCE_valTypes
  {
    /// <summary>
    /// Every member here is set from an earlier one rather than by position, so several names share
    /// a number. The chain gives valsInit 0, valsHangUp 1, valsOffHook 2, and so on.
    /// </summary>
    valsInit = 0,                       
    valsHangUp = valsInit + 1,          
    /// <summary>
    /// Alias of valsHangUp: both are valsInit + 1 = 1. For shared values .NET does not specify
    /// which name Enum.ToString or Enum.GetName returns, while parsing either name yields the same
    /// number.
    /// </summary>
    valsReset = valsInit + 1,           
    /// <summary>
    /// Built from valsHangUp rather than valsReset. Both are 1, so the result is 2 either way.
    /// </summary>
    valsOffHook = valsHangUp + 1,       
    valsPreDial = valsOffHook + 1,      
    valsAutoAnswerOn = valsPreDial + 1, 
    valsAutoAnswerOff = valsAutoAnswerOn + 1, 
    valsPhoneNumber1 = valsAutoAnswerOff + 1, 
    /// <summary>
    /// Second alias: valsPINCode and valsPhoneNumber1 are both valsAutoAnswerOff + 1 = 6.
    /// </summary>
    valsPINCode = valsAutoAnswerOff + 1, 
    valsPhoneNumber2 = valsPhoneNumber1 + 1, 
    /// <summary>
    /// valsPINCode + 1 = 7, the same number as valsPhoneNumber2, so the two names are
    /// interchangeable as values.
    /// </summary>
    valsSimBalance = valsPINCode + 1,   
    valsPhoneNumber3 = valsPhoneNumber2 + 1, 
    /// <summary>
    /// Also 8, equal to valsPhoneNumber3, because both derive from valsPhoneNumber2 = 7.
    /// </summary>
    valsDialNumber = valsPhoneNumber2 + 1, 
    /// <summary>
    /// The phone-number chain continues from valsPhoneNumber3, giving 9 here and 10 for
    /// valsPhoneNumber5.
    /// </summary>
    valsPhoneNumber4 = valsPhoneNumber3 + 1, 
    valsPhoneNumber5 = valsPhoneNumber4 + 1, 
    /// <summary>
    /// The five trusted-number entries take 11 through 15.
    /// </summary>
    valsTrustedNumber1 = valsPhoneNumber5 + 1, 
    valsTrustedNumber2 = valsTrustedNumber1 + 1, 
    valsTrustedNumber3 = valsTrustedNumber2 + 1, 
    valsTrustedNumber4 = valsTrustedNumber3 + 1, 
    valsTrustedNumber5 = valsTrustedNumber4 + 1, 
    /// <summary>
    /// The timing entries follow at 16, 17 and 18.
    /// </summary>
    valTimeAutoDial = valsTrustedNumber5 + 1, 
    valTimeConnection = valTimeAutoDial + 1, 
    valTimeResponse = valTimeConnection + 1, 
    /// <summary>
    /// Holds 19 so that the entries after it keep their numbers. Since each later member is derived
    /// from the one before, removing this line would move valDialProtection and every following
    /// member down by one.
    /// </summary>
    valrsrvd = valTimeResponse + 1,      
    valDialProtection = valrsrvd + 1,   
    valGPRS = valDialProtection + 1,    
    valLeasedLine = valGPRS + 1,        
    /// <summary>
    /// The preamble settings take 23 to 28. The valsPreamble pair at 27 and 28 are separate entries
    /// from valPreambleSymbol 24 and valPreambleLastChar 25, not aliases of them.
    /// </summary>
    valPreambleMode = valLeasedLine + 1, 
    valPreambleSymbol = valPreambleMode + 1, 
    valPreambleLastChar = valPreambleSymbol + 1, 
    valPreambleRepeat = valPreambleLastChar + 1, 
    valsPreambleSymbol = valPreambleRepeat + 1, 
    valsPreambleLastChar = valsPreambleSymbol + 1, 
    /// <summary>
    /// Ends at 29. The 33 names before it share 29 distinct values, 0 to 28, because of the four
    /// alias pairs above.
    /// </summary>
    valTypeLast = valsPreambleLastChar + 1 
  };

  /// <summary>
  /// value types for DNP3
  /// </summary>
  [EnumVersion("CStngsCommsDNP3", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsDNP3_valTypes_v2_45_0
  {
    /// <summary>
    /// Positional numbering from 0. This 2.45.0 layout runs from valDLSlaveAdr 0 through
    /// valVoltUnits 38.
    /// </summary>
    valDLSlaveAdr = 0,          
    valDLConfirmMode,           
    valDLConfirmTimeout,        
    valDLMaxRetries,            
    valDLMaxFrameSize,          
    valDLValidateMasterAdr,     
    valDLEnableSelfAdr,         
    valAppMaxFrmtSize,          
    valAppCldRstrtDly,          
    valAppWrmRstrtDly,          
    valAppConfirmMode,          
    valAppConfirmTimeout,       
    valAppSelectTimeout,        
    valAppValidPeriod,          
    valURMode,                  
    valURMasterAdr,             
    valURMaxRetries,            
    valURModeC1,                
    valURModeC2,                
    valURModeC3,                
    valURMaxEventsC1,           
    valURMaxEventsC2,           
    valURMaxEventsC3,           
    valURDelayC1,               
    valURDelayC2,               
    valURDelayC3,               
    valURRetryDelay,            
    valUROfflineInterval,       
    /// <summary>
    /// valDftVarObj01 is 28 and valDftVarObj34 is 37; the digits in the names play no part in the
    /// values.
    /// </summary>
    valDftVarObj01,             
    valDftVarObj02,             
    valDftVarObj10,             
    valDftVarObj20,             
    valDftVarObj21,             
    valDftVarObj22,             
    valDftVarObj23,             
    valDftVarObj30,             
    valDftVarObj32,             
    valDftVarObj34,             
    valVoltUnits,               
    /// <summary>
    /// Sentinel at 39 and the end of this layout.
    /// </summary>
    valTypeLast               
  };

  /// <summary>
  /// value types for DNP3
  /// </summary>
  [EnumVersion("CStngsCommsDNP3", "valTypes", "2.72.3", "mpm/include/stngscomms.h", "9cc9fa86b2da3fdb0ba81569b5d7f94602db124c")]
  public enum CStngsCommsDNP3_valTypes_v2_72_3
  {
    valDLSlaveAdr = 0,          
    valDLConfirmMode,           
    valDLConfirmTimeout,        
    valDLMaxRetries,            
    valDLMaxFrameSize,          
    valDLValidateMasterAdr,     
    valDLEnableSelfAdr,         
    valAppMaxFrmtSize,          
    valAppCldRstrtDly,          
    valAppWrmRstrtDly,          
    valAppConfirmMode,          
    valAppConfirmTimeout,       
    valAppSelectTimeout,        
    valAppValidPeriod,          
    valURMode,                  
    valURMasterAdr,             
    valURMaxRetries,            
    valURModeC1,                
    valURModeC2,                
    valURModeC3,                
    valURMaxEventsC1,           
    valURMaxEventsC2,           
    valURMaxEventsC3,           
    valURDelayC1,               
    valURDelayC2,               
    valURDelayC3,               
    valURRetryDelay,            
    valUROfflineInterval,       
    valDftVarObj01,             
    valDftVarObj02,             
    valDftVarObj10,             
    valDftVarObj20,             
    valDftVarObj21,             
    valDftVarObj22,             
    valDftVarObj23,             
    valDftVarObj30,             
    valDftVarObj32,             
    valDftVarObj34,             
    valVoltUnits,               
    /// <summary>
    /// Stays at 39 even though members follow it. It still marks the end of the block shared with
    /// 2.45.0, not the end of the list.
    /// </summary>
    valTypeLast,                
    /// <summary>
    /// Added entries continue the count past the sentinel: C1 is 40, C2 is 41, C3 is 42.
    /// </summary>
    valAnlgEventsModeC1,        
    valAnlgEventsModeC2,        
    valAnlgEventsModeC3,        
    /// <summary>
    /// Full end at 43. A range check against valTypeLast alone would leave out the three entries
    /// above it.
    /// </summary>
    valTypeLastAll              
  };

  /// <summary>
  /// value types for DNP3
  /// </summary>
  [EnumVersion("CStngsCommsDNP3", "valTypes", "2.76.36", "mpm/include/stngscomms.h", "TELCOMMS (2.76.36)-(01.10.2020)")]
  public enum CStngsCommsDNP3_valTypes_v2_76_36
  {
    /// <summary>
    /// Members up to valAnlgEventsModeC3 = 42 are numbered as in 2.72.3; the one extra member comes
    /// after them.
    /// </summary>
    valDLSlaveAdr = 0, 
    valDLConfirmMode, 
    valDLConfirmTimeout, 
    valDLMaxRetries, 
    valDLMaxFrameSize, 
    valDLValidateMasterAdr, 
    valDLEnableSelfAdr,  
    valAppMaxFrmtSize, 
    valAppCldRstrtDly, 
    valAppWrmRstrtDly, 
    valAppConfirmMode, 
    valAppConfirmTimeout, 
    valAppSelectTimeout, 
    valAppValidPeriod,
    valURMode, 
    valURMasterAdr, 
    valURMaxRetries, 
    valURModeC1, 
    valURModeC2, 
    valURModeC3, 
    valURMaxEventsC1, 
    valURMaxEventsC2, 
    valURMaxEventsC3, 
    valURDelayC1, 
    valURDelayC2, 
    valURDelayC3, 
    valURRetryDelay, 
    valUROfflineInterval,
    valDftVarObj01, 
    valDftVarObj02, 
    valDftVarObj10, 
    valDftVarObj20, 
    valDftVarObj21, 
    valDftVarObj22, 
    valDftVarObj23, 
    valDftVarObj30, 
    valDftVarObj32, 
    valDftVarObj34,
    valVoltUnits, 
    valTypeLast, 
    valAnlgEventsModeC1, 
    valAnlgEventsModeC2, 
    valAnlgEventsModeC3,
    /// <summary>
    /// Takes 43, which pushes valTypeLastAll to 44.
    /// </summary>
    valURRestartByMaster,
    valTypeLastAll
  };

  /// <summary>
  /// value types for DNP3
  /// </summary>
  [EnumVersion("CStngsCommsDNP3", "valTypes", "2.76.69", "mpm/include/stngscomms.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
  public enum CStngsCommsDNP3_valTypes_v2_76_69
  {
    /// <summary>
    /// Same list as 2.72.3 without valURRestartByMaster. valTypeLastAll is therefore 43 here, while
    /// the 2.76.36 snapshot above gives 44.
    /// </summary>
    valDLSlaveAdr = 0, 
    valDLConfirmMode, 
    valDLConfirmTimeout, 
    valDLMaxRetries, 
    valDLMaxFrameSize, 
    valDLValidateMasterAdr, 
    valDLEnableSelfAdr,  
    valAppMaxFrmtSize, 
    valAppCldRstrtDly, 
    valAppWrmRstrtDly, 
    valAppConfirmMode, 
    valAppConfirmTimeout, 
    valAppSelectTimeout, 
    valAppValidPeriod,
    valURMode, 
    valURMasterAdr, 
    valURMaxRetries, 
    valURModeC1, 
    valURModeC2, 
    valURModeC3, 
    valURMaxEventsC1, 
    valURMaxEventsC2, 
    valURMaxEventsC3, 
    valURDelayC1, 
    valURDelayC2, 
    valURDelayC3, 
    valURRetryDelay, 
    valUROfflineInterval,
    valDftVarObj01, 
    valDftVarObj02, 
    valDftVarObj10, 
    valDftVarObj20, 
    valDftVarObj21, 
    valDftVarObj22, 
    valDftVarObj23, 
    valDftVarObj30, 
    valDftVarObj32, 
    valDftVarObj34,
    valVoltUnits,
    valTypeLast, 
    valAnlgEventsModeC1, 
    valAnlgEventsModeC2, 
    valAnlgEventsModeC3,
    /// <summary>
    /// 43, one less than in the 2.76.36 and 2.77.3 layouts.
    /// </summary>
    valTypeLastAll
  };

  /// <summary>
  /// value types for DNP3
  /// </summary>
  [EnumVersion("CStngsCommsDNP3", "valTypes", "2.77.3", "mpm/include/stngscomms.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
  public enum CStngsCommsDNP3_valTypes_v2_77_3
  {
    /// <summary>
    /// Same members and numbers as the 2.76.36 snapshot, with valTypeLastAll at 44.
    /// </summary>
    valDLSlaveAdr = 0, 
    valDLConfirmMode, 
    valDLConfirmTimeout, 
    valDLMaxRetries, 
    valDLMaxFrameSize, 
    valDLValidateMasterAdr, 
    valDLEnableSelfAdr,  
    valAppMaxFrmtSize, 
    valAppCldRstrtDly, 
    valAppWrmRstrtDly, 
    valAppConfirmMode, 
    valAppConfirmTimeout, 
    valAppSelectTimeout, 
    valAppValidPeriod,
    valURMode, 
    valURMasterAdr, 
    valURMaxRetries, 
    valURModeC1, 
    valURModeC2, 
    valURModeC3, 
    valURMaxEventsC1, 
    valURMaxEventsC2, 
    valURMaxEventsC3, 
    valURDelayC1, 
    valURDelayC2, 
    valURDelayC3, 
    valURRetryDelay, 
    valUROfflineInterval,
    valDftVarObj01, 
    valDftVarObj02, 
    valDftVarObj10, 
    valDftVarObj20, 
    valDftVarObj21, 
    valDftVarObj22, 
    valDftVarObj23, 
    valDftVarObj30, 
    valDftVarObj32, 
    valDftVarObj34,
    valVoltUnits, 
    valTypeLast, 
    valAnlgEventsModeC1, 
    valAnlgEventsModeC2, 
    valAnlgEventsModeC3,
    valURRestartByMaster,
    valTypeLastAll
  };

  /// <summary>
  /// value types for DNP3
  /// </summary>
  [EnumVersion("CStngsCommsDNP3", "valTypes", "2.77.44", "mpm/include/stngscomms.h", "TELCOMMS (2.77.44)-(07.12.2021)")]
  public enum CStngsCommsDNP3_valTypes_v2_77_44
  {
    /// <summary>
    /// Extends the 2.77.3 list by one entry, placed just before the final sentinel.
    /// </summary>
    valDLSlaveAdr = 0, 
    valDLConfirmMode, 
    valDLConfirmTimeout, 
    valDLMaxRetries, 
    valDLMaxFrameSize, 
    valDLValidateMasterAdr, 
    valDLEnableSelfAdr,  
    valAppMaxFrmtSize, 
    valAppCldRstrtDly, 
    valAppWrmRstrtDly, 
    valAppConfirmMode, 
    valAppConfirmTimeout, 
    valAppSelectTimeout, 
    valAppValidPeriod,
    valURMode, 
    valURMasterAdr, 
    valURMaxRetries, 
    valURModeC1, 
    valURModeC2, 
    valURModeC3, 
    valURMaxEventsC1, 
    valURMaxEventsC2, 
    valURMaxEventsC3, 
    valURDelayC1, 
    valURDelayC2, 
    valURDelayC3, 
    valURRetryDelay, 
    valUROfflineInterval,
    valDftVarObj01, 
    valDftVarObj02, 
    valDftVarObj10, 
    valDftVarObj20, 
    valDftVarObj21, 
    valDftVarObj22, 
    valDftVarObj23, 
    valDftVarObj30, 
    valDftVarObj32, 
    valDftVarObj34,
    valVoltUnits, 
    valTypeLast, 
    valAnlgEventsModeC1, 
    valAnlgEventsModeC2, 
    valAnlgEventsModeC3,
    valURRestartByMaster,
    /// <summary>
    /// Takes 44, right after valURRestartByMaster at 43.
    /// </summary>
    valIINHWControl,
    /// <summary>
    /// 45 in this layout.
    /// </summary>
    valTypeLastAll
  };

  /// <summary>
  /// it is for building Preprocessor Directives for manage communication services code
  /// </summary>
  [EnumLastVersion(typeof(CStngsCommsDNP3_valTypes_v2_77_44))]
  public enum CStngsCommsDNP3_valTypes_LastVer
  {
    /// <summary>
    /// Must list the members of the 2.77.44 snapshot in the same order so each name gets the same
    /// implicit number, ending at valTypeLastAll = 45.
    /// </summary>
    valDLSlaveAdr = 0,          
    valDLConfirmMode,           
    valDLConfirmTimeout,        
    valDLMaxRetries,            
    valDLMaxFrameSize,          
    valDLValidateMasterAdr,     
    valDLEnableSelfAdr,         
    valAppMaxFrmtSize,          
    valAppCldRstrtDly,          
    valAppWrmRstrtDly,          
    valAppConfirmMode,          
    valAppConfirmTimeout,       
    valAppSelectTimeout,        
    valAppValidPeriod,          
    valURMode,                  
    valURMasterAdr,             
    valURMaxRetries,            
    valURModeC1,                
    valURModeC2,                
    valURModeC3,                
    valURMaxEventsC1,           
    valURMaxEventsC2,           
    valURMaxEventsC3,           
    valURDelayC1,               
    valURDelayC2,               
    valURDelayC3,               
    valURRetryDelay,            
    valUROfflineInterval,       
    valDftVarObj01,             
    valDftVarObj02,             
    valDftVarObj10,             
    valDftVarObj20,             
    valDftVarObj21,             
    valDftVarObj22,             
    valDftVarObj23,             
    valDftVarObj30,             
    valDftVarObj32,             
    valDftVarObj34,             
    valVoltUnits,               
    /// <summary>
    /// Mid-list sentinel, kept at 39 as in every DNP3 snapshot here. The members after it keep
    /// counting from it.
    /// </summary>
    valTypeLast,                
    valAnlgEventsModeC1,        
    valAnlgEventsModeC2,        
    valAnlgEventsModeC3,        
    valURRestartByMaster,       
    valIINHWControl,            
    valTypeLastAll
  }

  /// <summary>
  /// value types for IEC
  /// </summary>
  [EnumVersion("CStngsCommsIEC", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsIEC_valTypes_v2_45_0
  {
    /// <summary>
    /// The oldest IEC layout has a single entry, valTimeout 0, so valTypeLast is 1.
    /// </summary>
    valTimeout = 0,
    valTypeLast,
  };

  /// <summary>
  /// value types for IEC
  /// </summary>
  [EnumVersion("CStngsCommsIEC", "valTypes", "2.51.0", "mpm/include/stngscomms.h", "RC02E_Release_2.51E")]
  public enum CStngsCommsIEC_valTypes_v2_51_0
  {
    /// <summary>
    /// IEC layout with no valTimeout. The link-layer entries valLL_K to valLL_T3 take 0 to 5, and
    /// the application-layer entries start at 6.
    /// </summary>
    valLL_K = 0,
    valLL_W,
    valLL_T0,
    valLL_T1,
    valLL_T2,
    valLL_T3,
    valAL_CfgAcceptBroadcastMessages,
    valAL_CfgCyclicDataTransmissionMode,
    valAL_CfgBackgroundScanMode,
    valAL_CfgTimestampSpontaneousSinglePoints,
    valAL_CfgTimestampCommandInfoSinglePoints,
    valAL_CfgTimestampSinglePointsReadReply,
    valAL_CfgTimestampSpontaneousDoublePoints,
    valAL_CfgTimestampCommandInfoDoublePoints,
    valAL_CfgTimestampDoublePointsReadReply,
    valAL_CfgTimestampSpontaneousMeasurementPoints,
    valAL_CfgTimestampMeasurementPointsReadyReply,
    valAL_CfgTimestampSpontaneousIntegratedTotals,
    valAL_CfgTimestampInterrogatedIntegratedTotals,
    valAL_CfgMeasurementPointsType,
    /// <summary>
    /// Positions 20 and 21 are valAL_CfgRsrvd and valAL_CfgAll here. The 2.64.4 layout uses the
    /// same two numbers for other names, so the members after them keep their numbers in both.
    /// </summary>
    valAL_CfgRsrvd,
    valAL_CfgAll,
    valAL_BinaryPointsEventsBufferSize,
    valAL_AnalogPointsEventsBufferSize,
    valAL_CommonAddressASDU,
    valAL_MaximumLenghtAPDU,
    valAL_CyclicDataTransmissionTimeout,
    valAL_BackgroundScanTimeout,
    valAL_SBOtimeout,
    valAL_ClockValidPeriod,
    valAL_AllowedDelayForTimestamp,
    valAL_Rsrvd1,
    valAL_Rsrvd2,
    valAL_Rsrvd3,
    valAL_Rsrvd4,
    /// <summary>
    /// Sentinel for the layer section at 35, after valAL_Rsrvd4 at 34.
    /// </summary>
    valLayersLast,
    /// <summary>
    /// The points section starts at 36, one past the sentinel. valSingleBinStatusPoints aliases it,
    /// so both names are 36 and the next member continues at 37.
    /// </summary>
    valPintsStart = valLayersLast + 1,
    valSingleBinStatusPoints = valPintsStart,
    valDoubleBinStatusPoints,
    valSingleBinCommandPoints,
    valDoubleBinCommandPoints,
    valMeasurementIndicationPoints,
    valIntegratedTotalPoints,
    /// <summary>
    /// Ends at 42, after valIntegratedTotalPoints at 41.
    /// </summary>
    valTypeLast,
  };

  /// <summary>
  /// value types for IEC
  /// </summary>
  [EnumVersion("CStngsCommsIEC", "valTypes", "2.64.4", "mpm/include/stngscomms.h", "db914ae2227961049913fabacef4f782721bc413")]
  public enum CStngsCommsIEC_valTypes_v2_64_4
  {
    /// <summary>
    /// Same numbering as 2.51.0 from 0 to 42; only the names at 20 and 21 differ.
    /// </summary>
    valLL_K = 0,
    valLL_W,
    valLL_T0,
    valLL_T1,
    valLL_T2,
    valLL_T3,
    valAL_CfgAcceptBroadcastMessages,
    valAL_CfgCyclicDataTransmissionMode,
    valAL_CfgBackgroundScanMode,
    valAL_CfgTimestampSpontaneousSinglePoints,
    valAL_CfgTimestampCommandInfoSinglePoints,
    valAL_CfgTimestampSinglePointsReadReply,
    valAL_CfgTimestampSpontaneousDoublePoints,
    valAL_CfgTimestampCommandInfoDoublePoints,
    valAL_CfgTimestampDoublePointsReadReply,
    valAL_CfgTimestampSpontaneousMeasurementPoints,
    valAL_CfgTimestampMeasurementPointsReadyReply,
    valAL_CfgTimestampSpontaneousIntegratedTotals,
    valAL_CfgTimestampInterrogatedIntegratedTotals,
    valAL_CfgMeasurementPointsType,
    /// <summary>
    /// 20 and 21 here, the slots that hold valAL_CfgRsrvd and valAL_CfgAll in 2.51.0.
    /// </summary>
    valAL_CfgSetPointOperateCommand,
    valAL_CfgMasterStationType,
    valAL_BinaryPointsEventsBufferSize,
    valAL_AnalogPointsEventsBufferSize,
    valAL_CommonAddressASDU,
    valAL_MaximumLenghtAPDU,
    valAL_CyclicDataTransmissionTimeout,
    valAL_BackgroundScanTimeout,
    valAL_SBOtimeout,
    valAL_ClockValidPeriod,
    valAL_AllowedDelayForTimestamp,
    valAL_Rsrvd1,
    valAL_Rsrvd2,
    valAL_Rsrvd3,
    valAL_Rsrvd4,
    valLayersLast,
    valPintsStart = valLayersLast + 1,
    valSingleBinStatusPoints = valPintsStart,
    valDoubleBinStatusPoints,
    valSingleBinCommandPoints,
    valDoubleBinCommandPoints,
    valMeasurementIndicationPoints,
    valIntegratedTotalPoints,
    valTypeLast,
  };

  /// <summary>
  /// it is for building Preprocessor Directives for manage communication services code
  /// </summary>
  [EnumLastVersion(typeof(CStngsCommsIEC_valTypes_v2_64_4))]
  public enum CStngsCommsIEC_valTypes_LastVer
  {
    /// <summary>
    /// Repeats the 2.64.4 snapshot member by member, including the explicit valPintsStart and alias
    /// lines, so valTypeLast is 42 in both.
    /// </summary>
    valLL_K = 0,
    valLL_W,
    valLL_T0,
    valLL_T1,
    valLL_T2,
    valLL_T3,
    valAL_CfgAcceptBroadcastMessages,
    valAL_CfgCyclicDataTransmissionMode,
    valAL_CfgBackgroundScanMode,
    valAL_CfgTimestampSpontaneousSinglePoints,
    valAL_CfgTimestampCommandInfoSinglePoints,
    valAL_CfgTimestampSinglePointsReadReply,
    valAL_CfgTimestampSpontaneousDoublePoints,
    valAL_CfgTimestampCommandInfoDoublePoints,
    valAL_CfgTimestampDoublePointsReadReply,
    valAL_CfgTimestampSpontaneousMeasurementPoints,
    valAL_CfgTimestampMeasurementPointsReadyReply,
    valAL_CfgTimestampSpontaneousIntegratedTotals,
    valAL_CfgTimestampInterrogatedIntegratedTotals,
    valAL_CfgMeasurementPointsType,
    valAL_CfgSetPointOperateCommand,
    valAL_CfgMasterStationType,
    valAL_BinaryPointsEventsBufferSize,
    valAL_AnalogPointsEventsBufferSize,
    valAL_CommonAddressASDU,
    valAL_MaximumLenghtAPDU,
    valAL_CyclicDataTransmissionTimeout,
    valAL_BackgroundScanTimeout,
    valAL_SBOtimeout,
    valAL_ClockValidPeriod,
    valAL_AllowedDelayForTimestamp,
    valAL_Rsrvd1,
    valAL_Rsrvd2,
    valAL_Rsrvd3,
    valAL_Rsrvd4,
    valLayersLast,
    /// <summary>
    /// Needs the same explicit forms as the snapshot. If valSingleBinStatusPoints lost its alias it
    /// would become 37, and every later point entry would shift by one.
    /// </summary>
    valPintsStart = valLayersLast + 1,
    valSingleBinStatusPoints = valPintsStart,
    valDoubleBinStatusPoints,
    valSingleBinCommandPoints,
    valDoubleBinCommandPoints,
    valMeasurementIndicationPoints,
    valIntegratedTotalPoints,
    valTypeLast
  }

  /// <summary>
  /// value types for Modbus
  /// </summary>
  [EnumVersion("CStngsCommsModbus", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsModbus_valTypes
  {
    /// <summary>
    /// Modbus has three entries, 0 to 2, and valTypeLast 3.
    /// </summary>
    valSlaveAdr = 0,
    valReceptionTimeout,
    valAutomaticTimeout,
    valTypeLast,
  };

  /// <summary>
  /// value types for TCP/IP
  /// </summary>
  [EnumVersion("CStngsCommsTCPIP", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsTCPIP_valTypes
  {
    /// <summary>
    /// Positional numbering, interrupted once by the alias below.
    /// </summary>
    valIPsSrcAdr = 0,                   
    valIPsDstAdr,                       
    valIPsTrustedAdr1,                  
    valIPsTrustedAdr2,                  
    valIPsTrustedAdr3,                  
    /// <summary>
    /// Alias of valIPsTrustedAdr3; both are 4.
    /// </summary>
    valIPsAccessPntAdr = valIPsTrustedAdr3, 
    /// <summary>
    /// An implicit member is the previous line's value plus one, so this is 5 and the alias takes
    /// no slot of its own. The rest run up to valIPsLocalGateway at 20.
    /// </summary>
    valIPsTrustedAdr4,                  
    valIPsTrustedAdr5,                  
    valPPPsName,                        
    valPPPsPassword,                    
    valDNSsPrfSrv,                      
    valDNSsAltSrv,                      
    valIPTrustedMode,                   
    valTCPSrcPort,                      
    valTCPDstPort,                      
    valTCPbUDP,                         
    valPPPnMTU,                         
    valPPPbAuthMode,                    
    valPPPnMRU,                         
    valIPsLocalIP,                      
    valIPsLocalNetMask,                 
    valIPsLocalGateway,                 
    /// <summary>
    /// 21, one more than the last real entry, although 22 names come before it.
    /// </summary>
    valTypeLast                         
  };

  /// <summary>
  /// value types for WiFi
  /// </summary>
  [EnumVersion("CStngsCommsWiFi", "valTypes", "2.76.0", "mpm/include/stngscomms.h", "07ff598f5a5241b769fd24f3e067be3691c4beaa")]
  public enum CStngsCommsWiFi_valTypes
  {
    /// <summary>
    /// Ten WiFi entries, 0 to 9, all numbered by position.
    /// </summary>
    valWiFiMode = 0,                    
    valAPSSID,                          
    valAPPswd,                          
    valDNSIPAddr,                       
    valHiddenMode,                      
    valWiFiChannel,                     
    valIPAddr,                          
    valNetmask,                         
    valClientSSID,                      
    valClientPswd,                      
    /// <summary>
    /// 10. The only layout given here is 2.76.0, the same version in which elemWiFi appears in the
    /// element table.
    /// </summary>
    valTypeLast                         
  };

  /// <summary>
  /// port types for comms ports services
  /// </summary>
  [EnumVersion("CStngsCommsPort", "valTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsPort_valTypes
  {
    /// <summary>
    /// Positional numbering from 0, with one alias below.
    /// </summary>
    valCfgDTRmode = 0,                  
    valCfgDTRlvl,                       
    valCfgRTSmode,                      
    /// <summary>
    /// Alias of valCfgRTSmode at 2. valCfgRTSlvl continues at 3, so the alias does not shift later
    /// entries.
    /// </summary>
    valCfgFlowCtrl = valCfgRTSmode,     
    valCfgRTSlvl,                       
    valCfgDSR,                          
    valCfgCTS,                          
    valCfgDCD,                          
    valCfgParity,                       
    valCfgNumStopBits,                  
    valCfgDuplex,                       
    valCfgUextCheck,                    
    /// <summary>
    /// The port number and baud rate sit at 11 and 12, after the configuration entries 0 to 10.
    /// </summary>
    valPortN,                           
    valBaudRate,                        
    valTimeCharTimeout,                 
    valTimePreTx,                       
    valTimePostTx,                      
    valTimeTxDelay,                     
    valTimeFallDCD,                     
    valTimeLowDTR,                      
    valTimeInactive,                    
    valCAMode,                          
    valCAIdleTimeMin,                   
    valCARndmDelayMax,                  
    /// <summary>
    /// 23, after valCARndmDelayMax at 22; the 24 names before it share 23 values.
    /// </summary>
    valTypeLast                         
  };

  /// <summary>
  /// points types for element Map
  /// </summary>
  [EnumVersion("CStngsCommsPnt", "pntTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsCommsPnt_pntTypes
  {
    /// <summary>
    /// All five values are explicit, so reordering this line keeps 0 to 3 for the point kinds and 4
    /// for the sentinel.
    /// </summary>
    pntSingle = 0,   pntParam = 1,   pntUDDG  = 2,   pntUDDGparam  = 3,   pntTypeLast  = 4
  };

  /// <summary>
  /// values of comms points
  /// </summary>
  [EnumVersion("CStngsComms", "commsPntValTypes", "2.82.1", "mpm/include/stngscomms.h", "TELCOMMS (2.82.001)-(17.05.2023)")]
  public enum CStngsComms_commsPntValTypes_v2_82_1 {
    /// <summary>
    /// Written on three lines but numbered by position as one list: commsPntValEnable 0 through
    /// commsPntValTimeout 14, then commsPntValCoeff 15 and the sentinel 16.
    /// </summary>
    commsPntValEnable = 0, commsPntValLogN, commsPntValClass, commsPntValVarSt, commsPntValVarEv, commsPntValDeadband, commsPntValUDDGIdAttrib, commsPntValUDDGIdCRC, 
    commsPntValAddress, commsPntValGroup, commsPntValMode, commsPntValSpontaneous, commsPntValRequiredSelect, commsPntValDeadbandAddress, commsPntValTimeout, 
    commsPntValCoeff, commsPntValTypeLast
  };

  /// <summary>
  /// values of comms points
  /// </summary>
  [EnumVersion("CStngsComms", "commsPntValTypes", "2.51.0", "mpm/include/stngscomms.h", "RC02E_Release_2.51E")]
  public enum CStngsComms_commsPntValTypes_v2_51_0
  {
    /// <summary>
    /// Same first fifteen entries as 2.82.1 without commsPntValCoeff, so commsPntValTypeLast is 15.
    /// </summary>
    commsPntValEnable = 0, commsPntValLogN, commsPntValClass, commsPntValVarSt, commsPntValVarEv, commsPntValDeadband, commsPntValUDDGIdAttrib, commsPntValUDDGIdCRC, 
    commsPntValAddress, commsPntValGroup, commsPntValMode, commsPntValSpontaneous, commsPntValRequiredSelect, commsPntValDeadbandAddress, commsPntValTimeout, 
    commsPntValTypeLast
  };

  /// <summary>
  /// values of comms points
  /// </summary>
  [EnumVersion("CStngsComms", "commsPntValTypes", "2.45.0", "mpm/include/stngscomms.h", "RC02E_Release_2_45")]
  public enum CStngsComms_commsPntValTypes_v2_45_0
  {
    /// <summary>
    /// Holds only the first eight entries, commsPntValEnable 0 to commsPntValUDDGIdCRC 7, so the
    /// sentinel is 8. The later layouts append after these without renumbering them.
    /// </summary>
    commsPntValEnable = 0, commsPntValLogN, commsPntValClass, commsPntValVarSt, commsPntValVarEv, commsPntValDeadband, commsPntValUDDGIdAttrib, commsPntValUDDGIdCRC, 
    commsPntValTypeLast
  };

  /// <summary>
  /// values of comms points
  /// </summary>
  [EnumLastVersion(typeof(CStngsComms_commsPntValTypes_v2_82_1))]
  public enum CStngsComms_commsPntValTypes_LastVer {
    /// <summary>
    /// One member per line, copying the 2.82.1 snapshot that packs them onto three lines. The order
    /// must stay identical so that commsPntValCoeff is 15 and commsPntValTypeLast 16 in both.
    /// </summary>
    commsPntValEnable = 0,
    commsPntValLogN,
    commsPntValClass,
    commsPntValVarSt,
    commsPntValVarEv,
    commsPntValDeadband,
    commsPntValUDDGIdAttrib,
    commsPntValUDDGIdCRC,
    commsPntValAddress,
    commsPntValGroup,
    commsPntValMode,
    commsPntValSpontaneous,
    commsPntValRequiredSelect,
    commsPntValDeadbandAddress,
    commsPntValTimeout,
    commsPntValCoeff,
    commsPntValTypeLast
  }

  /// <summary>
  /// points types for binary inputs
  /// </summary>
  [EnumVersion("CStngsCommsPort", "commsPntsIECTypes", "2.51.0", "mpm/include/stngscomms.h", "RC02E_Release_2.51E")]
  public enum CStngsCommsPort_commsPntsIECTypes
  {
    /// <summary>
    /// Six point kinds, 0 to 5, in the same order as the IEC point entries valSingleBinStatusPoints
    /// 36 to valIntegratedTotalPoints 41. Adding valPintsStart to a value here gives the matching
    /// IEC entry: commsPntsMeasurementIndication 4 plus 36 is 40, valMeasurementIndicationPoints.
    /// </summary>
    commsPntsSingleBinStatus = 0,
    commsPntsDoubleBinStatus,
    commsPntsSingleBinCommands,
    commsPntsDoubleBinCommands,
    commsPntsMeasurementIndication,
    commsPntsIntegratedTotals,
    /// <summary>
    /// 6, the number of point kinds.
    /// </summary>
    commsPntsLast
  }
}

/*
 * Holds the settings for connecting to a controller and converts them to and from a flat list of
 * CMTaskParam name/value pairs. GetParams writes each setting under a given prefix and skips
 * optional ones that are unset. CreateFromParams rebuilds an instance by matching parameter names,
 * so any setting left out keeps its default of false, null or 0. Clone gives a separate shallow
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data
{
  [Serializable]
  public class CMConnectionCfg
  {
    /// <summary>
    /// Параметры подключения, вычисляемые до подключения
    /// </summary>
    public eCMConnectionTypes ConnectionType { get; set; }
    public bool UsePassword { get; set; }
    public string Password { get; set; }
    public int? TimeoutSec { get; set; }
    public bool COMPortAutodetect { get; set; }
    public int? COMPortNo { get; set; }
    public string COMPortSettings { get; set; }
    public int StateSendIntervalSec { get; set; }
    public string IPAddress { get; set; }
    /// <summary>
    /// Strips a port suffix: "host:502" gives "host". An address without a colon comes back
    /// trimmed, and an empty address gives null.
    /// </summary>
    public string IPWithoutPort 
    { 
      get 
      {
        if (!IPAddress.IsEmpty())
          return IPAddress.Split(':')[0].Trim();
        return null;
      } 
    }
    /// <summary>
    /// Можно ли использовать настройку таймаута
    /// </summary>
    [XmlIgnore]
    public bool UseTimeout 
    { 
      // True only for RS232 connections; being derived, it is left out of XML serialization.
      get 
      {
        return ConnectionType == eCMConnectionTypes.RS232;
      } 
    }
    public bool LoadLogs { get; set; }

    /// <summary>
    /// Параметры подключения, вычисляемые до подключения
    /// </summary>
    public List<CMTaskParam> GetParams(string prefix)
    {
      // ConnectionType, COMPortAutodetect and StateSendIntervalSec are always emitted; the other
      // settings are emitted only when set or true.
      var rt = new List<CMTaskParam>();      
      rt.Add(new CMTaskParam(prefix, "ConnectionType", ConnectionType)); 
      // Password is emitted only inside this branch. A password with UsePassword false is
      // therefore not passed on, and the parsed config ends up with UsePassword false and Password
      // null.
      if (UsePassword)
      {
        rt.Add(new CMTaskParam(prefix, "UsePassword", UsePassword));
        if (!Password.IsEmpty())
          rt.Add(new CMTaskParam(prefix, "Password", Password));
      }
      if (TimeoutSec != null)
        rt.Add(new CMTaskParam(prefix, "TimeoutSec", TimeoutSec));
      rt.Add(new CMTaskParam(prefix, "COMPortAutodetect", COMPortAutodetect));
      if (COMPortNo != null)
        rt.Add(new CMTaskParam(prefix, "COMPortNo", COMPortNo));
      if (!COMPortSettings.IsEmpty())
        rt.Add(new CMTaskParam(prefix, "COMPortSettings", COMPortSettings));
      rt.Add(new CMTaskParam(prefix, "StateSendIntervalSec", StateSendIntervalSec));
      if (!IPAddress.IsEmpty())
        rt.Add(new CMTaskParam(prefix, "IPAddress", IPAddress));
      if (LoadLogs)
        rt.Add(new CMTaskParam(prefix, "LoadLogs", LoadLogs));
      return rt;
    }

    /// <summary>
    /// Поиск и создание объекта с разобранными данными из параметров (использовать при подключении)
    /// </summary>
    /// <param name="taskparams">Параметры подключения, предварительно полученные методом GetParams</param>    
    /// <returns></returns>
    public static CMConnectionCfg CreateFromParams(IEnumerable<CMTaskParam> taskparams)
    {
      CMConnectionCfg rt = null;
      // A null list yields null rather than an empty config.
      if (taskparams != null)
      {
        rt = new CMConnectionCfg();
        foreach (var param in taskparams)
        {
          // Names not listed here are ignored, and a repeated name overwrites the earlier value.
          // Enum.Parse, bool.Parse and int.Parse throw on values they cannot parse.
          switch (param.Name)
          {
            case "ConnectionType":
              rt.ConnectionType = (eCMConnectionTypes)Enum.Parse(typeof(eCMConnectionTypes), param.Value);
              break;
            case "UsePassword":
              rt.UsePassword = bool.Parse(param.Value);
              break;
            case "Password":
              rt.Password = param.Value;
              break;
            case "TimeoutSec":
              // An empty value leaves TimeoutSec null instead of reaching int.Parse.
              if (!param.Value.IsEmpty())
                rt.TimeoutSec = int.Parse(param.Value);
              break;
            case "COMPortAutodetect":
              rt.COMPortAutodetect = bool.Parse(param.Value);
              break;
            case "COMPortNo":
              if (!param.Value.IsEmpty())
                rt.COMPortNo = int.Parse(param.Value);
              break;
            case "COMPortSettings":
              rt.COMPortSettings = param.Value;
              break;
            case "StateSendIntervalSec":
              // Parsed without an empty check; GetParams always emits this value.
              rt.StateSendIntervalSec = int.Parse(param.Value);
              break;
            case "IPAddress":
              rt.IPAddress = param.Value;
              break;
            case "LoadLogs":
              rt.LoadLogs = bool.Parse(param.Value);
              break;
          }          
        }
      }
      return rt;
    }

    public CMConnectionCfg Clone()
    {
      // MemberwiseClone copies every field, and all fields are value types or strings, so changing
      // the copy leaves the original as it was.
      return (CMConnectionCfg)MemberwiseClone();
    }
  }
}

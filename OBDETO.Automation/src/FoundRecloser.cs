/*
 * Serializable description of a recloser, built from RC5 base info: its serial number as the
 * device id, its RC type, its parsed firmware version and its password mode. Functionality is not
 * stored; it is derived from series and RC type on each read.
 */
using OBDETO.AllDevices.RC5;
using CYDENOR.Common;

namespace OBDETO.Automation
{
  [System.Serializable]
  public class FoundRecloser
  {
    internal FoundRecloser(RC5BaseInfo info)
    {
      Series    = eDevSeries.RC5;
      DeviceId  = info.DevSerialNo.ToString();
      RCType    = (int)info.RCType;
      Firmware  = AllDevices.RecloserHelper.GetFwVer(info.MPMVersionString, eDevSeries.RC5);
      ChangeFunctionalityPasswordType = info.PasswordMode;
    }

    public eDevSeries Series { get; set; }

    public string DeviceId { get; set; }

    public int RCType { get; set; }

    public eCMFunctionality Functionality
    {
      get { return AllDevices.RecloserHelper.GetFunctionality(Series, RCType); }
    }

    public System.Version Firmware { get; set; }

    internal uint ChangeFunctionalityPasswordType { get; set; }
  }
}

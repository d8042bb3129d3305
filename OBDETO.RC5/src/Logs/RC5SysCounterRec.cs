/*
 * Extends the system log record with an integer counter: storage gains a third field after event
 * type and message, and the display row gains a Value column filled after the base class fills its
 * own.
 */
using TEL = CYDENOR;
namespace OBDETO.RC5.Logs {


[System.Serializable]
public class RC5SysCounterRec : RC5SysLogRec
{
	[System.Xml.Serialization.XmlAttribute("Val")]
	public int Value { get; set; }

	protected override MellaVan.Data.eSysStructs GetRecStructType()
	{
		return MellaVan.Data.eSysStructs.CNTR;
	}

	protected override bool FromStorage(string[] parts, int startIdx)
	{
		// Reads fields in the order ToStorage writes them; missing trailing fields leave
		// properties unset, and a non-numeric number makes int.Parse throw.
		if (parts.Length > startIdx) {
			this.EventType = int.Parse(parts[startIdx]);
			if (parts.Length > startIdx + 1) {
				this.Message = parts[startIdx + 1];
				if (parts.Length > startIdx + 2) this.Value = int.Parse(parts[startIdx + 2]);
			}
			return true;
		}
		return false;
	}

	public override string ToStorage(string providerVer)
	{
		return base.ToStorage(providerVer, this.EventType, this.Message, this.Value);
	}

	public override void ToVisualTableRow(System.Data.DataRow dr, int rcType, System.Version fwVer, MellaVan.Data.Metabase meta, TEL.Common.eLangs lang, bool devMode, TEL.Common.eBuildTypes buildType, OBDETO.Data.LogRecCache cache)
	{
		base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
		try {
			dr["Value"] = this.Value;
		} catch (System.Exception e) {
			throw e;
		}
	}
}
}

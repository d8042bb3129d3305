/*
 * Holds a system event's type and message: FromStorage parses them from split storage fields
 * starting at startIdx, ToStorage passes them in that same order to the base formatter, and
 * ToVisualTableRow writes them to the Event and Message columns after the base columns.
 */
using TEL = CYDENOR;
namespace OBDETO.RC5.Logs {


[System.Serializable]
public class RC5SysLogRec : RC5BaseLogRec
{
	private string _Message;

	[System.Xml.Serialization.XmlAttribute("EventType")]
	public int EventType { get; set; }

	[System.Xml.Serialization.XmlAttribute("Msg")]
	public string Message { get => _Message; set => _Message = value; }

	protected override MellaVan.Data.eSysStructs GetRecStructType()
	{
		return MellaVan.Data.eSysStructs.SYS;
	}

	protected override bool FromStorage(string[] parts, int startIdx)
	{
		// Returns false only when no field exists at startIdx; a lone event type with no message
		// is still accepted.
		if (parts.Length > startIdx) {
			this.EventType = int.Parse(parts[startIdx]);
			if (parts.Length > startIdx + 1) {
				this.Message = parts[startIdx + 1];
			}
			return true;
		}
		return false;
	}

	public override string ToStorage(string providerVer)
	{
		return base.ToStorage(providerVer, this.EventType, this.Message);
	}

	public override void ToVisualTableRow(System.Data.DataRow dr, int rcType, System.Version fwVer, MellaVan.Data.Metabase meta, TEL.Common.eLangs lang, bool devMode, TEL.Common.eBuildTypes buildType, OBDETO.Data.LogRecCache cache)
	{
		base.ToVisualTableRow(dr, rcType, fwVer, meta, lang, devMode, buildType, cache);
		try {
			dr["Event"] = this.EventType;
			dr["Message"] = this.Message;
		} catch (System.Exception e) {
			throw e;
		}
	}
}
}

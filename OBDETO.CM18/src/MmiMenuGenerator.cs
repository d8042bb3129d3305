/*
 * Generates the menu description for a CM18 unit: screen XML files, one string table of English
 * and Russian captions, and one rule file. A generator stores a firmware version, a function
 * configuration, a metabase and a Full flag. Create then fills three shared collections. Screens
 * come from the settings, indication, control and main-menu builders. Strings fills as a side
 * effect of every GetEN call, and Rules comes from a separate walk of the settings tree.
 * Protection settings are built from Group1 and Side1 only, with {group}, {pm} and {N} references
 * whose values come from link parameters or rule variables. Save, to a folder or a zip, only
 * serializes what the last Create left, so Create must run first.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.CM18.Mellerio;
using MellaVan.Data.Dto;
using OBDETO.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ionic.Zip;

namespace OBDETO.CM18
{
    /// <summary>
    /// Create changes Screens, Strings and Rules, and both Save overloads read them, so one
    /// instance serves one Create-then-Save sequence at a time.
    /// </summary>
    class MmiMenuGenerator
    {
		/// <summary>
		/// NeedSkip and GetEnableRuleParams test nodes and condition groups against this version.
		/// When it is null, CreateStngsScreens passes null as the version text of its default
		/// settings.
		/// </summary>
		readonly Version FwVer;
        readonly CMFuncConf FuncConf;
        readonly Metabase Meta;
        /// <summary>
        /// When true, NeedSkip keeps every node, so screens also list unsupported and hidden
        /// points. Rules do not depend on this flag, because GetEnableRuleParams checks FwVer
        /// either way.
        /// </summary>
        readonly bool Full;

        /// <summary>
        /// Create fills this in the order settings, indication, control, main menu, and each entry
        /// becomes one XML file in Save.
        /// </summary>
        readonly List<mmi_screen> Screens = new List<mmi_screen>();
        /// <summary>
        /// Keyed by English caption. Create seeds it from log strings and GetEN adds entries as
        /// screens are built, so its content depends on which nodes were kept.
        /// </summary>
        readonly Dictionary<string, mmi_string> Strings = new Dictionary<string, mmi_string>();
        /// <summary>
        /// Rules.Add collects rules under the DS prefix computed by RuleParams. CreateRules later
        /// replaces its groups with merged ones and sets its variables.
        /// </summary>
        readonly mmi_rules Rules = new mmi_rules();

        /// <summary>
        /// Only stores its arguments; trees and default settings are loaded later, inside Create.
        /// </summary>
        public MmiMenuGenerator(Version fwVer, CMFuncConf funcConf, Metabase meta, bool full = false)
		{
			FwVer = fwVer;
            FuncConf = funcConf;
            Meta = meta;
            Full = full;
        }

        /// <summary>
        /// A single group screen serves all four protection groups. Links from the prot-settings
        /// screen pass {group} and {group-title} to it.
        /// </summary>
        private const string SCREENID_ProtGroup = "prot-group";
        private const string SCREENID_Prot = "prot-settings";
        /// <summary>
        /// Root of the settings menu; CreateMainScreen links to this same id.
        /// </summary>
        private const string SCREENID_Settings = "settings";
        private const string SCREENID_Indication = "indication";
        private const string SCREENID_Control = "control";
        private const string SCREENID_MainMenu = "main-menu";

        /// <summary>
        /// Template names put on the top and bottom bars by CreateScreen; the bar layouts
        /// themselves are not defined in this class.
        /// </summary>
        private const string BARID_Top = "generic-top";
        private const string BARID_Bottom = "generic-bottom";

        /// <summary>
        /// Characters per screen line. CalcCols gives the value column as a percentage of this
        /// width and tests captions and values against it.
        /// </summary>
        private const int MAX_Screen_Len = 38;

        /// <summary>
        /// Reference table of expected titles and column widths. Create looks up each generated
        /// screen in it by ScreenId.
        /// </summary>
        class ScreenTmpInfo
        {
            /// <summary>
            /// Each row holds five tab-separated fields, in the order OldScreenId, Title, cols,
            /// ver, ScreenId. Where several rows share a ScreenId, Create's FirstOrDefault only
            /// ever sees the first of them.
            /// </summary>
            private const string DATA = @"
sett-group-ar	Autoreclosing (AR)		5	
sett-group-br	Backfeed restoration		4	prot-cat-br-settings
sett-group-bw	Broken Wire		2	prot-cat-bw-settings
sett-group-cae	Common auxil.elements		3	prot-cat-cae-settings
control-data	Control data		1	control
sett-group-d	Differential		3	prot-cat-d-settings
indication-data	Indication data		7	indication
sett-group-lso	Lost supply & overload		4	prot-cat-lso-settings
main-menu	Main Menu		3	main-menu
sett-group-m	Motor		3	prot-cat-m-settings
group-1	{group-title}		1	prot-group
prot-settings	Protection settings		2	prot-settings
sett-group-sb	Section and Breaker		4	prot-cat-sb-settings
settings	Settings		3	settings
sett-group-sc	Short Circ.& Earth Fault		8	prot-cat-sc-settings
sett-group-sf	System Fault		3	prot-cat-sf-settings
sett-group-uov	Under/Over voltage		3	prot-cat-uov-settings
drve-indication	DRVE. Indication	/39	2	drve-indication
drve-settings	DRVE. Settings	/19	5	sys-drve-settings
general-settings	General settings	/47	3	sys-general-settings
mmi-common-settings	Common settings	/39	3	sys-mmi-common-settings
mmi-key-settings	Key settings	34/	1	sys-mmi-key-settings
mmi-led-settings	LED settings	/21	2	sys-mmi-led-settings
mmi-log-settings	Log settings	/25	1	sys-mmi-log-settings
mmi-open-close-settings	Open/Close settings	/9	3	sys-mmi-openclose-settings
mmi-security-settings	Security settings	/37	1	sys-mmi-security-settings
mmi-settings	MMI. Settings 		1	sys-mmi-settings
pse-indication	PSE. Indication	/41	2	pse-indication
pse-settings	PSE. Settings	/13	2	sys-pse-settings
rtc-indication	RTC. Indication	/29	2	rtc-indication
rtc-settings	RTC. Settings	/35	1	sys-rtc-settings
system-settings	System settings		4	sys-settings
abrr-settings	ABRR Settings	/19	7	prot-abrr-settings
af-settings	AF{N} Settings	/39	3	prot-af-settings
ardis-settings	ARDIS Settings	/27	6	prot-ardis-settings
arls-settings	ARLS Settings	/19	7	prot-arls-settings
aroc-settings	AROC Settings	/27	10	prot-aroc-settings
arof-settings	AROF Settings	/19	7	prot-arof-settings
arov-settings	AROV Settings	/19	7	prot-arov-settings
arsec-settings	ARSEC Settings	/19	3	prot-arsec-settings
arsef-settings	ARSEF Settings	/27	9	prot-arsef-settings
art-settings	ART Settings	/21	5	prot-art-settings
aruf-settings	ARUF Settings	/19	7	prot-aruf-settings
aruv-settings	ARUV Settings	/19	8	prot-aruv-settings
bf-settings	BF Settings	/19	7	prot-bf-settings
ccv-settings	CCV Settings	/19	6	prot-ccv-settings
clp-settings	CLP Settings	/11	6	prot-clp-settings
cu-settings	CU Settings	/19	9	prot-cu-settings
difl-settings	DIFL Settings	/19	7	prot-difl-settings
dift-settings	DIFT Settings	/16	1	prot-dift-settings
dis-settings	DIS{N} Settings	/43	19	prot-dis-settings
ef-settings	EF{N} Settings	/29	14	prot-ef-settings
ef4-settings	EF4 Settings	/29	4	prot-ef4-settings
es-settings	ES Settings	/13	1	prot-es-settings
hlef-settings	HLEF Settings	/29	5	prot-hlef-settings
hlnsoc-settings	HLNSOC Settings	/29	5	prot-hlnsoc-settings
hloc-settings	HLOC Settings	/29	4	prot-hloc-settings
hlsef-settings	HLSEF Settings	/29	7	prot-hlsef-settings
hrm-settings	HRM Settings	/19	7	prot-hrm-settings
iabr-settings	IABR Settings	/45	2	prot-iabr-settings
ls-settings	LS Settings	/19	6	prot-ls-settings
mabr-settings	MABR Settings	/19	2	prot-mabr-settings
mol-settings	MOL{N} Settings	/19	3	prot-mol-settings
msd-settings	MSD Settings	/13	5	prot-msd-settings
msts-settings	MSTS Settings	/19	1	prot-msts-settings
mup-settings	MUP Settings	/19	7	prot-mup-settings
nsoc-settings	NSOC{N} Settings	/29	16	prot-nsoc-settings
nvs-settings	NVS Settings	/19	7	prot-nvs-settings
oc-settings	OC{N} Settings	/29	15	prot-oc-settings
of-settings	OF{N} Settings	/19	9	prot-of-settings
ol-settings	OL{N} Settings	/21	8	prot-ol-settings
op-settings	OP Settings	/21	6	prot-op-settings
ov-settings	OV{N} Settings	/19	7	prot-ov-settings
prot-ind	Prot. Indication	/47	15	
rocof-settings	ROCOF Settings	/19	9	prot-rocof-settings
sd-settings	SD Settings	/13	6	prot-sd-settings
sec-settings	SEC Settings	/19	9	prot-sec-settings
sef-settings	SEF Settings	/29	23	prot-sef-settings
si-settings	SI Settings	/11	5	prot-si-settings
smef-settings	SMEF Settings	/19	3	prot-smef-settings
smoc-settings	SMOC Settings	/19	3	prot-smoc-settings
tdd-settings	TDD Settings	/19	7	prot-tdd-settings
tfl-settings	TFL Settings	/19	11	prot-tfl-settings
thd-settings	THD Settings	/19	6	prot-thd-settings
uf-settings	UF{N} Settings	/19	9	prot-uf-settings
uv-settings	UV{N} Settings	/19	8	prot-uv-settings
vrc-settings	VRC Settings	/19	9	prot-vrc-settings
vu-settings	VU Settings	/19	8	prot-vu-settings
vvs-settings	VVS Settings	/19	8	prot-vvs-settings
me-energies	ME. Energies	/19	4	me-enrg-indication
me-frequencies-and-angles	ME. Frequencies&Angles	/19	6	me-freqandangle-indication
me-frequencies-and-angles_prot	Freq. & Angles	/21	5	me_prot-freqandangle-indication
me-indication-data	ME. Indication		1	me-indication
me-malfunctions-and-warnings	ME. Malf. & Warnings	70/	3	me-malfandwarn-indication
me-phase-current-harmonics	ME. Phase curr.harmonics	/19	4	me-phcurharm-indication
me-phase-current-harmonics_prot	Ph.curr.harmon.	/19	3	me_prot-phcurharm-indication
me-phase-currents	ME. Phase currents	70/	3	me-phcur-indication
me-phase-currents_prot	Phase currents	/25	6	me_prot-phcur-indication
me-phase-to-phase-voltages	ME. Ph.-to-Ph.voltages	/17	5	me-p2pvolt-indication
me-phase-voltage-harmonics	ME. Phase volt.harmonics	/13	4	me-phvoltharm-indication
me-phase-voltage-harmonics_prot	Phase volt.harmonics	/13	7	me_prot-phvoltharm-indication
me-phase-voltages	ME. Phase voltages	81/	3	me-phvolt-indication
me-phase-voltages_prot	Phase voltages	81/	8	me_prot-phvolt-indication
me-power-factors	ME. Power factors	/13	4	me-pf-indication
me-powers	ME. Powers	/17	5	me-pwr-indication
me-powers_prot	Powers	/25	8	me_prot-pwr-indication
me-protection-data	ME. Protection		2	me_prot-indication
me-residual-current-harmonics	ME. Res.curr.harmonics	/19	5	me-rescurharm-indication
me-residual-current-harmonics_prot	Res.curr.harmonics	/19	5	me_prot-rescurharm-indication
me-sequences	ME. Sequences	/17	5	me-seq-indication
me-sequences_prot	Sequences	/25	10	me_prot-seq-indication
me-settings-ca-current-sensor	ME.CA curr.sensors	/50	5	sys-me-ca-settings
me-settings-general-settings	ME.General settings	/61	4	sys-me-general-settings
me-settings-phase-current-sensors	ME.Ph.curr.sensors	/50	5	sys-me-phcur-settings
me-settings-residual-current-sensor	ME.Resid.curr.sensor	/50	4	sys-me-rescur-settings
me-settings-service-settings	ME. Service settings	/19	1	sys-me-svc-settings
me-settings-side-m-phase-voltage-sensors	ME.Side- ph.U sensors	/50	3	sys-me-phvm-settings
me-settings-side-p-phase-voltage-sensors	ME.Side+ ph.U sensors	/50	2	sys-me-phvp-settings
me-settings	ME. Settings 		1	sys-me-settings
external-control-statuses-settings	ECS.Settings	/11	1	sys-idc-ecs-settings
fault-profile-settings	Fault Profile.Sett.	/11	1	sys-idc-fltprof-settings
idc-change-messages-indication	IDC.Change Messages	/9	1	   !Одна точка SystSetUpload
idc-change-messages-settings	Change Mess.Sett.	/11	5	sys-idc-chmsgs-settings
idc-comms-log-indication	IDC.Comms Log	/9	2	   !Одна точка Evt_MMISesStart
idc-comms-log-settings	Comms Log.Sett.	/11	6	sys-idc-commslog-settings
idc-event-log-indication	IDC.Event Log	/9	2	   !Две точки EventLog.SC_Fault
idc-event-log-settings	Event Log.Sett.	/11	2	sys-idc-eventlog-settings
idc-external-control-statuses-settings	ECS.Settings	/11	4	sys-idc-ecs-settings
idc-external-control-statuses	IDC.Extern.contr.statuses	/19	3	idc-ecs-indication
idc-fault-profile-settings	Fault Profile.Sett.	/11	4	sys-idc-fltprof-settings
idc-identification	IDC.Identification	27/	5	idc-ident-indication
idc-indication-data	IDC. Indication		5	idc-indication
idc-lifetime-counters	IDC.Lifetime Counters	70/	3	idc-lifetimects-indication
idc-load-profile-settings	Load Profile.Sett.	/11	4	sys-idc-ldprof-settings
idc-log-filling-counters	IDC.Log Fill.Counters	/9	5	idc-logfillingcts-indication
idc-malfunction-log-indication	IDC.Malfunction Log	/9	1	   !Одна точка MalfLog.CM.Fault
idc-malfunction-log-settings	Malf.Log.Sett.	/11	4	sys-idc-malflog-settings
idc-oscillography-indication	IDC.Oscillography	/27	2	me-adc-indication
idc-oscillography-settings	Oscillography.Sett.	/19	6	sys-idc-osc-settings
idc-power-network-statistics-settings	Pow.net.stat.Sett.	/17	1	sys-idc-pwrntwrkstat-settings
idc-power-network-statistics	IDC.Power network stat.	/19	9	idc-pns-indication
idc-power-quality-event-log-indication	IDC.Power Qual.Event Log	/9	2	   !Одна точка VoltSagDet
idc-power-quality-event-log-settings	PQEL.Settings	/11	4	sys-idc-pqelog-settings
idc-prot-counters-screen	IDC.Prot. Counters		5	   !Разделить на Trip counters и Reclosure counters
idc-prot-counters	Protection counters	/17	5	idc-protcts-indication
idc-protection-statuses	IDC.Prot. Statuses	90/	8	idc-protsts-indication
idc-reclosure-autoreclosing-counters-screen	Autoreclosing	/17	2	
idc-reclosure-backfeed-restoration-counters-screen	Backfeed restoration	/17	2	
idc-reclosure-counters-screen	Reclosure counters		2	
idc-reclosure-counters	Reclosure counters	/17	6	
idc-reclosure-short-circuit-and-earth-fault-counters-screen	Short Circ.& Earth Fault	/17	3	
idc-settings	IDC.Settings		2	sys-idc-settings
idc-standart-indication-signals	IDC.Standard Ind.Signals	70/	3	idc-std-indication
idc-trip-backfeed-restoration-counters-screen	Backfeed restoration	/17	2	
idc-trip-broken-wire-counters-screen	Broken Wire	/17	1	
idc-trip-counters-screen	Trip counters		2	
idc-trip-short-circuit-counters	Short Circuit and Earth Fault	/17	1	
idc-trip-counters-short-circuit-screen	Short Circ.& Earth Fault	/17	4	
idc-trip-counters	Trip counters		3	
idc-trip-differential-counters-screen	Differential	/17	2	
idc-trip-lost-supply-and-overload-counters-screen	Lost supply & overload	/17	2	
idc-trip-motor-counters-screen	Motor	/17	2	
idc-trip-section-and-breaker-counters-screen	Section and Breaker	/17	2	
idc-trip-short-circuit-counters-screen	SC and Earth Fault	/17	3	
idc-trip-system-fault-counters-screen	System Fault	/17	1	
idc-trip-under-over-voltage-counters-screen	Under/Over voltage	/17	1	
idc-uddg-indication	IDC.UDDG	/27	1	idc-uddg_out-indication
idc-uddg-settings	UDDG.Settings	/11	1	sys-idc-uddg_limits-settings
load-profile-settings	Load Profile.Sett.	/11	1	sys-idc-ldprof-settings
malfunction-log-settings	Event Log.Sett.	/11	1	sys-idc-malflog-settings
oscillography-settings	Oscillography.Sett.	/19	1	sys-idc-osc-settings
power-network-statistics-settings	Pow.net.stat.Sett.	/17	1	sys-idc-pwrntwrkstat-settings
power-quality-event-log-settings	PQEL.Settings	/11	1	sys-idc-pqelog-settings
agt-indication-data	AGT. Indication	/19	1	  !Одна точка AGT.Ind.ActiveGroup
comms-settings	Settings		2	comms-settings
ioi-indication-data	IOI. Indication	/23	1	ioi-indication
ioi-settings	IOI. Settings	/37	2	comms-ioi-settings
mmi-indication-data	MMI. Indication	/19	2	mmi-indication
rci1-indication-data	RCI1. Indication	/19	1	
ca-accounting-settings	Accounting settings	/19	2	ca-accounting-settings
ca-change-messages-settings	CA.Change mess.sett.	/11	3	ca-changelog-settings
ca-control-settings	CA.Control settings	/7	4	ca-control-settings
ca-energy-accounting-by-months-log-settings	CA.En.acc.mon.log sett.	/9	2	ca-monthlog-settings
ca-energy-accounting-log-settings	CA.Ener.accoun.log sett.	/11	4	ca-log-settings
ca-energy-counters	CA. Energy counters	/21	5	ca-enrgcts-indication
ca-event-log-settings	CA.Event log.sett.	/11	2	ca-eventlog-settings
ca-indication-parameter-settings	CA.Ind.param.sett.	/13	4	ca-indparam-settings
ca-indication	CA. Indication 		4	ca-indication
ca-month-energy-counters	Month energy counters	/21	5	ca-monthenrgcts-indication
ca-phase-currents	CA. Phase currents	/19	2	ca-phcur-indication
ca-phase-voltages	CA. Phase voltages	/17	3	ca-phvolt-indication
ca-power-direction-indication-settings	CA.Power dir.ind.sett.	/11	4	ca-powerdirind-settings
ca-power-factors	CA. Power factors	/13	1	ca-pf-indication
ca-powers	CA. Powers	/13	3	ca-pwr-indication
ca-security-settings	CA.Secur.settings	/19	3	ca-security-settings
ca-settings	CA. Settings 		1	ca-settings
ca-status-signals	CA. Status signals	/29	1	ca-stsig-indication
ca-vectors	CA. Vectors	/19	3	ca-vect-indication
ca-verification-mode	CA. Verification mode	/21	4	ca-vermod-indication
";
            /// <summary>
            /// One row of the screen table: old id, title, column split such as "/39", a count
            /// column, and the current screen id that Create matches against.
            /// </summary>
            public string OldScreenId { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// Create compares this with the "/NN" string that CalcCols produced for the matching
            /// screen.
            /// </summary>
            public string cols { get; set; }
            public string ver { get; set; }
            public string ScreenId { get; set; }

            /// <summary>
            /// Parses DATA again on every call and returns new objects in table order. That order
            /// is what lets FirstOrDefault in Create resolve duplicate ids to the earliest row.
            /// </summary>
            public static ScreenTmpInfo[] Load()
            {
                var res = new List<ScreenTmpInfo>();

                // Lines are split on CRLF, so the table only parses when the source file keeps
                // Windows line endings; with LF-only endings the whole table becomes one line.
                foreach (var s in DATA.Split("\r\n"))
                {
                    // The line break right after the opening quote makes the first split element
                    // empty; this check drops it and any blank line.
                    if (!s.IsEmpty())
                    {
                        // Every non-empty line must have at least five tab-separated fields,
                        // otherwise indexing params_[4] throws; trailing empty fields still count,
                        // so a line ending in a tab yields an empty ScreenId.
                        var params_ = s.Split('\t');

                        var info = new ScreenTmpInfo()
                        {
                            OldScreenId = params_[0],
                            Title = params_[1],
                            cols = params_[2],
                            ver= params_[3],
                            ScreenId= params_[4],
                        };

                        res.Add(info);
                    }
                }

                return res.ToArray();
            }
        }


        /// <summary>
        /// Splits a rule's target and condition addresses into a shared DS prefix, which names the
        /// rule group, and short point names relative to that prefix.
        /// </summary>
        private class RuleParams
        {
            readonly MellaVan.Data.Dto.StructTreeNode Target;
            readonly MellaVan.Data.Dto.StructTreeNode CondNode;

            /// <summary>
            /// Computes DSprefix, TargetPoint and CondPoint once from the two nodes. Both points
            /// come out relative to the same prefix, and that prefix is also the key under which
            /// Rules.Add groups the rule.
            /// </summary>
            public RuleParams(MellaVan.Data.Dto.StructTreeNode target, MellaVan.Data.Dto.StructTreeNode condNode)
            {
                // Protection settings are rewritten into the generic "Prot.Sett.Grp{group}.<DS>."
                // form so one rule serves all four groups; under Side1 a "+" side marker becomes
                // "{pm}" so the rule covers both sides.
                string GetDSprefix(MellaVan.Data.Dto.StructTreeNode node)
                {
                    // Outside protection, the prefix is the node's LastDS as it is, with no
                    // trailing dot added.
                    var res = node.LastDS;
                    if (node.Path.Contains(marker_Prot))
                    {
                        var DS = node.LastDS;
                        // Only Side1 addresses get the {pm} rewrite; Side2 and group-level
                        // addresses keep their DS text inside the generic prefix.
                        if (node.Path.Contains("Side1"))
                        {
                            // Examples: DS "OC+" becomes "OC{pm}" and DS "OC+.Stage" becomes
                            // "OC{pm}.Stage". TrimEnd drops every trailing plus, not only the last
                            // one.
                            if (DS.EndsWithI("+"))
                                DS = DS.TrimEnd('+') + ParamRef(PARAM_pm);
                            else if (DS.Contains("+."))
                                DS = DS.Replace("+.", ParamRef(PARAM_pm) + ".");
                        }

                        // Example: DS "OC{pm}" yields "Prot.Sett.Grp{group}.OC{pm}.", which ends
                        // in a dot, unlike the form used outside protection.
                        res = $"Prot.Sett.Grp{ParamRef(PARAM_group)}.{DS}.";
                    }
                    return res;
                }

                string target_DSprefix = GetDSprefix(target);
                string cond_DSprefix = GetDSprefix(condNode);


                // A protection prefix ends in a dot, so its split ends with an empty name; the
                // merge loop below skips such names.
                var target_names = target_DSprefix.Split('.');
                var cond_names = cond_DSprefix.Split('.');
                var merged_names = new List<string>();

                // The prefix is the longest run of leading DS names equal in both addresses; it
                // stops at the first difference, so "A.B.C." and "A.B.D." share "A.B".
                for (int i = 0; i < cond_names.Length; i++)
                {
                    // The shorter of the two addresses bounds the comparison, so a prefix can
                    // never be longer than either address.
                    if (i >= target_names.Length)
                        break;

                    if (cond_names[i] != target_names[i])
                        break;

                    // Empty names come from the trailing dot of each prefix and are dropped so the
                    // join does not produce doubled dots.
                    if (!cond_names[i].IsEmpty())
                        merged_names.Add(cond_names[i]);
                }

                // With no common names DSprefix is just ".", and each point then keeps its full DS
                // path.
                DSprefix = string.Join(".", merged_names) + ".";

                // Local helper used for both points, so that both are cut against the same
                // DSprefix.
                string ComposePointRef(string groupPrefix, string ds, string dp)
                {
                    // If the node's DS equals the shared prefix, the point is the bare DP name;
                    // otherwise it is the remaining DS path plus the DP.
                    ds = (ds.TrimEnd('.') + ".").RemovePrefix(groupPrefix).Trim('.');
                    return ds.IsEmpty()
                        ? dp
                        : $"{ ds }.{ dp }";
                }
                // CondPoint comes from the referenced node and TargetPoint from the constrained
                // node. The rule builders copy them into rule attributes.
                CondPoint = ComposePointRef(DSprefix, cond_DSprefix, condNode.LastDP);
                TargetPoint = ComposePointRef(DSprefix, target_DSprefix, target.LastDP);

                Target = target;
                CondNode = condNode;
            }

            /// <summary>группирующий префикс DS-адреса, анализируемые группой правил видимости</summary>
            public string DSprefix { get; private set; }

            /// <summary>
            /// Address of the constrained point, relative to DSprefix.
            /// </summary>
            public string TargetPoint { get; private set; }
            /// <summary>
            /// Address of the referenced point, relative to DSprefix.
            /// </summary>
            public string CondPoint { get; private set; }
        }

        /// <summary>
        /// Holds the enum values for which a rule enables its target; for NOT IN conditions these
        /// are the complementary values.
        /// </summary>
        private class INruleParams : RuleParams
        {
            /// <summary>
            /// The values array is kept as given. It can be empty when a NOT IN condition excludes
            /// every value of the enum.
            /// </summary>
            public INruleParams
                (MellaVan.Data.DAL.EnumVal[] IN, 
                MellaVan.Data.Dto.StructTreeNode target, 
                MellaVan.Data.Dto.StructTreeNode condNode)
                : base(target, condNode)
            {
                INvals = IN;
            }

            /// <summary>
            /// AddEnableIfRule writes the English names of these values into the rule, and
            /// AddEnumsetRules unites them across variants.
            /// </summary>
            public MellaVan.Data.DAL.EnumVal[] INvals { get; private set; }
        }

        /// <summary>
        /// The member names appear in screen ids and folder names through ToString, so renaming a
        /// member changes the generated ids, such as "prot-oc-settings" or "indication\me".
        /// </summary>
        enum eScreenType
        {
            settings = 0,
            indication = 1
        }

        /// <summary>
        /// Example: "pm" becomes "{pm}". This braced form appears in addresses and titles, while
        /// link Params and rule variables use the bare name.
        /// </summary>
        private static string ParamRef(string prm) => "{" + prm + "}";

        /// <summary>
        /// Side parameter. Links pass "+" or "-", and CreateRules declares exactly these two values
        /// for it.
        /// </summary>
        private const string PARAM_pm = "pm";
        /// <summary>
        /// Protection group number. The prot-settings links pass "1" to "4", the same values
        /// CreateRules declares for this variable.
        /// </summary>
        private const string PARAM_group = "group";
        /// <summary>
        /// Caption shown as the group screen title; each group link passes its own group caption.
        /// </summary>
        private const string PARAM_group_title = "group-title";
        /// <summary>
        /// Stage number of a multistage block; CreateProtCatScreens passes the last character of
        /// the stage alias.
        /// </summary>
        private const string PARAM_N = "N";

        /// <summary>
        /// Converts unit names to plain text for the panel: the middle dot is removed, ohm, degree
        /// and micro signs are spelled out, and "°C" is handled before "°" so it becomes "C" rather
        /// than "degC".
        /// </summary>
        internal static string GetMmiUnits(MellaVan.Data.DAL.Units units, CYDENOR.Common.eLangs lang)
        {
            if (units == null)
                throw new ArgumentNullException(nameof(units));

            // Starts from the unit name in the requested language; the replacements below only
            // rewrite characters.
            string res = units.Name.GetByLang(lang, false);
            res = res.Replace("·", "");

            // Languages other than eng and rus only get the middle-dot and micro-sign
            // replacements, so Ω and ° stay in the text.
            if (lang == eLangs.eng)
            {
                res = res.Replace("Ω", "Ohm");
                res = res.Replace("°C", "C");
                res = res.Replace("°", "deg");
            }
            else if (lang == eLangs.rus)
            {
                res = res.Replace("Ω", "Ом");
                res = res.Replace("°C", "C");
                res = res.Replace("°", "град");
            }
            // Example: "µs" becomes "us" in every language; in English "kΩ" first becomes "kOhm".
            res = res.Replace("µ", "u");

            return res;
        }

        /// <summary>
        /// Builds the caption: the MMI name in preference to the full name, then "(designation)"
        /// when it differs from the name, then ",units". Example: name "Pickup", designation
        /// "I&gt;", units A gives "Pickup(I&gt;),A".
        /// </summary>
        private static string GetMemberName
            (MellaVan.Data.DAL.StructMember m, 
             CYDENOR.Common.eLangs lang, 
             bool removePM)
        {
            string res = null;

            // NameMMI may be absent, in which case the full name below is used.
            if(m.NameMMI != null)
                res = m.NameMMI.GetByLang(lang, true);

            // If both names are empty the result stays empty, and no designation or units are
            // added.
            if (res.IsEmpty())
                res = m.Name.GetByLang(lang, true);


            if (!res.IsEmpty())
            {
                // With removePM the {pm} reference is dropped, so "Pickup{pm}" becomes "Pickup"
                // and one caption serves both sides.
                if (removePM)
                    res = res.Replace(ParamRef(PARAM_pm), "");

                if (!m.Designation.IsEmpty())
                {
                    // A designation equal to the caption is not repeated, so a name "THD" with
                    // designation "THD" stays "THD".
                    if (m.Designation != res)
                    {
                        // Designations containing '∠' are left out of the caption.
                        if (!m.Designation.Contains('∠'))//для идентификации фазовых углов
                        {
                            res += $"({m.Designation})";
                        }
                    }
                }

                // Units are appended even when there is no designation, for example "Delay,s".
                if (m.Units != null)
                    res += $",{GetMmiUnits(m.Units, lang)}";
            }

            return res;
        }

        /// <summary> Регистрируем строку, сопоставляем RU и EN декларации, и возвращаем ID строки длоя использования в MMI-XML </summary>
        private string GetEN(MellaVan.Data.DAL.StructMember m, bool removePM = false)
        {
            // The English caption is both the dictionary key and the returned id. Two members with
            // the same English caption share one entry and keep the Russian text of whichever was
            // registered first.
            var id = GetMemberName(m, eLangs.eng, removePM);

            mmi_string s = null;
            if (!Strings.TryGetValue(id, out s))
            {
                var ru = GetMemberName(m, eLangs.rus, removePM);

                // The key also serves as the entry's English text.
                s = new mmi_string(id, id, ru);

                Strings.Add(id, s);
            }

            // Callers put this id into point captions, link captions and screen titles, so every
            // caption on a screen has an entry in Strings.
            return id;
        }

        /// <summary>
        /// True when alias is parentAlias followed by a digit, for example "OC2" under "OC";
        /// StartsWith here uses the current culture and is case-sensitive.
        /// </summary>
        private static bool IsSubblockOfMultistageProt(string alias, string parentAlias)
        {
            // Example: "OC2" under "OC" counts as a stage and "OCX" does not. Both aliases must be
            // non-empty.
            return !alias.IsEmpty()
                && !parentAlias.IsEmpty()
                && alias.StartsWith(parentAlias)
                && char.IsDigit(alias.RemovePrefixI(parentAlias)[0]);
        }

        /// <summary>
        /// Returns the value column width as a percentage of the MAX_Screen_Len character line,
        /// formatted "/NN". Example: widest value 8 gives (8+1)*100/38 = 23, that is "/23".
        /// </summary>
        private static string CalcCols(Dictionary<MellaVan.Data.Dto.StructTreeNode, mmi_screen.pnt> dict)
        {
            // Two passes are needed because the combobox test in the second pass uses the longest
            // caption found by the first.
            int MaxNameLen = 0;
            var param_pm = ParamRef(PARAM_pm);
            foreach (var kv in dict)
            {
                var node = kv.Key;
                var pnt = kv.Value;

                // The {pm} reference is not counted in the caption length.
                int nameLen = pnt.en.Replace(param_pm, "").Length;
                MaxNameLen = Math.Max(MaxNameLen, nameLen);
            }

            var MaxValLen = 0;
            foreach (var kv in dict)
            {
                var node = kv.Key;
                var pnt = kv.Value;

                // The node's own editor wins over the configured one. For a combobox, a missing
                // editor falls back to the enum type's full value list.
                var ed = node.LastEditor ?? node.EditorConfig;

                int nameLen = pnt.en.Replace(param_pm, "").Length;

                // A combobox whose longest name, beside the longest caption, would exceed the line
                // is assumed to wrap at spaces and punctuation, so only its longest word counts
                // toward the width.
                if (node.EditorTypeId == eEditorTypes.Combobox)
                {
                    // With an editor, only the values the combobox actually offers count toward
                    // the width.
                    var vals = (ed == null ? node.EnumType.Values : ed.ComboboxEditor.Items.Select(o => o.EnumValue)).ToArray();
                    // Max throws on an empty value list, so every combobox here must have at least
                    // one enum value.
                    int max = vals.Max(o => o.NameEN.Length);
                    // Example: a longest caption of 20 and a longest value of 15 fit, since
                    // 20+1+15 = 36 ≤ 38, so 15 is used. With a value of 20 the sum is 41, and only
                    // its longest word counts.
                    if (MaxNameLen + 1 + max <= MAX_Screen_Len)
                    {
                        MaxValLen = Math.Max(MaxValLen, max);
                    }
                    else
                    {
                        int m = 0;
                        foreach (var en in vals)
                        {
                            // Example: "Definite time" splits into "Definite" and "time", so this
                            // value contributes 8.
                            var parts = en.NameEN.Split(' ', '-', ',', '_');
                            m = Math.Max(m, parts.Max(o => o.Length));
                        }
                        MaxValLen = Math.Max(MaxValLen, m);
                    }
                }
                else if (node.EditorTypeId == eEditorTypes.Checkbox)
                {
                    // A checkbox reserves 4 characters.
                    MaxValLen = Math.Max(MaxValLen, 4);
                }
                else if (node.EditorTypeId.In(eEditorTypes.ChekboxEdit, eEditorTypes.TextBox))
                {
                    // With no default text a width of 3 characters is assumed.
                    MaxValLen = Math.Max(MaxValLen, (ed.TextEditor.DefaultVal ?? "   ").Length);
                }
                else if (node.EditorTypeId == eEditorTypes.Numeric)
                {
                    // Numeric width is precision digits, plus 1 for a decimal point when scale is
                    // above 0 and 1 for a minus sign when the minimum is negative. Example:
                    // precision 5, scale 2, min −10 gives 7.
                    MaxValLen = Math.Max(MaxValLen, ed.NumericEditor.Precision + (ed.NumericEditor.Scale > 0 ? 1 : 0) + (ed.NumericEditor.MinVal < 0 ? 1 : 0));
                }
                else if (node.EditorTypeId == eEditorTypes.TimeSpan)
                {
                    // The width is the length of the default value's text form. Editor types not
                    // listed in this chain add nothing to MaxValLen.
                    MaxValLen = Math.Max(MaxValLen, ed.TimeSpanEditor.DefaultVal.ToString().Length);
                }
            }

            int MaxLen = MaxValLen + 1/*space*/;

            // Integer division truncates: a value width of 12 gives MaxLen 13 and 13*100/38 = 34.
            int per = MaxLen * 100 / MAX_Screen_Len;

            // Only when name and value exactly fill the line: the name area is taken as 233 units
            // times the name share, at 6 units per character, and the value share is cut by one
            // point if the longest name would not fit.
            if (MaxNameLen + MaxValLen == MAX_Screen_Len)
            {
                // Example: a caption of 26 and a value of 12 sum to 38. Then per is 34, n is 66
                // and d is 153.78. Since 153.78/6 ≈ 25.6 is below 26, per becomes 33.
                int n = 100 - per;
                double d = 233 * n / 100.0;
                if (d / 6 < MaxNameLen)
                    per--;
            }
            // An empty point set still yields a width: MaxValLen 0 gives 1*100/38 = 2, that is
            // "/2".
            return $"/{per}";
        }

        /// <summary>
        /// AddRangeRule maps each kind to the matching attribute on RangeRule.
        /// </summary>
        private enum eRangeType
        {
            Greater, GreaterOrEqual, Less, LessOrEqual
        }

        /// <summary>
        /// Every screen has a top bar with the title and a main bar filling the rest; bottomless
        /// screens drop the bottom bar and use the taller bottomless main-bar height.
        /// </summary>
        private static mmi_screen CreateScreen(string screenId, string title, string subFolder = null, bool bottomless = false)
        {
            // subFolder goes to mmi_screen. Save later writes the screen under the screens folder
            // using the screen's Path.
            var res = new mmi_screen(screenId, subFolder);

            // The top bar is always listed first. The main bar's position and size are braced
            // names, not numbers, and nothing in this class resolves them.
            if (bottomless)
            {
                res.bars = new mmi_screen.bar[]
                {
                    new mmi_screen.bar()
                    {
                        template = BARID_Top,
                        title = title
                    },

                    new mmi_screen.bar()
                    {
                        x = "0",
                        y = "{main-bar-y}",
                        w = "max",
                        h = "{main-bar-bottomless-h}",
                        Items = new mmi_screen.BarItemCollection()
                        {
                            x = "0", y = "0", w = "max", h = "max"
                        }
                    }
                };
            }
            else
            {
                res.bars = new mmi_screen.bar[]
                {
                    new mmi_screen.bar()
                    {
                        template = BARID_Top,
                        title = title
                    },

                    new mmi_screen.bar()
                    {
                        template = BARID_Bottom
                    },

                    new mmi_screen.bar()
                    {
                        x = "0",
                        y = "{main-bar-y}",
                        w = "max",
                        h = "{main-bar-h}",
                        Items = new mmi_screen.BarItemCollection()
                        {
                            x = "0", y = "0", w = "max", h = "max"
                        }
                    }
                };
            }

            return res;
        }

        /// <summary>
        /// In Full mode nothing is skipped; otherwise nodes unsupported by FwVer, or hidden under
        /// default settings, are left out.
        /// </summary>
        private bool NeedSkip(StructTreeNode node, StructTree tree, ICMSettings dummyStngs)
        {
            if (!Full)
            {
                // Firmware support is checked before visibility, so an unsupported node is dropped
                // even if its expression would show it.
                if (!node.IsSupported(FwVer))
                    return true;

                if (node.HasVisibleExpr)
                {
                    try
                    {
                        // If the visibility expression throws, the error is swallowed and the node
                        // is kept.
                        if (!tree.CalcNodeVisible(node, dummyStngs, FwVer, FuncConf, true))
                            return true;
                    }
                    catch (Exception) { }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the editable points of a protection block recursively, in Position order, as
        /// templated addresses.
        /// </summary>
        private void AddProtPnts
            (StructTreeNode parent, bool fromSide, bool bidirectional, ICMSettings dummyStngs, StructTree tree, 
             Dictionary<MellaVan.Data.Dto.StructTreeNode, mmi_screen.pnt> result)
        {
            // Every point address starts with this group-templated prefix, which lets one screen
            // serve all four groups.
            string paramGroup = $"Prot.Sett.Grp{ParamRef(PARAM_group)}";

            // Children are visited in Position order, so the screen lists points in that order.
            // Nested structs are flattened into the same dictionary by the recursion.
            foreach (var node in tree.GetChilds(parent, true).OrderBy(o => o.Position))
            {
                if (NeedSkip(node, tree, dummyStngs))
                    continue;

                if (node.IsTypeOfStruct)
                {
                    AddProtPnts(node, fromSide, bidirectional, dummyStngs, tree, result);
                    continue;
                }

                string ds = node.LastDS;

                // Side blocks: a "1+" stage suffix becomes "{N}{pm}" and a lone "+" becomes
                // "{pm}", so one screen serves every stage and both sides.
                if (fromSide)
                {
                    // Examples: "OC1+" becomes "OC{N}{pm}", "OC1+.Curve" becomes "OC{N}{pm}.Curve"
                    // and "BF+" becomes "BF{pm}". Any other plus is replaced wherever it occurs.
                    if (ds.EndsWithI("1+"))
                        ds = ds.Replace("1+", $"{ParamRef(PARAM_N)}{ParamRef(PARAM_pm)}");
                    else if (ds.Contains("1+."))
                        ds = ds.Replace("1+.", $"{ParamRef(PARAM_N)}{ParamRef(PARAM_pm)}.");
                    else if (ds.EndsWithI("+"))
                        ds = ds.TrimEnd('+') + ParamRef(PARAM_pm);
                    else
                        ds = ds.Replace("+", ParamRef(PARAM_pm));
                }
                else
                {
                    // Group-level blocks: only the stage number "1" becomes "{N}". Replace swaps
                    // every "1" in the DS string, not just the suffix.
                    if (ds.EndsWithI("1"))
                        ds = ds.Replace("1", ParamRef(PARAM_N));
                    else if (ds.Contains("1."))
                        ds = ds.Replace("1.", $"{ParamRef(PARAM_N)}.");
                }

                // Example address: "Prot.Sett.Grp{group}.OC{N}{pm}.Pickup", captioned without
                // {pm}.
                mmi_screen.pnt pnt = new mmi_screen.pnt($"{paramGroup}.{ds}.{node.LastDP}",
                    this.GetEN(node, removePM: true));

                // Adding the same node twice would throw here, since nodes are dictionary keys.
                result.Add(node, pnt);
            }
        }

        /// <summary>
        /// A bidirectional block gets one editing screen shared by both sides, plus an entry screen
        /// linking to it with pm "+" or "-"; a one-way block gets the editing screen directly.
        /// </summary>
        private mmi_screen AddProtBlockScreen
            (StructTreeNode root, ICMSettings dummyStngs, StructTree tree, bool fromSide, bool bidirectional, string alias,
            string subFolder, StructTreeNode[] sideNodes, List<mmi_screen> resultList)
        {
            mmi_screen result = null;

            Dictionary<MellaVan.Data.Dto.StructTreeNode, mmi_screen.pnt> points = new Dictionary<MellaVan.Data.Dto.StructTreeNode, mmi_screen.pnt>();
            // The points and their column width are computed once, before the branch, and used by
            // whichever screen ends up holding the points.
            AddProtPnts(root, fromSide, bidirectional, dummyStngs, tree, points);
            string cols = CalcCols(points);

            if (bidirectional)
            {
                // The side screen title shows "({pm})" before the block name, with stage "1"
                // turned into "{N}".
                string en = $"({ParamRef(PARAM_pm)})" + GetEN(root, removePM: false).Replace("1", ParamRef(PARAM_N));
                // Example ids for alias "OC": "prot-oc-side-settings" for the editing screen and
                // "prot-oc-settings" for the entry screen.
                var top = CreateScreen($"prot-{alias.ToLower()}-side-{eScreenType.settings}", en, subFolder, bottomless: true);
                top.MainBar.Items.EditPnts = points.Values.ToArray();
                top.MainBar.Items.cols = cols;
                resultList.Add(top);

                en = GetEN(root, removePM: false).Replace("1", ParamRef(PARAM_N));
                result = CreateScreen($"prot-{alias.ToLower()}-{eScreenType.settings}", en, subFolder, bottomless: true);
                // The two links carry the Side1 and Side2 captions and send "+" and "-"
                // respectively to the same editing screen.
                result.MainBar.Items.ScreenLinks = new mmi_screen.goto_link[]
                {
                    new mmi_screen.goto_link(top.id, GetEN(sideNodes[0], removePM: false)) {Params=new Dictionary<string, string>() { { PARAM_pm, "+" } }},
                    new mmi_screen.goto_link(top.id, GetEN(sideNodes[1], removePM: false)) {Params=new Dictionary<string, string>() { { PARAM_pm, "-" } }}
                };
            }
            else
            {
                string en = GetEN(root, removePM: false).Replace("1", ParamRef(PARAM_N));
                result = CreateScreen($"prot-{alias.ToLower()}-{eScreenType.settings}", en, subFolder, bottomless: true);
                result.MainBar.Items.EditPnts = points.Values.ToArray();
                result.MainBar.Items.cols = cols;
            }
            // In the bidirectional case both screens are added, the editing screen first. The
            // returned entry screen is the one category links point to.
            resultList.Add(result);

            return result;
        }

        /// <summary>
        /// Builds the group screen, a category screen per Prot_sett_grp member, and subcategory
        /// screens for multistage blocks, linking to the block screens already built; empty
        /// categories are left out.
        /// </summary>
        private mmi_screen[] CreateProtCatScreens
            (Dictionary<string, string> blockSuffix_x_ScreenId, string[] needPlusParamScreenIds, MellaVan.Data.Dto.StructTreeNode nodeGroup,
            MellaVan.Data.Dto.StructTreeNode[] nodeSides, CM18Settings dummyStngs, StructTree tree, string subFolder)
        {
            var resList = new List<mmi_screen> { };

            // Shared group screen. Its title is the {group-title} reference, filled in by each
            // group link.
            var subcat = CreateScreen(SCREENID_ProtGroup, ParamRef(PARAM_group_title), subFolder, true);
            var mainGotoList_prot_sett_grp = new List<mmi_screen.goto_link>();
            resList.Add(subcat);

            // Categories follow the member order of the system struct from the metabase, not the
            // order of nodes in the tree.
            var structType = Meta.GetSysStruct(eSysStructs.Prot_sett_grp, eDevSeries.CM18, true);
            foreach (var catMember in structType.Members)
            {
                // Example: a category alias "SC" gives the id "prot-cat-sc-settings", and the
                // caption comes from the category member.
                var _prot_cat = CreateScreen($"prot-cat-{catMember.Alias.ToLower()}-{eScreenType.settings}", GetEN(catMember, false), subFolder, bottomless: true);

                var subcatLinks = new List<mmi_screen.goto_link>();
                // Plain members of a category add nothing; only struct members are treated as
                // blocks.
                foreach (var m in catMember.StructType.Members)
                {
                    if (m.IsTypeOfStruct)
                    {
                        // A block is looked for under the group first, then under Side1; a block
                        // found in neither throws.
                        StructTreeNode prot_subblock = tree.GetChilds(nodeGroup, true).FirstOrDefault(o => o.Alias == m.Alias) ??
                            tree.GetChilds(nodeSides[0], true).FirstOrDefault(o => o.Alias == m.Alias);
                        if (prot_subblock == null)
                            throw new Exception($"Node for prot block {m.Alias} not found");

                        if (NeedSkip(prot_subblock, tree, dummyStngs))
                            continue;

                        string screenId = null;
                        // A block with its own screen is linked directly. Any other block is
                        // treated as a multistage container and gets a subcategory screen listing
                        // its stages.
                        if (blockSuffix_x_ScreenId.TryGetValue(prot_subblock.Alias, out screenId))
                        {
                            var link = new mmi_screen.goto_link(screenId, GetEN(prot_subblock, removePM: false));
                            // One-way side screens still use {pm}, so links to them pass pm "+"
                            // explicitly.
                            if (needPlusParamScreenIds.Contains(screenId))
                            {
                                link.Params = new Dictionary<string, string>();
                                link.Params.Add(PARAM_pm, "+");
                            }
                            subcatLinks.Add(link);
                        }
                        else
                        {
                            var subsubcat = CreateScreen($"prot-subcat-{ prot_subblock.Alias.ToLower() }-{eScreenType.settings}",
                                GetEN(prot_subblock, removePM: false), subFolder, bottomless: true);

                            var subcatBlocks = new List<mmi_screen.goto_link>();
                            foreach (var m2 in m.StructType.Members)
                            {
                                if (IsSubblockOfMultistageProt(m2.Alias, prot_subblock.Alias))
                                {
                                    StructTreeNode prot_sub_subblock = tree.GetChilds(prot_subblock, true).FirstOrDefault(o => o.Alias == m2.Alias);
                                    if (prot_sub_subblock == null)
                                        throw new Exception($"Node for prot subblock {prot_subblock.Alias}.{m2.Alias} not found");

                                    if (NeedSkip(prot_sub_subblock, tree, dummyStngs))
                                        continue;

                                    // Uses the same "block.stage" key form that CreateProtScreens
                                    // stores, for example "OC.OC2". Stages with no entry in the
                                    // map are left out without error.
                                    string key = $"{prot_subblock.Alias}.{m2.Alias}";
                                    if (blockSuffix_x_ScreenId.TryGetValue(key, out screenId))
                                    {
                                        var gotoLink = new mmi_screen.goto_link(screenId, GetEN(prot_sub_subblock, removePM: false));
                                        gotoLink.Params = new Dictionary<string, string>();
                                        // N is taken as the alias's last character, so stage
                                        // numbers above 9 would keep only their last digit.
                                        gotoLink.Params.Add(PARAM_N, m2.Alias.Last().ToString());

                                        if (needPlusParamScreenIds.Contains(screenId))
                                            gotoLink.Params.Add(PARAM_pm, "+");

                                        subcatBlocks.Add(gotoLink);
                                    }
                                }
                            }

                            if (subcatBlocks.Count > 0)
                            {
                                subsubcat.MainBar.Items.ScreenLinks = subcatBlocks.ToArray();
                                resList.Add(subsubcat);
                                // A subcategory is kept and linked only when it has at least one
                                // stage link.
                                subcatLinks.Add(new mmi_screen.goto_link(subsubcat.id, subsubcat.TopBar.title));
                            }
                        }
                    }
                }

                if (subcatLinks.Count > 0)
                {
                    _prot_cat.MainBar.Items.ScreenLinks = subcatLinks.ToArray();
                    resList.Add(_prot_cat);

                    mainGotoList_prot_sett_grp.Add(new mmi_screen.goto_link(_prot_cat.id, _prot_cat.TopBar.title));
                }
            }

            // Set even when no category survived, in which case the group screen has no links.
            subcat.MainBar.Items.ScreenLinks = mainGotoList_prot_sett_grp.ToArray();

            // The group screen comes first, followed by subcategory and category screens in the
            // order they were completed.
            return resList.ToArray();
        }

        private const string MARKER_GRP1 = ".Prot.Group1";

        /// <summary>
        /// Builds the protection screens from Group1 only; the other groups reuse them through the
        /// {group} parameter.
        /// </summary>
        private mmi_screen[] CreateProtScreens(CM18Settings dummyStngs, StructTree tree, string subFolder)
        {
            var groupStructAlias = Metabase.GetAlias(eSysStructs.Struct_Prot_sett_gen);
            var sideStructAlias = Metabase.GetAlias(eSysStructs.Struct_Prot_sett_side);

            // First throws when there is no Group1 node of the group struct.
            var nodeGroup1 = tree.Nodes.First(o => o.IsTypeOfStruct && o.StructType != null
                                                    && o.StructType.Alias == groupStructAlias && o.Alias == "Group1");

            // A side missing from Group1 leaves its slot null.
            StructTreeNode[] sideNodes = new StructTreeNode[2];
            foreach (var o in tree.GetChilds(nodeGroup1, true))
            {
                if (o.StructType != null && o.StructType.Alias == sideStructAlias)
                {
                    if (o.Alias == "Side1")
                    {
                        sideNodes[0] = o;
                        continue;
                    }
                    if (o.Alias == "Side2")
                    {
                        sideNodes[1] = o;
                        continue;
                    }
                }
            }


            // Maps a block alias, or "block.stage" for multistage blocks, to the screen id that
            // CreateProtCatScreens links to.
            var blockSuffix_x_ScreenId = new Dictionary<string, string>();
            // Ids of Side1 screens whose Side2 mirror is hidden. Links to them must pass pm "+",
            // because their addresses still hold {pm}.
            var screenIdList_side1_in_m_prot_sett_en_only = new List<string>();
            var resList = new List<mmi_screen> { };
            // Side2 is not walked; its blocks are reached through Side1 screens with pm "-".
            foreach (var p in new StructTreeNode[] { nodeGroup1, sideNodes[0] })
            {
                foreach (var prot_subblock_node in tree.GetChilds(p, true))
                {
                    if (prot_subblock_node.IsTypeOfStruct)
                    {
                        // Side1 and Side2 appear among Group1's children but are not blocks. Side1
                        // is walked in its own pass of the outer loop.
                        if (prot_subblock_node == sideNodes[0] || prot_subblock_node == sideNodes[1])
                            continue;

                        if (NeedSkip(prot_subblock_node, tree, dummyStngs))
                            continue;

                        // Side1 blocks get the side rewrite of addresses in AddProtPnts;
                        // group-level blocks get only the stage rewrite.
                        bool fromSide = p == sideNodes[0];
                        bool bidirectional = false;
                        if (fromSide)
                        {
                            // First throws if Side1 has no mirror block under Side2.
                            var oppositeProtNode = tree.Nodes
                                .First(o => o.Alias == prot_subblock_node.Alias
                                            && o.Path == prot_subblock_node.Path.Replace(".Side1", ".Side2"));

                            // A side block counts as bidirectional when its Side2 mirror has no
                            // visibility expression or one that is true under default settings.
                            if (!oppositeProtNode.HasVisibleExpr
                                || tree.CalcNodeVisible(oppositeProtNode, dummyStngs, FwVer, FuncConf, false))
                                bidirectional = true;
                        }

                        // Keyed by stage struct type alias, with the id of the screen built for
                        // that type as the value.
                        var subFolders = new Dictionary<string, string>();

                        foreach (var prot_sub_subblock_node in tree.GetChilds(prot_subblock_node, true))
                        {
                            if (prot_sub_subblock_node.IsTypeOfStruct)
                            {
                                if (IsSubblockOfMultistageProt(prot_sub_subblock_node.Alias, prot_subblock_node.Alias))
                                {
                                    // Stages of one struct type share a single screen; the first
                                    // stage's screen takes the block alias and each further struct
                                    // type takes its own stage alias.
                                    if (!subFolders.ContainsKey(prot_sub_subblock_node.StructType.Alias))
                                    {
                                        // Example: stages OC1 to OC3 of one type give one screen
                                        // named after the block alias "OC". A stage OC4 of another
                                        // type then gets a screen named after "OC4".
                                        var screen = AddProtBlockScreen(prot_sub_subblock_node, dummyStngs, tree, fromSide, bidirectional,
                                            subFolders.Count == 0 
                                            ? prot_subblock_node.Alias 
                                            : prot_sub_subblock_node.Alias,
                                            subFolder, sideNodes, resList);

                                        subFolders.Add(prot_sub_subblock_node.StructType.Alias, screen.id);

                                        if (fromSide && !bidirectional)
                                            screenIdList_side1_in_m_prot_sett_en_only.Add(screen.id);
                                    }

                                    // Every stage maps to its type's screen; a repeated key
                                    // throws.
                                    blockSuffix_x_ScreenId.Add($"{prot_subblock_node.Alias}.{ prot_sub_subblock_node.Alias}", subFolders[prot_sub_subblock_node.StructType.Alias]);
                                }
                            }
                        }

                        // A block without stages gets one screen of its own, keyed by its plain
                        // alias.
                        if (subFolders.Count == 0)
                        {
                            var screen = AddProtBlockScreen(prot_subblock_node, dummyStngs, tree, fromSide, bidirectional,
                                prot_subblock_node.Alias, subFolder, sideNodes, resList);

                            blockSuffix_x_ScreenId.Add(prot_subblock_node.Alias, screen.id);

                            if (fromSide && !bidirectional)
                                screenIdList_side1_in_m_prot_sett_en_only.Add(screen.id);
                        }
                    }
                    else
                    {
                        // A non-struct member directly under Group1 or Side1 stops generation.
                        throw new NotImplementedException("members of the ProtSide must be a type of struct");
                    }
                }
            }

            // Category screens are built only after every block screen, so the id map is complete
            // by the time they link.
            resList.AddRange(
                CreateProtCatScreens(blockSuffix_x_ScreenId, screenIdList_side1_in_m_prot_sett_en_only.ToArray(), 
                nodeGroup1, sideNodes, dummyStngs, tree, subFolder));
            
            // The Prot node is found by comparing its StructType with the metabase's protection
            // struct; First throws if none matches.
            var nodeProt = tree.Nodes.First(o => o.IsTypeOfStruct && o.StructType == Meta.GetSysStruct(eSysStructs.Struct_Prot, eDevSeries.CM18, true));
            // The id "prot-settings" equals the link CreateStngsScreens builds for the child
            // aliased "Prot", which makes this the entry screen of that branch.
            var prot_top = CreateScreen(SCREENID_Prot, GetEN(nodeProt), subFolder, bottomless: true);
            var goto_list = new List<mmi_screen.goto_link>();
            // Only Group1 to Group4 get links, each passing its number and title to the shared
            // group screen.
            foreach (var n in tree.GetChilds(nodeProt, true))
            {
                int groupNum = 0;
                if (n.Alias == "Group1")
                    groupNum = 1;
                else if (n.Alias == "Group2")
                    groupNum = 2;
                else if (n.Alias == "Group3")
                    groupNum = 3;
                else if (n.Alias == "Group4")
                    groupNum = 4;
                else
                    continue;

                // Every group link targets the same group screen and differs only in its
                // parameters and caption.
                mmi_screen.goto_link link = new mmi_screen.goto_link(SCREENID_ProtGroup, GetEN(n));
                link.Params = new Dictionary<string, string>();
                link.Params.Add(PARAM_group, groupNum.ToString());
                link.Params.Add(PARAM_group_title, GetEN(n));

                goto_list.Add(link);
            }
            prot_top.MainBar.Items.ScreenLinks = goto_list.ToArray();
            // Added last, after the block, subcategory and category screens.
            resList.Add(prot_top);

            return resList.ToArray();
        }

        /// <summary>
        /// Recursive: a struct with only struct children becomes a menu of links, one with only
        /// plain members becomes a point list, and a mixed struct throws. A struct with no children
        /// yields no screen, but its parent still links to it.
        /// </summary>
        private mmi_screen[] CreateScreens(string screenId, MellaVan.Data.Dto.StructTreeNode parent, ICMSettings dummyStngs, StructTree tree, string subFolder, eScreenType type)
        {
            if (parent == null)
                throw new ArgumentNullException(nameof(parent));

            if (!parent.IsTypeOfStruct)
                throw new Exception($"Cannot create screen for non-struct { nameof(parent) }={ parent }");

            // The type name serves as the id suffix, for example "-settings" or "-indication".
            var typeStr = type.ToString();

            var resList = new List<mmi_screen> { };
            // Built before the children are inspected, but returned only when the struct has
            // children.
            var result = CreateScreen(screenId, GetEN(parent), subFolder, bottomless: true);

            var childs = tree.GetChilds(parent, true);

            if (childs.Any())
            {
                var substructCount = childs.Count(o => o.IsTypeOfStruct);
                if (substructCount == childs.Count)
                {
                    var gotoList = new List<mmi_screen.goto_link>();
                    foreach (var x in childs.OrderBy(o => o.Position))
                    {
                        //далее эта переменная особым образом трансформирутся для ID экранов, куда нам предстоит перейти
                        var y = $"{screenId.RemoveSuffixI("-" + typeStr)}-{x.Alias}-{typeStr}".ToLower();

                        gotoList.Add(new mmi_screen.goto_link(y, GetEN(x)));

                        // The recursion is depth-first, so a child's screens come before their
                        // parent's screen in the result.
                        resList.AddRange(CreateScreens(y, x, dummyStngs, tree, subFolder, type));
                    }

                    result.MainBar.Items.ScreenLinks = gotoList.ToArray();
                }
                else if (substructCount == 0)//all are struct members
                {
                    // The lowercased alias and "t" are written to the screen as given.
                    result.declare = parent.Alias.ToLower();
                    result.resetSelection = "t";

                    var points = new Dictionary<MellaVan.Data.Dto.StructTreeNode, mmi_screen.pnt>();

                    foreach (var m in childs.OrderBy(o => o.Position))
                    {
                        // A point list can end up empty after skipping, and the screen is still
                        // added with it.
                        if (NeedSkip(m, tree, dummyStngs))
                            continue;

                        // Unlike protection points, these addresses carry no parameters; they are
                        // LastDS and LastDP joined by a dot.
                        var pnt = new mmi_screen.pnt($"{m.LastDS}.{m.LastDP}", GetEN(m));
                        points.Add(m, pnt);
                    }

                    if (type == eScreenType.settings)
                        result.MainBar.Items.EditPnts = points.Values.ToArray();
                    else if (type == eScreenType.indication)
                        result.MainBar.Items.ViewPnts = points.Values.ToArray();
                    else
                        throw new Exception($"Unsupported screen type={ type }");

                    result.MainBar.Items.cols = CalcCols(points);
                }
                else
                    throw new Exception($"Mixed members (substruct and plain) inside { parent }");

                resList.Add(result);
            }

            return resList.ToArray();
        }

        private mmi_screen[] CreateStngsScreens()
        {
            // CreateRules later reads the same cached settings tree.
            var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18);
            // Default settings used only to evaluate visibility when screens are skipped.
            var dummyStngs = new CM18Settings(60, 18, FwVer == null ? null : FwVer.ToString(), Meta, FuncConf,
                eCMSettingsKinds.Undefined);

            var resList = new List<mmi_screen>();

            // The root is the first node with no parent.
            var rootNode = tree.Nodes.First(o => !o.ParentNodeId.HasValue);
            // The settings root keeps a bottom bar, unlike the screens below it.
            var level1_screen_n = CreateScreen(SCREENID_Settings, GetEN(rootNode), null);
            var level1_links = new List<mmi_screen.goto_link>();
            foreach (var child in tree.GetChilds(rootNode, true))
            {
                if (child.IsTypeOfStruct)
                {
                    var screenId = child.Alias.ToLower();
                    // EnergyMeter screens use the id "ca".
                    if (child.Alias == "EnergyMeter")
                        screenId = "ca";

                    var screenName = $"{screenId}-settings";
                    // This backslash-separated subfolder becomes part of each screen's Path. The
                    // zip Save converts it to forward slashes.
                    var subFolder = $@"settings\{screenId}";

                    // UDDG and ProtConf get no settings screens and no link.
                    if (!child.Alias.In("UDDG", "ProtConf"))
                    {
                        // Prot is handled by the protection builder, whose entry screen id equals
                        // screenName for this alias.
                        if (child.Alias == "Prot")
                        {
                            resList.AddRange(CreateProtScreens(dummyStngs, tree, subFolder));
                        }
                        else
                        {
                            resList.AddRange(CreateScreens(screenName, child, dummyStngs, tree,
                                subFolder, eScreenType.settings));
                        }

                        // The link is added whether or not any screens were produced for the
                        // child.
                        level1_links.Add(new mmi_screen.goto_link(screenName, GetEN(child)));
                    }
                }
                else
                {
                    // Any plain member directly under the root stops generation.
                    throw new Exception("Non struct node inside root");
                }
            }
            level1_screen_n.MainBar.Items.ScreenLinks = level1_links.ToArray();
            resList.Add(level1_screen_n);

            return resList.ToArray();
        }

        private mmi_screen[] CreateIndicationScreens()
        {
            // Indication screens come from their own cached tree, not from the settings tree.
            var tree = StructTreeCache.GetPreloded(eSysStructs.Struct_Ind, eDevSeries.CM18);
            // Visibility of indication nodes is judged against a freshly constructed system state.
            var dummyStngs = new CM18SysStateWrapper(new CM18SysState(), FuncConf, eCMSettingsKinds.Undefined);

            var resList = new List<mmi_screen>();

            var node_Ind = tree.Nodes.First(o => !o.ParentNodeId.HasValue && o.IsTypeOfStruct 
                                                && o.StructType.Alias == Metabase.GetAlias(eSysStructs.Struct_Ind));

            var result = CreateScreen(SCREENID_Indication, GetEN(node_Ind), null, bottomless:true);
            var gotoList = new List<mmi_screen.goto_link>();

            var childs = tree.GetChilds(node_Ind, true);
            foreach (var n in childs)
            {
                if (n.IsTypeOfStruct)
                {
                    string screenId = n.Alias.ToLower();
                    // Example: alias "ME" gives screen id "me-indication" and folder
                    // "indication\me". Unlike the settings builder, no alias gets a renamed id
                    // here.
                    string label = $"{screenId}-{eScreenType.indication}";

                    var folder = $@"{eScreenType.indication}\{screenId}";

                    // ProtConf children get neither screens nor a link.
                    if (!n.Alias.In("ProtConf"))
                    {
                        var screens = CreateScreens(label, n, dummyStngs, tree, folder, type: eScreenType.indication);

                        resList.AddRange(screens);

                        gotoList.Add(new mmi_screen.goto_link(label, GetEN(n)));

                    }
                }
                else
                {
                    throw new Exception("Non struct node inside root");
                }
            }
            result.MainBar.Items.ScreenLinks = gotoList.ToArray();
            resList.Add(result);

            return resList.ToArray();
        }

        private mmi_screen[] CreateControlScreens()
        {
            // A null folder puts the control screen directly under the screens folder.
            string folder = null;

            var resList = new List<mmi_screen>();

            var result = CreateScreen(SCREENID_Control, "Control data", folder, bottomless: false);
            var controlItems = new List<mmi_screen.control>();

            // The command names and their texts are fixed here. The texts are not passed through
            // GetEN, so they get no entries in Strings.
            controlItems.Add(new mmi_screen.control("EraseEventLog", "Erase Event Log"));
            controlItems.Add(new mmi_screen.control("ProtTestLaunch", "Launch Prot Test"));
            controlItems.Add(new mmi_screen.control("ProtTestInterrupt", "Interrupt ProtTest"));

            controlItems.Add(new mmi_screen.control("DumpFaultProfileAsComtrade", "Dump Fault Profile As Comtrade"));


            result.MainBar.Items.OpCommands = controlItems.ToArray();
            resList.Add(result);

            return resList.ToArray();
        }

        private mmi_screen CreateMainScreen()
        {
            // Like the control screen, the main menu keeps a bottom bar, and its texts are
            // literals that are not added to Strings.
            var result = CreateScreen(SCREENID_MainMenu, "Main Menu", null, bottomless: false);

            var gotoList = new List<mmi_screen.goto_link>();
            // These three ids are the roots built by the indication, settings and control
            // builders.
            gotoList.Add(new mmi_screen.goto_link(SCREENID_Indication, "Indication"));
            gotoList.Add(new mmi_screen.goto_link(SCREENID_Settings, "Settings"));
            gotoList.Add(new mmi_screen.goto_link(SCREENID_Control, "Control"));

            result.MainBar.Items.ScreenLinks = gotoList.ToArray();

            return result;
        }

        void AddRangeRule(eRangeType type, StructTreeNode node, StructTreeNode refNode)
        {
            // Both point addresses and the group prefix come from the RuleParams split.
            var p = new RuleParams(node, refNode);
            var rule = new mmi_rules.RangeRule();
            rule.Point = p.TargetPoint;

            switch (type)
            {
                case eRangeType.Greater:
                    rule.Greater = p.CondPoint;
                    break;
                case eRangeType.GreaterOrEqual:
                    rule.GreaterOrEqual = p.CondPoint;
                    break;
                case eRangeType.Less:
                    rule.Less = p.CondPoint;
                    break;
                case eRangeType.LessOrEqual:
                    rule.LessOrEqual = p.CondPoint;
                    break;
                default:
                    throw new Exception($"Unknown range '{type}'");
            }


            // Rules are grouped by the shared DS prefix.
            Rules.Add(p.DSprefix, rule);
        }

        private static bool IsProtConfNode(StructTreeNode node)
        {
            // Conditions that refer to such nodes are dropped by GetEnableRuleParams instead of
            // becoming rules or errors.
            return node!=null
                && node.LastDS != null
                && node.LastDS.StartsWith("Prot.Conf.");
        }

        /// <summary>
        /// Path substring that marks protection nodes for the group-templated prefix in RuleParams.
        /// </summary>
        private const string marker_Prot = ".Prot.";

        /// <summary>
        /// Returns null when the group is a firmware placeholder, unsupported, has several
        /// supported children, or only refers to Prot.Conf nodes. Any other condition the MMI
        /// cannot express throws.
        /// </summary>
        INruleParams GetEnableRuleParams(CondGroup condGroup, StructTreeNode node, StructTree tree)
        {
            if (condGroup.IsFWDummy)
                return null;
            if (!condGroup.IsSupported(FwVer))
                return null;

            INruleParams res = null;
            if (condGroup.Childs != null && condGroup.Childs.Count > 0)
            {
                // Children that are firmware placeholders or unsupported do not count toward the
                // required single child.
                var supportedCGs = condGroup.Childs.Where(o => o.IsSupported(FwVer) && !o.IsFWDummy).ToArray();
                if (supportedCGs.Length != 1)
                    return null;

                // Exactly one supported child is unwrapped; with none, no rule is made.
                res = GetEnableRuleParams(supportedCGs[0], node, tree);
            }
            else
            {
                // Condition values come from every condition in the group, while the referenced
                // node comes from the first condition only.
                if (condGroup.IsIN
                    ||
                    (condGroup.Conditions.Count == 1
                        && condGroup.Conditions[0].OperatorId == eCondOperators.IN
                        && condGroup.Conditions[0].Member.IsTypeOfEnum))
                {
                    var condNode = tree.GetRefNode(node, condGroup.Conditions[0].Member);

                    if (!IsProtConfNode(condNode))
                    {
                        res = new INruleParams(
                            condGroup.Conditions.Select(o => o.EnumValue).ToArray(), node, condNode);
                    }
                }
                else if (condGroup.IsNotIN
                    ||
                    (condGroup.Conditions.Count == 1
                        && condGroup.Conditions[0].OperatorId == eCondOperators.NOT_IN
                        && condGroup.Conditions[0].Member.IsTypeOfEnum))
                {
                    var member = condGroup.Conditions[0].Member;

                    var condNode = tree.GetRefNode(node, member);

                    if (!IsProtConfNode(condNode))
                    {
                        // Example: enum values A, B and C with NOT IN {B} give IN {A, C}, in the
                        // order of the enum type.
                        EnumVal[] vals = condGroup.Conditions.Select(o => o.EnumValue).ToArray();

                        var ENvals = new List<EnumVal>();
                        // NOT IN is turned into IN over the remaining enum values.
                        foreach (var v in member.EnumType.Values)
                        {
                            if (!vals.Contains(v))
                            {
                                ENvals.Add(v);
                            }
                        }
                        res = new INruleParams(ENvals.ToArray(), node, condNode);
                    }
                }
                else
                {
                    // A single checkbox condition, or any other condition form, is accepted only
                    // when it refers to Prot.Conf nodes, and then no rule is made.
                    if (condGroup.Conditions.Count == 1
                        && condGroup.Conditions[0].Member.EditorTypeId==eEditorTypes.Checkbox)
                    {
                        var condNode = tree.GetRefNode(node, condGroup.Conditions[0].Member);
                        if (!IsProtConfNode(condNode))
                            throw new Exception("CheckBox-conditions is unsupported yet");
                    }
                    else
                    {
                        foreach (var cond in condGroup.Conditions)
                        {
                            var condNode = tree.GetRefNode(node, cond.Member);

                            if (!IsProtConfNode(condNode))
                                throw new Exception("Need conditions to rules support");
                        }
                    }
                }
            }

            return res;
        }

        void AddEnableIfRule(CondGroup condGroup, StructTreeNode node, StructTree tree)
        {
            // A null result means this node gets no rule from this condition group.
            INruleParams p = GetEnableRuleParams(condGroup, node, tree);
            if (p != null)
            {
                // The rule lists the English names of the values that enable the target, under the
                // prefix the target shares with the condition.
                Rules.Add(p.DSprefix,
                    new mmi_rules.EnableIfRule(p.CondPoint, p.INvals.Select(o => o.NameEN), p.TargetPoint));
            }
        }

        private void AddStructMembersEnableIfRules(CondGroup condGroup, StructTreeNode parent, StructTree tree)
        {
            if (!parent.IsTypeOfStruct)
                throw new ArgumentException("Node atom must be a 'struct'", nameof(parent));

            // The struct's condition is copied to every leaf of its subtree. Each leaf gets its
            // own point address and prefix from RuleParams.
            foreach (var node in tree.GetChilds(parent, true))
            {
                if (node.IsTypeOfStruct)
                    AddStructMembersEnableIfRules(condGroup, node, tree);
                else
                    AddEnableIfRule(condGroup, node, tree);
            }
        }

        /// <summary>
        /// Only limits taken from another node become rules: a minimum gives GreaterOrEqual and a
        /// maximum gives LessOrEqual. Constant limits add nothing.
        /// </summary>
        private void AddRangeRules(NumericEdit ed, StructTreeNode node, StructTree tree)
        {
            if (ed.MinValFunc != null)
            {
                var func = ed.MinValFunc;
                if (func.RootArg.Type == eFuncArgType.Node)
                {
                    // GreaterOrEqual keeps the target at or above the referenced node's value.
                    AddRangeRule(eRangeType.GreaterOrEqual, node, tree.GetRefNode(node, func.RootArg.Member));
                }
                else if (func.RootArg.Type != eFuncArgType.Val)
                {
                    throw new Exception("Unknown func type");
                }
            }
            if (ed.MaxValFunc != null)
            {
                var func = ed.MaxValFunc;
                if (func.RootArg.Type == eFuncArgType.Node)
                {
                    // LessOrEqual keeps the target at or below the referenced node's value.
                    AddRangeRule(eRangeType.LessOrEqual, node, tree.GetRefNode(node, func.RootArg.Member));
                }
                else if (func.RootArg.Type == eFuncArgType.Val)
                {
                }
                else
                {
                    throw new Exception("Unknown func type");
                }
            }
        }

        /// <summary>
        /// Collects, for each offered enum value, which condition values enable it, and merges
        /// duplicates by prefix, condition and target.
        /// </summary>
        private void AddEnumsetRules(StructTreeNode node, StructTree tree)
        {
            // Keyed by an offered enum value; each list holds the parameters of the variants that
            // offer it.
            var INvals = new Dictionary<EnumVal, List<INruleParams>>();
            INruleParams p;
            // Each variant pairs a condition group with the combobox items offered while that
            // condition holds.
            foreach (var choice in node.EditorExpr.Variants)
            {
                p = GetEnableRuleParams(choice.ConditionGroup, node, tree);
                if (p != null)
                {
                    // This one target and condition pair gets no enum rules.
                    if (p.TargetPoint == "ME.Sett.Gen.SensType" && p.CondPoint == "GenSett.SMtype")
                        continue;
                    
                    foreach (var e in choice.EditorConfig.ComboboxEditor.Items)
                        Helper.AddItemById(INvals, p, e.EnumValue);
                }
            }

            foreach (var pair in INvals)
            {
                var ENval = pair.Key;
                // The grouping key joins prefix, condition and target, for example
                // "Prot.Sett.Grp{group}." + "Mode" + "." + "Curve".
                foreach (var g0 in pair.Value.GroupBy(o => $"{o.DSprefix}{o.CondPoint}.{o.TargetPoint}"))
                {
                    var _p = g0.First();

                    List<EnumVal> ENvals = new List<EnumVal>();
                    foreach (var x in g0)
                    {
                        foreach (var ev in x.INvals)
                        {
                            // Values from all merged variants are united without duplicates, in
                            // first-seen order.
                            if (!ENvals.Contains(ev))
                            {
                                ENvals.Add(ev);
                            }
                        }
                    }

                    // One rule per offered value and group: the value is enabled when the
                    // condition point holds any of the united values.
                    Rules.Add(_p.DSprefix,
                        new mmi_rules.EnableEnumValsRule(_p.CondPoint, ENvals.Select(o => o.NameEN), _p.TargetPoint, new string[] { ENval.NameEN }));
                }
            }
        }

        void CreateRules()
        {
            // Uses the same cached tree as CreateStngsScreens but walks it without NeedSkip, so
            // Full does not change the rules.
            var tree = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM18);

            var nodes = tree.FilterNodes(true, true, true);
            foreach (var node in nodes)
            {
                // The root carries no rules.
                if (node.ParentNodeId == null)
                    continue;

                // A struct's visibility and enable conditions are pushed down to its leaves; the
                // struct itself gets no rule.
                if (node.IsTypeOfStruct)
                {
                    if (node.HasVisibleExpr)
                        AddStructMembersEnableIfRules(node.VisibleExpr.ConditionGroup, node, tree);
                    if (node.HasEnableExpr)
                        AddStructMembersEnableIfRules(node.EnableExpr.ConditionGroup, node, tree);
                    continue;
                }

                // A leaf's visibility condition and its enable condition both become EnableIf
                // rules of the same form.
                if (node.HasVisibleExpr)
                    AddEnableIfRule(node.VisibleExpr.ConditionGroup, node, tree);
                if (node.HasEnableExpr)
                    AddEnableIfRule(node.EnableExpr.ConditionGroup, node, tree);

				if (node.HasEditorExpr && node.AtomTypeId == eAtomTypes.Enumset)
				{
					AddEnumsetRules(node, tree);
				}

                // Range rules follow the editor the screens use: the node's own editor first, then
                // the configured one.
                var ed = node.LastEditor ?? node.EditorConfig;
                if (ed != null && ed.NumericEditor != null)
                {
                    if (ed.NumericEditor.MinValFunc != null || ed.NumericEditor.MaxValFunc != null)
                        AddRangeRules(ed.NumericEditor, node, tree);
                }
            }


            var vars = new List<mmi_rules.variable> ();
            // Values the group variable can take, matching the four group links on the
            // prot-settings screen.
            vars.Add(new mmi_rules.variable(PARAM_group, new string[] { "1", "2", "3", "4" }));
            vars.Add(new mmi_rules.variable(PARAM_pm, new string[] { "+", "-" }));


            var groups = new List<mmi_rules.RulesGroup>();

            string marker_patm = ParamRef(PARAM_pm);

            // Groups with equal content are merged into one that lists all their prefixes.
            foreach (var g in Rules.Groups.GroupBy(o => o.ContentKey()))
            {
                // The first of the equal groups supplies the rule content; the others contribute
                // only their prefixes.
                var target = g.First();

                var eis = new List<mmi_rules.EnableIfRule>(target.EnableIfs.Length);

                foreach (var eir in target.EnableIfs)
                {
                    // The panel needs explicit values, so a condition using {pm} is doubled into
                    // "+" and "-" copies.
                    if (eir.CondPoint.Contains(marker_patm))
                    {
                        eis.Add(eir.Clone().Replace(marker_patm, "+"));
                        eis.Add(eir.Clone().Replace(marker_patm, "-"));
                    }
                    else
                        eis.Add(eir);
                }
                var evs = new List<mmi_rules.EnableEnumValsRule>(target.EnableEnumVals.Length);
                foreach (var evr in target.EnableEnumVals)
                {
                    if (evr.CondPoint.Contains(marker_patm))
                    {
                        evs.Add(evr.Clone().Replace(marker_patm, "+"));
                        evs.Add(evr.Clone().Replace(marker_patm, "-"));
                    }
                    else
                        evs.Add(evr);
                }

                // Each merged group lists the first prefix of every group it replaces.
                var group = new mmi_rules.RulesGroup(g.Select(o => o.Prefixes[0]).ToArray(), target.Ranges, eis.ToArray(), evs.ToArray());

                groups.Add(group);
            }
            // Replaces the collected groups with the merged ones.
            Rules.Groups = groups.ToArray();
            Rules.Vars = vars.ToArray();
        }

	   private string CreateStringsXml()
		{
			// Holds the log strings plus every caption registered by GetEN during Create.
			var strs = new mmi_string_collection(Strings.Values.ToArray());
			string xml = strs.SerializeToString(false, true, false);
			return xml;
		}

		/// <summary>
		/// Rebuilds screens, strings and rules from scratch; logStrings are registered first, so a
		/// member caption equal to a log-string key reuses that entry instead of adding a new one,
		/// and a duplicate key in logStrings cannot occur because it comes from a dictionary.
		/// </summary>
		public void Create(Dictionary<string, Translation> logStrings)
		{
            // Clearing both collections lets Create run more than once on one generator without
            // stale screens or duplicate string keys; Rules is not cleared here, so repeated calls
            // add to the same rule set.
            Screens.Clear();
            Strings.Clear();

            // Log strings are added before any screen is built, so they occupy their keys first.
            foreach (var kv in logStrings)
            {
                Strings.Add(kv.Key, new mmi_string(kv.Key, kv.Value.EN, kv.Value.RU));
            }

            Screens.AddRange(CreateStngsScreens());
            Screens.AddRange(CreateIndicationScreens());
            Screens.AddRange(CreateControlScreens());

            // The main menu is added last; its links name the three root screens built above.
            Screens.Add(CreateMainScreen());

            // The table is matched to generated screens by ScreenId only; the loop compares titles
            // and column widths but changes nothing on the screen.
            var tmpInfos = ScreenTmpInfo.Load();
            foreach (var s in Screens)
            {
                var tmp = tmpInfos.FirstOrDefault(o => o.ScreenId == s.id);
                if (tmp != null)
                {
                    if (s.TopBar.title != tmp.Title)
                    {
                    }
                    if (s.MainBar.Items.cols != tmp.cols)
                    {
                        if (!s.MainBar.Items.cols.IsEmpty() && tmp.cols.IsEmpty())
                        {
                        }
                    }
                }
            }

            // Rules are built last and from their own settings tree, so they do not depend on
            // which screens were skipped above.
            CreateRules();
        }

        /// <summary>
        /// The output folder is deleted in full before writing, so anything else in it is lost.
        /// </summary>
        public void Save(string outDir)
		{
			const string content_folder = @"screens";
			const string file_strings = @"strings.xml";
			const string file_rules = @"rules.xml";

			if (Directory.Exists(outDir))
				Directory.Delete(outDir, true);
			Directory.CreateDirectory(outDir);

            foreach (var s in Screens)
            {
                // Each screen's Path, which includes its subfolder, decides where its file lands
                // under "screens".
                string fileName = Path.Combine(Path.Combine(outDir, content_folder), s.Path);
                string dir = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                string screenXml = s.SerializeToString(false, true, false);
                // Encoding.UTF8 makes File.WriteAllText write a byte order mark at the start of
                // each file.
                File.WriteAllText(fileName, screenXml, System.Text.Encoding.UTF8);
            }

            // The strings and rules files go beside the screens folder, not inside it.
            File.WriteAllText(Path.Combine(outDir, file_strings), CreateStringsXml(), System.Text.Encoding.UTF8);

			string rulesXml = Rules.SerializeToString(false, true, true);
			File.WriteAllText(Path.Combine(outDir, file_rules), rulesXml, System.Text.Encoding.UTF8);
		}

        /// <summary>
        /// Entries go under mmi-gui/ with forward slashes; AddEntry throws if the zip already has
        /// an entry of the same name.
        /// </summary>
        public void Save(ZipFile zip)
        {
            const string content_folder = @"mmi-gui/screens";
            const string file_strings = @"mmi-gui/strings.xml";
            const string file_rules = @"mmi-gui/rules.xml";

            foreach (var s in Screens)
            {
                //do not use Helper.CombinePaths to avoid backslashes in relpaths
                string relPath = Path.Combine(content_folder, s.Path).Replace('\\', '/');

                string screenXml = s.SerializeToString(false, true, false);
                // Entries are built from in-memory strings; nothing is written to disk until the
                // zip itself is saved.
                zip.AddEntry(relPath, screenXml, System.Text.Encoding.UTF8);
            }

            zip.AddEntry(file_strings, CreateStringsXml(), System.Text.Encoding.UTF8);

            string rulesXml = Rules.SerializeToString(false, true, true);
            zip.AddEntry(file_rules, rulesXml, System.Text.Encoding.UTF8);
		}
	}
}

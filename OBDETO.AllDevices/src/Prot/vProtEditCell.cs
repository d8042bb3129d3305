/*
 * Adds a protection group number and a side (1 or 2) to the base edit cell, and applies rules that
 * depend on the member alias. Setting a value on either tabulated curve member updates that cell's
 * visibility and validity from its text. TCC library values are shown by library name, taken from
 * the shared cache or from the cell's settings. CalcHardcode turns a hardcode rule into minimum
 * and maximum limits calculated from sibling values read through GetHardcodeUIValAsDecimal. It
 * revalidates once if any limit changed.
 */
using System;

using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.TCC;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.Prot
{
    internal sealed class vProtEditCell : vEditCell, IProtCell
    {
        /// <summary>
        /// SetValue marks a tabulated cell invalid when its text starts with this marker.
        /// </summary>
        public const string ERROR_Prefix = "ERR:";

        #region IProtCell

        public int GroupNo { get; private set; }

        public bool IsSide2 { get; private set; }
        /// <summary>
        /// SideNo feeds the per-side counts of the owning block; any cell not on side 2 counts as
        /// side 1.
        /// </summary>
        public int SideNo { get { return IsSide2 ? 2 : 1; } }

        #endregion

        #region Constructor

        public vProtEditCell(
            int recordId, int cmInfoId, int blockId, int rcType, Version fwVer,
            int groupNo, bool isSide2, StructTreeNode node, string columnName,
            object initialValue, object value, string formatString, bool notEditable)
            : base(
                recordId, cmInfoId, blockId, rcType, fwVer, node, columnName,
                initialValue, value, formatString, notEditable)
        {
            GroupNo = groupNo;
            IsSide2 = isSide2;
        }

        #endregion

        #region Public overrides

        public override string ToString()
        {
            return Node != null ? Helper.Fill(
                "RCId={0}({1}), Grp{2}, {3}", CMInfoId, RCType, GroupNo, Node) :
                base.ToString();
        }

        public override void SetValue(object val, bool userInput)
        {
            base.SetValue(val, userInput);
            // Node must be a StructMember, otherwise the cast throws InvalidCastException.
            switch (((StructMember)Node).Alias)
            {
                case "TabulatedTELA":
                case "TabulatedTELI":
                    // For these aliases Value must be a string or null, otherwise the cast throws
                    // InvalidCastException. The cell is shown only when the value is non-null and
                    // not empty by Helper.IsEmpty, and an "ERR:" text sets IsValid false.
                    string txt = (string)Value;
                    SelfVisible = !ValueIsNull && !Helper.IsEmpty(txt);
                    if (txt != null && txt.StartsWith(vProtEditCell.ERROR_Prefix))
                        IsValid = false;
                    break;
                default:
                    break;
            }
        }

        public override string GetButtonEditDisplayText(object cellValue, IDT dt, eLangs lang)
        {
            // Only non-null, non-DBNull values of a TCC library member are resolved. Everything
            // else, including a missing cache entry when dt or its settings are null, falls
            // through to the base text.
            if (cellValue != null && !DBNull.Value.Equals(cellValue) &&
                ((StructMember)Node).IsTCCLibrary)
            {
                string libId = (string)cellValue;
                TCCLibrary lib = null;

                // The shared TCCLibraryManager cache is checked first; the settings lookup is used
                // only when the cache does not contain the id.
                if (TCCLibraryManager.Cached.TryGetValue(libId, out lib))
                    return lib.GetDisplayName(false, true, true);
                else if (dt != null)
                {
                    ICMSettings settings = dt.GetCellSettings(this);
                    if (settings != null)
                        return settings.GetTCCLibName(libId);
                }
            }
            return base.GetButtonEditDisplayText(cellValue, dt, lang);
        }
        internal override void CalcHardcode(StructTree tree, ICMSettings settings)
        {
            // Cells without a hardcode rule keep their current limits and skip revalidation.
            if (!HasHardcode) return;

            HardcodeExpr hardcode = EditorConfig.HardcodeExpression;
            // Enum.Parse throws ArgumentException when the configured alias is not an
            // eHardcodeAliases name.
            eHardcodeAliases alias =
                (eHardcodeAliases)Enum.Parse(typeof(eHardcodeAliases), hardcode.Alias);

            bool valChanged = false;

            switch (alias)
            {
                //Spinner thresholds

                case eHardcodeAliases.MaxRatedVoltage:

                    valChanged = SetHardcodedMaxVal(hardcode, "RatedVoltage", tree, settings);

                    break;

                case eHardcodeAliases.MaxI1:

                    valChanged = SetHardcodedMaxVal(hardcode, "I1", tree, settings);

                    break;

                case eHardcodeAliases.MinIpThresholds:

                    decimal? Nos = GetHardcodeUIValAsDecimal(hardcode,
                        "NumberOfSections", tree, settings);

                    // The minimum always comes from Ip. The maximum comes from I2 only with 2 or 3
                    // sections; otherwise null is passed as the maximum.
                    valChanged = SetHardcodedMinVal(hardcode, "Ip", tree, settings);
                    if (Nos.HasValue && Helper.In(Nos.Value, 2, 3))
                    {
                        valChanged |= SetHardcodedMaxVal(hardcode, "I2", tree, settings);
                    }
                    else
                        valChanged |= SetHardcodedMaxVal(null);
                    break;

                case eHardcodeAliases.MaxI1Thresholds:

                    decimal? nos = GetHardcodeUIValAsDecimal(hardcode,
                        "NumberOfSections", tree, settings);

                    // The minimum always comes from I1, while the maximum comes from Imax only
                    // when NumberOfSections is exactly 3.
                    valChanged = SetHardcodedMinVal(hardcode, "I1", tree, settings);
                    if (nos.HasValue && nos.Value == 3)
                    {
                        valChanged |= SetHardcodedMaxVal(hardcode, "Imax", tree, settings);
                    }
                    else
                        valChanged |= SetHardcodedMaxVal(null);
                    break;

                case eHardcodeAliases.MaxT2Reclose:

                    valChanged = SetHardcodedMaxVal(hardcode, "T2", tree, settings);

                    break;

                case eHardcodeAliases.MinTmaxT1Reclose:

                    decimal? nosI = GetHardcodeUIValAsDecimal(hardcode,
                        "NumberOfSections", tree, settings);

                    // The lower limit comes from Tmin only with 3 sections, and the upper limit
                    // always comes from T1.
                    if (nosI.HasValue && nosI.Value == 3)
                    {
                        valChanged = SetHardcodedMinVal(hardcode, "Tmin", tree, settings);
                    }
                    else
                        valChanged = SetHardcodedMinVal(null);

                    valChanged |= SetHardcodedMaxVal(hardcode, "T1", tree, settings);
                    break;

                case eHardcodeAliases.MinT2TmaxReclose:

                    decimal? nosO = GetHardcodeUIValAsDecimal(hardcode,
                        "NumberOfSections", tree, settings);

                    // With 2 or 3 sections the lower limit comes from T2; the upper limit always
                    // comes from Tmax.
                    if (nosO.HasValue && Helper.In(nosO.Value, 2, 3))
                    {
                        valChanged = SetHardcodedMinVal(hardcode, "T2", tree, settings);
                    }
                    else
                        valChanged = SetHardcodedMinVal(null);

                    valChanged |= SetHardcodedMaxVal(hardcode, "Tmax", tree, settings);
                    break;

                case eHardcodeAliases.MaxIpOneSection:

                    valChanged = SetHardcodedMaxVal(hardcode, "Ip", tree, settings);
                    break;

                case eHardcodeAliases.TmaxThreholds:

                    valChanged = SetHardcodedMaxVal(hardcode, "Tmax", tree, settings);

                    break;

                //Sum reclose

                case eHardcodeAliases.MinFirstReclose:

                    // The three reclose times must total more than 60. For example, second 20,
                    // third 15 and step 1 give a minimum of 26, and 26+20+15 = 61. If either other
                    // time has no value, the limit is left as it was.
                    decimal? txt2 = GetHardcodeUIValAsDecimal(hardcode,
                        "SecondRecloseTime", tree, settings);
                    decimal? txt3 = GetHardcodeUIValAsDecimal(hardcode,
                        "ThirdRecloseTime", tree, settings);

                    if (txt2.HasValue && txt3.HasValue)
                    {
                        valChanged = SetHardcodedMinVal(
                            60 - txt2.Value - txt3.Value + EditorConfig.NumericEditor.Step);
                    }
                    break;

                case eHardcodeAliases.MinSecondReclose:

                    // Same rule, with the first and third times as the other two terms.
                    decimal? txt1 = GetHardcodeUIValAsDecimal(hardcode,
                        "FirstRecloseTime", tree, settings);
                    txt3 = GetHardcodeUIValAsDecimal(hardcode, "ThirdRecloseTime", tree, settings);

                    if (txt1.HasValue && txt3.HasValue)
                    {
                        valChanged = SetHardcodedMinVal(
                            60 - txt1.Value - txt3.Value + EditorConfig.NumericEditor.Step);
                    }
                    break;

                case eHardcodeAliases.MinThirdReclose:

                    // Same rule, with the first and second times as the other two terms.
                    txt1 = GetHardcodeUIValAsDecimal(hardcode, "FirstRecloseTime", tree, settings);
                    txt2 = GetHardcodeUIValAsDecimal(hardcode, "SecondRecloseTime", tree, settings);

                    if (txt1.HasValue && txt2.HasValue)
                    {
                        valChanged = SetHardcodedMinVal(
                            60 - txt1.Value - txt2.Value + EditorConfig.NumericEditor.Step);
                    }
                    break;

                //Tripping cycle

                case eHardcodeAliases.FrequencyFull:

                    decimal? ts = GetHardcodeUIValAsDecimal(hardcode,
                        "TimeStep", tree, settings);
                    decimal? dz = GetHardcodeUIValAsDecimal(hardcode,
                        "DeadZone", tree, settings);
                    decimal? wz = GetHardcodeUIValAsDecimal(hardcode,
                        "WorkingZone", tree, settings);

                    // The ts > 0 check prevents division by zero. For example, TimeStep 0.02,
                    // DeadZone 0.1 and WorkingZone 0.5 give a minimum of 3 and a maximum of 20.
                    if (ts.HasValue && dz.HasValue && wz.HasValue && ts.Value > 0)
                    {
                        valChanged = SetHardcodedMinVal((0.06M / ts.Value));
                        valChanged |= SetHardcodedMaxVal((wz.Value - dz.Value) / ts.Value);
                    }
                    break;

                case eHardcodeAliases.Voltage100In10Mv:

                    decimal? fp = GetHardcodeUIValAsDecimal(hardcode,
                        "FreqPickupChange", tree, settings);
                    dz = GetHardcodeUIValAsDecimal(hardcode, "DeadZone", tree, settings);
                    wz = GetHardcodeUIValAsDecimal(hardcode, "WorkingZone", tree, settings);

                    // Same formulas as FrequencyFull, with FreqPickupChange as the divisor and the
                    // same guard against zero.
                    if (fp.HasValue && dz.HasValue && wz.HasValue && fp.Value > 0)
                    {
                        valChanged = SetHardcodedMinVal((0.06M / fp.Value));
                        valChanged |= SetHardcodedMaxVal((wz.Value - dz.Value) / fp.Value);
                    }
                    break;

                case eHardcodeAliases.Minimum10mHz:

                    decimal? f = GetHardcodeUIValAsDecimal(hardcode,
                        "FreqPickupChange", tree, settings);
                    ts = GetHardcodeUIValAsDecimal(hardcode, "TimeStep", tree, settings);
                    dz = GetHardcodeUIValAsDecimal(hardcode, "DeadZone", tree, settings);

                    if (f.HasValue && ts.HasValue && dz.HasValue)
                    {
                        // For example, FreqPickupChange 5, TimeStep 0.02 and DeadZone 0.1 give a
                        // minimum of 0.2.
                        valChanged = SetHardcodedMinVal(f.Value * ts.Value + dz.Value);
                    }
                    break;

                case eHardcodeAliases.MaximumDeadZone:

                    f = GetHardcodeUIValAsDecimal(hardcode, "FreqPickupChange", tree, settings);
                    ts = GetHardcodeUIValAsDecimal(hardcode, "TimeStep", tree, settings);
                    wz = GetHardcodeUIValAsDecimal(hardcode, "WorkingZone", tree, settings);

                    if (f.HasValue && ts.HasValue && wz.HasValue)
                    {
                        // This mirrors Minimum10mHz. With WorkingZone 0.5, FreqPickupChange 5 and
                        // TimeStep 0.02, the dead zone may be at most 0.4.
                        valChanged = SetHardcodedMaxVal(wz.Value - (f.Value * ts.Value));
                    }
                    break;

                default:
                    // Other aliases are handled by the base class, and valChanged stays false for
                    // them.
                    base.CalcHardcode(tree, settings);
                    break;
            }

            // A single revalidation runs after all limits for this rule are set, so the cell is
            // checked against both the new minimum and the new maximum.
            if (valChanged)
                ReValidate();
        }
        #endregion
    }
}

/*
 * Builds a block's display name from paired "Name" and "XmlData" slot cells, matched by CMInfoId.
 * After the base change calculation, CalcChangesAndDifferFromCM picks one slot's name or joins
 * several distinct names, depending on the edit mode. It also records whether the XML is empty and
 * whether the name is a default. The result goes into InternalName, whose setter refreshes Name
 * through SetNameLang.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data.UDDG;
using OBDETO.Localization;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.UDDG
{
    class vUddgBlock : vBlock
    {
        /// <summary>
        /// Set once in the constructor; decides which naming branch CalcChangesAndDifferFromCM
        /// runs.
        /// </summary>
        private readonly eStngsEditMode EditMode;

        public vUddgBlock(int id, StructMember member, eLangs lang, vBlock parent, eStngsEditMode editMode)
            : base(id, member, lang, parent, -1, -1)
        {
            EditMode = editMode;
        }

        private string fInternalName;
        /// <summary>
        /// The setter calls SetNameLang only when the value changes, so recalculating with the same
        /// name leaves Name untouched.
        /// </summary>
        private string InternalName
        {
            get { return fInternalName; }
            set
            {
                if (fInternalName != value)
                {
                    fInternalName = value;
                    SetNameLang(Lang);
                }
            }
        }

        private bool fIsEmptyXml;
        public bool IsEmptyXml { get { return fIsEmptyXml; } }

        private bool fIsDefaultName;
        public bool IsDefaultName { get { return fIsDefaultName; } }

        /// <summary>
        /// The prefix depends on Member.iDS, with 0 used when it is null.
        /// </summary>
        private string ComposeName(string name)
        {
            return UDDGSchema.GetNameWithPrefix(name, Member.iDS ?? 0);
        }

        public override bool CalcChangesAndDifferFromCM(List<vCell> cells)
        {
            var result = base.CalcChangesAndDifferFromCM(cells);

            // Names are ordered by CMInfoId, so the loop below tries the lowest id first.
            // ToDictionary throws if two cells of the same alias share a CMInfoId.
            var names = cells.Where(o => o is vUddgSlotEditCell && ((StructMember)o.Node).Alias == "Name").OrderBy(o => o.CMInfoId).ToDictionary(o => o.CMInfoId);
            var xmls = cells.Where(o => o is vUddgSlotEditCell && ((StructMember)o.Node).Alias == "XmlData").ToDictionary(o => o.CMInfoId);
            // Single-slot naming applies when there is exactly one name cell, or in the
            // import-merge and wizard modes, whatever the slot count.
            if (names.Count == 1 || EditMode == eStngsEditMode.MergeWithImport || EditMode == eStngsEditMode.Wizard || EditMode == eStngsEditMode.FactoryDefaultsWizard)
            {
                foreach (var kv in names)
                {
                    var name = (vUddgSlotEditCell)kv.Value;
                    // In Wizard mode with several slots, non-editable names are skipped. The first
                    // remaining slot sets the name, and the break stops the loop.
                    if (!(names.Count > 1 && EditMode == eStngsEditMode.Wizard && name.NotEditable))
                    {
                        // Each name cell needs an XmlData cell with the same CMInfoId, or the
                        // lookup throws.
                        var xml = (vUddgSlotEditCell) xmls[name.CMInfoId];
                        fIsEmptyXml = Helper.IsEmpty(xml.Value as string);
                        if (IsEmptyXml)
                        {
                            InternalName = ComposeName(T.EmptyUDDGSlot.Get(Lang));
                        }
                        else
                        {
                            fIsDefaultName = name.IsDefault;
                            InternalName = ComposeName(name.Value as string);
                        }
                        break;
                    }
                }
            }
            else if (Helper.In(EditMode, new []{eStngsEditMode.Feeder, eStngsEditMode.Folder, eStngsEditMode.RecloserCompare}))
            {
                var nameParts = new List<string>();
                fIsEmptyXml = true;
                foreach (var kv in names)
                {
                    var name = (vUddgSlotEditCell)kv.Value;
                    var xml = (vUddgSlotEditCell)xmls[name.CMInfoId];
                    if (!Helper.IsEmpty(xml.Value as string))
                    {
                        fIsEmptyXml = false;
                        if (!name.IsDefault)
                        {
                            var namePart = name.Value as string;
                            if (!Helper.IsEmpty(namePart) && !nameParts.Contains(namePart))
                            {
                                nameParts.Add(namePart);
                            }
                        }
                    }
                }
                if (nameParts.Count > 0)
                {
                    InternalName = ComposeName(Helper.Join(nameParts, ", "));
                    fIsDefaultName = false;
                }
                else
                {
                    // With no non-default names, the current Name is re-prefixed, or the
                    // empty-slot text is used if every slot's XML is empty.
                    InternalName = IsEmptyXml ? ComposeName(T.EmptyUDDGSlot.Get(Lang)) : ComposeName(Name);
                    fIsDefaultName = true;
                }
            }

            return result;
        }

        /// <summary>
        /// When Member exists, a non-empty InternalName replaces the member's localized name.
        /// </summary>
        protected override void SetNameLang(eLangs lang)
        {
            if (Member != null)
            {
                if (Helper.IsEmpty(InternalName))
                {
                    Name = Member.Name.GetByLang(lang);
                }
                else
                {
                    Name = InternalName;
                }
            }
            else
                base.SetNameLang(lang);
        }
    }
}

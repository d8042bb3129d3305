/*
 * Models a tree of blocks built from struct members, and each block holds its localized name and
 * description, its visibility and its counts of changed, differing and erroneous edit cells. The
 * main constructor links a block to its parent, derives Level, takes Hidden from the parent's
 * ContainsHiddenSubblocks and appends itself to the parent's Childs, so parents must be built
 * before their children. The public Calc methods recount a block from a cell list. A hidden child
 * also pushes its change deltas up into its parent. Visible, the cascade sums and the Match
 * methods recurse down Childs, while GetParents and GetPath walk up through Parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Localization;
using CYDENOR.Common;
using System.ComponentModel;
 


namespace OBDETO.AllDevices.Base {
/// <summary>
/// Setters raise PropertyChanged only when the stored value really changes, so rewriting the same
/// value stays silent.
/// </summary>
public class vBlock : INotifyPropertyChanged {
        /// <summary>
        /// Set only by the name-only constructor, and SetNameLang falls back to it when there is no
        /// Member.
        /// </summary>
        private Translation fTName;
        private string fName;
        private Translation fTDescription;
        private string fDescription;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Throws when the member has no struct type. The preset counts are kept only when
        /// positive, so the default -1 and also 0 both leave the counter at 0.
        /// </summary>
        public vBlock(int id, StructMember member, eLangs lang, vBlock parent = null, int errorsCount = -1, int notAsCMCount = -1) {
            if (member.StructType is null) {
                throw new Exception(Helper.Fill(T.Only_struct_members_allowed_as_vBlock__passed___0__.Get(lang, false), member));
            }

            Id = id;
            Parent = parent;
            ParentId = parent is null ? (int?)null : parent.Id;
            Childs = new List<vBlock>();
            Level = parent is null
                ? 0
                : parent.Level + 1;
            Member = member;
            Alias = member.Alias;
            // These write the backing fields directly and bypass the setters, so no
            // PropertyChanged fires and nothing is pushed to the parent.
            if (errorsCount > 0) {
                fErrorsCount = errorsCount;
            }

            if (notAsCMCount > 0) {
                fDifferFromCMCount = notAsCMCount;
            }

            SetLang(lang);
            // This is a virtual call made from the constructor, so an override runs before the
            // body of any derived constructor.
            ContainsHiddenSubblocks = CalcContainsHiddenSubblocks();
            if (parent != null) {
                // Children of a block whose struct is in StructsWithHiddenSubblocks become hidden,
                // and their change counters then roll up into that parent.
                Hidden = parent.ContainsHiddenSubblocks;
                parent.Childs.Add(this);
            }

            // BuildType is set only when every member of the struct shares one non-null build
            // type. Members of {A, A} give A, while {A, B}, {null} or no members leave it null.
            var buildTypes = member.StructType.Members.Select(o => o.BuildTypeId).Distinct().ToArray();
            if (buildTypes.Length == 1 && buildTypes[0] != null) {
                BuildType = buildTypes[0];
            }
        }

        /// <summary>
        /// These are compared by alias against StructTypeAlias; the alias of the struct type is
        /// used, not the alias of the member.
        /// </summary>
        private static string[] StructsWithHiddenSubblocks = new string[] {
            Metabase.GetAlias(eSysStructs.STAlarmData),
            Metabase.GetAlias(eSysStructs.STStatusData),          
            Metabase.GetAlias(eSysStructs.STEventStorySrt),
            Metabase.GetAlias(eSysStructs.STOverrideMask),
            Metabase.GetAlias(eSysStructs.STLuxPatControl),
        };

        protected virtual bool CalcContainsHiddenSubblocks() {
            return StructsWithHiddenSubblocks.Contains(StructTypeAlias);
        }

        // KEY
        public int Id { get; private set; }

        public vBlock Parent { get; private set; }

        public int? ParentId { get; private set; }

        public List<vBlock> Childs { get; private set; }

        /// <summary>
        /// Childs becomes null after Dispose, and this check keeps HasChildren and the recursive
        /// members working then.
        /// </summary>
        public bool HasChildren => Childs is not null && Childs.Count > 0;

        /// <summary>
        /// Уровень вложенности
        /// </summary>
        public int Level { get; private set; }

        public eBuildTypes? BuildType { get; private set; }

        public StructMember Member { get; private set; }

        public string Name {
            get => fName;
            protected set {
                if (fName != value) {
                    fName = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        public string Description {
            get => fDescription;
            private set {
                if (fDescription != value) {
                    fDescription = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        public string Alias { get; protected set; }

        public string StructTypeAlias => Member.StructType.Alias;

        public bool Hidden { get; protected set; }

        public bool ContainsHiddenSubblocks { get; private set; }

        public bool HasEditCells { get; set; }

        private bool fSelfVisible;

        public bool SelfVisible {
            get => fSelfVisible;
            set {
                if (fSelfVisible != value) {
                    fSelfVisible = value;
                    RaisePropertyChanged(nameof(SelfVisible));
                }
            }
        }

        /// <summary>
        /// A block is visible if it is self-visible or if any descendant is, checked recursively. A
        /// leaf that is not self-visible is invisible.
        /// </summary>
        public bool Visible {
            get {
                if (SelfVisible) {
                    return true;
                }

                if (HasChildren is false) {
                    return false;
                }

                return Childs.Exists(o => o.Visible);
            }
        }

        private int fChangesCount;

        /// <summary>
        /// The difference from the old value is added to a hidden parent, and it keeps climbing
        /// through hidden ancestors. If a hidden child goes from 2 to 5, the parent rises by 3.
        /// </summary>
        public int ChangesCount {
            get => fChangesCount;
            private set {
                if (fChangesCount != value) {
                    var delta = value - fChangesCount;
                    fChangesCount = value;
                    if (Hidden && Parent != null) {
                        Parent.ChangesCount += delta;
                    }
                    RaisePropertyChanged(nameof(ChangesCount));
                }
            }
        }

        private int fDifferFromCMCount;

        /// <summary>
        /// This rolls up through hidden parents the same way as ChangesCount.
        /// </summary>
        public int DifferFromCMCount {
            get => fDifferFromCMCount;
            private set {
                if (fDifferFromCMCount != value) {
                    var delta = value - fDifferFromCMCount;
                    fDifferFromCMCount = value;
                    if (Hidden && Parent != null) {
                        Parent.DifferFromCMCount += delta;
                    }
                    RaisePropertyChanged(nameof(DifferFromCMCount));
                }
            }
        }

        /// <summary>
        /// каскадный подсчет с учетом всех дочерних блоков
        /// </summary>
        public int DifferFromCMCountCascade {
            // Own count plus every child's cascade. Own 1 with leaf children of 2 and 3 gives 6.
            get {
                if (HasChildren is false) {
                    return DifferFromCMCount;
                }
                
                return Childs.Select(o => o.DifferFromCMCountCascade).Sum() + DifferFromCMCount;
            }
        }

        /// <summary>
        /// Counts only vEditCell entries that are visible, supported by the firmware flag and not
        /// marked DoNotCount. One cell can raise both counters. A null list yields 0 and 0.
        /// </summary>
        internal void CalcChangesAndDifferFromCM(IEnumerable<vCell> cells, out int changes, out int differFromCM) {
            changes = 0;
            differFromCM = 0;
            if (cells is null) {
                return;
            }

            foreach (var vCell in cells) {
                if (vCell is not vEditCell temp) {
                    continue;
                }

                if (temp.Visible is false || temp.SupportedByFw is false || temp.DoNotCount) {
                    continue;
                }

                if (temp.IsChanged) {
                    changes++;
                }

                if (temp.IsDifferFromCM) {
                    differFromCM++;
                }
            }
        }

        /// <summary>
        /// Returns true only when ChangesCount changes; a change in DifferFromCMCount alone returns
        /// false. A block that is not self-visible is reset to 0 and 0.
        /// </summary>
        public virtual bool CalcChangesAndDifferFromCM(List<vCell> cells) {
            if (cells is null) {
                return false;
            }
            var changes = 0;
            var differFromCM = 0;
            if (SelfVisible) {
                CalcChangesAndDifferFromCM(cells, out changes, out differFromCM);

                if (ContainsHiddenSubblocks && HasChildren) {
                    // Adds the current counts of hidden visible children, so those children need
                    // to be recounted first for the totals to be current.
                    changes += Childs.Where(o => o.Hidden && o.Visible).Select(o => o.ChangesCount).Sum();
                    differFromCM += Childs.Where(o => o.Hidden && o.Visible).Select(o => o.DifferFromCMCount).Sum();
                }
            }

            // This compares against the field before the setters below overwrite it.
            var result = fChangesCount != changes;

            // When this block is hidden, the setters also pass the deltas on to its parent.
            ChangesCount = changes;
            DifferFromCMCount = differFromCM;

            return result;
        }

        private int fNotEditableErrorsCount;
        /// <summary>
        /// неверно введенные значения, которые не могут быть исправлены редактированием
        /// </summary>
        public int NotEditableErrorsCount {
            get => fNotEditableErrorsCount;
            private set {
                if (fNotEditableErrorsCount != value) {
                    fNotEditableErrorsCount = value;
                    RaisePropertyChanged(nameof(NotEditableErrorsCount));
                }
            }
        }

        private int fErrorsCount;

        /// <summary>
        /// число неверно введенных значений
        /// </summary>
        public int ErrorsCount {
            get => fErrorsCount;
            private set {
                if (fErrorsCount != value) {
                    fErrorsCount = value;
                    RaisePropertyChanged(nameof(ErrorsCount));
                }
            }
        }

        public int ErrorsCountCascade {
            get {
                if (HasChildren is false) {
                    return ErrorsCount;
                }
                
                return ErrorsCount + Childs.Select(o => o.ErrorsCountCascade).Sum();
            }
        }

        /// <summary>
        /// A cell counts when it is invalid or in conflict, is supported and is visible.
        /// NotEditable splits it between the two outputs.
        /// </summary>
        internal void CalcErrorsCount(IEnumerable<vCell> cells, out int errorsCount, out int notEditableErrorsCount) {
            errorsCount = 0;
            notEditableErrorsCount = 0;
            if (cells is null) {
                return;
            }

            foreach (var vCell in cells) {
                if (vCell is not vEditCell temp) {
                    continue;
                }
                // This skips cells that are valid and have no conflict.
                if ((temp.IsValid is false || temp.HasConflict) is false) {
                    continue;
                }
                // Unless this block is itself hidden, a cell whose own node is hidden is left out
                // here, so its error is counted once, through the parent's roll-up.
                if (temp.SupportedByFw is false ||
                    (temp.Node.Hidden && Hidden is false) ||
                    temp.Visible is false) {
                    continue;
                }
                
                if (temp.NotEditable is false) {
                    errorsCount++;
                } else {
                    notEditableErrorsCount++;
                }
            }
        }

        /// <summary>
        /// The error setters do not push to the parent, so the errors of hidden children reach this
        /// block only through the loop below. A block that is not self-visible ends with both
        /// counts at 0.
        /// </summary>
        public void CalcErrorsCount(List<vCell> cells) {
            if (cells is null) {
                return;
            }
            int errorsCount = 0, notEditableErrorsCount = 0;
            if (cells is null) {
                return;
            }

            if (SelfVisible) {
                CalcErrorsCount(cells, out errorsCount, out notEditableErrorsCount);

                if (ContainsHiddenSubblocks && HasChildren) {
                    foreach (var blockNode in Childs) {
                        if (blockNode.Hidden && blockNode.Visible) {
                            errorsCount += blockNode.ErrorsCount;
                            notEditableErrorsCount += blockNode.NotEditableErrorsCount;
                        }
                    }
                }
            }
            ErrorsCount = errorsCount;
            NotEditableErrorsCount = notEditableErrorsCount;
        }

        /// <summary>
        /// Returns false here, meaning nothing changed.
        /// </summary>
        public virtual bool CalcTotalCounts(List<vCell> cells) {
            return false;
        }

        /// <summary>
        /// Spaces are stripped from both strings and a case-insensitive substring search is made,
        /// so "al arm" matches "Alarm Data". A pattern made only of spaces becomes empty and
        /// matches any non-empty name. A block also matches when any descendant does.
        /// </summary>
        public bool MatchPattern(string str) {
            if (Helper.IsEmpty(Name) is false) {
                var str1 = str.Replace(" ", "");
                var str2 = Name.Replace(" ", "");

                if (str2.IndexOf(str1, StringComparison.OrdinalIgnoreCase) != -1) {
                    return true;
                }

            }

            if (HasChildren is false) {
                return false;
            }
            
            return Childs.Exists(o => o.MatchPattern(str));
        }

        /// <summary>
        /// True if this block's Id or the Id of any descendant is in the array.
        /// </summary>
        public bool MatchBlockId(int[] blockIds) {
            if (blockIds.Contains(Id)) {
                return true;
            }

            if (HasChildren is false) {
                return false;
            }
            
            return Childs.Exists(o => o.MatchBlockId(blockIds));
        }

        /// <summary>
        /// Starts from null so that a language with no text does not keep the previous language's
        /// description. It uses the member's description first, then the struct type's, and
        /// fTDescription when there is no Member.
        /// </summary>
        protected void SetDescriptionLang(eLangs lang) {
            Description = null;
            if (Member is not null) {
                if (Member.Description is not null) {
                    Description = Member.Description.GetByLang(lang, false);
                }

                if (Helper.IsEmpty(Description) && Member.StructType.Description is not null) {
                    Description = Member.StructType.Description.GetByLang(lang, false);
                }
            } else if (fTDescription is not null) {
                Description = fTDescription.GetByLang(lang, false);
            }
        }

        /// <summary>
        /// Unlike the description, Name is not cleared, so it keeps its old value when neither
        /// source exists.
        /// </summary>
        protected virtual void SetNameLang(eLangs lang) {
            if (Member is not null) {
                Name = Member.Name.GetByLang(lang, false);
            } else if (fTName is not null) {
                Name = fTName.GetByLang(lang, false);
            }
        }

        protected eLangs Lang { get; private set; }

        /// <summary>
        /// Stores the language before refreshing Name and Description.
        /// </summary>
        public void SetLang(eLangs lang) {
            Lang = lang;
            SetNameLang(lang);
            SetDescriptionLang(lang);
        }

        /// <summary>
        /// A block built from a name only has no Member, no Parent and Level 0, and it is not added
        /// to any Childs list.
        /// </summary>
        public vBlock(int id, Translation name, eLangs lang) {
            Id = id;
            fTName = name;
            Name = name.GetByLang(lang, false);
            Childs = new List<vBlock>();
        }

        /// <summary>
        /// Lists the ancestors from the nearest to the root, without this block itself.
        /// </summary>
        public List<vBlock> GetParents() {
            var result = new List<vBlock>();
            var temp = this;
            while (temp != null) {
                temp = temp.Parent;
                if (temp != null) {
                    result.Add(temp);
                }
            }

            return result;
        }

        /// <summary>
        /// Joins aliases from the root down, so root "A", child "B" and this block "C" give
        /// "A.B.C".
        /// </summary>
        public string GetPath() {
            string result = Alias;
            var temp = Parent;
            while (temp != null) {
                result = temp.Alias + "." + result;
                temp = temp.Parent;
            }
            return result;
        }

        /// <summary>
        /// Adds the direct children first, then the descendants of each child in turn. Children B
        /// and C, where B has D, give [B, C, D].
        /// </summary>
        public List<vBlock> GetChilds() {
            var result = new List<vBlock>();
            if (HasChildren) {
                result.AddRange(Childs);
                foreach (var child in Childs.Where(o => o.HasChildren)) {
                    result.AddRange(child.GetChilds());
                }
            }

            return result;
        }

        protected void RaisePropertyChanged(string propName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// Shows only the direct parent's name, as "Parent-&gt;Name", or the default type name when
        /// Name is empty.
        /// </summary>
        public override string ToString() {
            if (Helper.IsEmpty(Name) is false) {
                return Parent is not null 
                    ? $@"{Parent.Name}->{Name}" 
                    : Name;
            }
            return base.ToString();
        }

        /// <summary>
        /// Empties and drops this block's own child list and its parent link. It leaves the
        /// children themselves as they are and does not remove this block from the parent's Childs.
        /// </summary>
        public void Dispose() {
            if (Childs != null) {
                Childs.Clear();
                Childs = null;
            }

            Parent = null;
        }
    }
}

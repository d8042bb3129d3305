/*
 * Builds a per-language display object for one command from a CmdDescr. It copies the command
 * member's settings and narrows its version limits using the linked system-state member, when
 * there is one. It then resolves the name and description for one language. Setting Lang later
 * re-resolves both texts from the stored translations, and their setters raise PropertyChanged.
 * Clone copies every field through AssignFromBase into an instance made with the protected
 * constructor.
 */
using System;
using System.ComponentModel;

using CYDENOR.Common;

using MellaVan.Data.Dto;
using MellaVan.Data.DAL;

namespace OBDETO.Data {

	/// <summary>
	/// Команда с описанием. Потомок имеет массив данных для отображения, так что делаем здесь только "одноязычное" описание.
	/// </summary>
	public class CmdDescrDto : INotifyPropertyChanged {

		#region Init

		protected CmdDescrDto() : base() {
		}

		/// <summary>
		/// desc.CmdMember is dereferenced without a check, so it must be non-null. SysStateMember
		/// may be null, in which case the command's own limits stand.
		/// </summary>
		public CmdDescrDto(CmdDescr desc, eCMTaskTypes taskType, eLangs lang) : base() {
			StructMember m = desc.CmdMember;
			StructMember smSysState = desc.SysStateMember;

			CmdAlias = m.Alias;
			TaskType = taskType;

			DS = m.DS; DSEnum = m.DSEnum; DSEnumItem = m.DSEnumItem; DP = m.DP; DPEnum = m.DPEnum; DPEnumItem = m.DPEnumItem;
			FWMin = m.FWMin; FWMax = m.FWMax; FWs = m.FWs; BuildType = m.BuildTypeId; Hidden = m.Hidden;
			CmdEnumType = m.EnumType;
			if (m.EditorConfig != null && m.EditorConfig.TextEditor != null) MaxLength = m.EditorConfig.TextEditor.MaxLen;

			// инфа о связанных данных
			if (smSysState != null) {
				SysStateDSDP = new DSDP(smSysState.DS, smSysState.DP, smSysState.GetValType());

				// Уточняем ограничения
				if (smSysState.FWMin != null) {
					// Keeps the later of the two minimums: command 1.2 and state 1.5 give FWMin
					// 1.5.
					if (FWMin == null || FWMin < smSysState.FWMin) FWMin = smSysState.FWMin;
				}
				if (smSysState.FWMax != null) {
					// Keeps the earlier of the two maximums, so the result fits both members.
					if (FWMax == null || FWMax > smSysState.FWMax) FWMax = smSysState.FWMax;
				}
				if (smSysState.FWs != null) {
					// When the state member has its own range set, it replaces the command's range
					// set outright.
					FWs = smSysState.FWs;
				}
				if (smSysState.BuildTypeId != null) {
					// The command's own build type wins, and the state's value is used only when
					// the command has none.
					if (BuildType == null) BuildType = smSysState.BuildTypeId;
				}
				// Hidden ends up true if either member is hidden.
				if (smSysState.Hidden && !Hidden) Hidden = smSysState.Hidden;
			}

			// локализованые описания
			NameTransl = m.Name; DescrTransl = m.Description;
			Lang = lang;

			// NameTransl is used here without the null check the Lang setter has, so m.Name must
			// be non-null.
			Name = NameTransl.GetByLang(lang, false);
			if (DescrTransl != null) Description = DescrTransl.GetByLang(lang, false);
		}

		/// <summary>
		/// Простое присваивание полей-параметров класса
		/// </summary>
		/// <param name="block"></param>
		protected virtual void AssignFromBase(CmdDescrDto block) {
			CmdAlias = block.CmdAlias;
			TaskType = block.TaskType;
			DS = block.DS; DSEnum = block.DSEnum; DSEnumItem = block.DSEnumItem; DP = block.DP; DPEnum = block.DPEnum; DPEnumItem = block.DPEnumItem;
			FWMin = block.FWMin; FWMax = block.FWMax; FWs = block.FWs; BuildType = block.BuildType; Hidden = block.Hidden;
			CmdEnumType = block.CmdEnumType; MaxLength = block.MaxLength;
			SysStateDSDP = block.SysStateDSDP;
			NameTransl = block.NameTransl; DescrTransl = block.DescrTransl;

			// Writes the backing field rather than Lang, so no translation lookup runs. Name and
			// Description are instead copied as already resolved.
			fLang = block.Lang;
			Name = block.Name;
			Description = block.Description;
		}

		#endregion Init

		#region Props declarations

		private eLangs fLang;
		private string fName;
		public string fDescription;

		public string CmdAlias { get; private set; }
		public eCMTaskTypes TaskType { get; private set; }

		public string DS { get; private set; }
		public string DSEnum { get; private set; }
		public string DSEnumItem { get; private set; }
		public string DP { get; private set; }
		public string DPEnum { get; private set; }
		public string DPEnumItem { get; private set; }

		/// <summary>
		/// Тип редактора перечисления
		/// </summary>
		public EnumType CmdEnumType { get; private set; }

		/// <summary>
		/// Максимальная длина текста, вводимого в редактор текста
		/// </summary>
		public int? MaxLength { get; private set; }

		/// <summary>
		/// Связанные данные - состояние
		/// </summary>
		public DSDP SysStateDSDP { get; private set; }

		public Version FWMin { get; private set; }
		public Version FWMax { get; private set; }
		public FwRanges FWs { get; private set; }

		public eBuildTypes? BuildType { get; private set; }		// для старой системы описания

		public bool Hidden { get; private set; }

		#endregion Props declarations

		#region Templated Localization properties

		public virtual eLangs Lang {
			get { return fLang; }
			set {
				// Setting the same language returns early, so no lookups or change events happen.
				if (fLang == value) return;
				fLang = value;
				if (NameTransl != null) Name = NameTransl.GetByLang(value, false);
				if (DescrTransl != null) Description = DescrTransl.GetByLang(value, false);
			}
		}

		public Translation NameTransl { get; private set; }
		protected Translation DescrTransl { get; private set; }
		public virtual string Name {
			get { return fName; }
			protected set { if (fName != value) { fName = value; RaisePropertyChanged("Name"); }}
		}

		public virtual string Description {
			get { return fDescription; }
			protected set { if (fDescription != value) { fDescription = value; RaisePropertyChanged("Description"); } }
		}

		#endregion Templated Localization properties

		#region Methods

		/// <summary>
		/// A range set, when present, decides alone. Otherwise the min/max bounds are checked.
		/// </summary>
		public bool IsSupported(Version fwVer) {
			if (FWs != null) {
				return FWs.IsSupported(fwVer);
			} else {
				return VerRangeBase.IsSupported(fwVer, FWMin, FWMax, false);
			}
		}

		public CmdDescrDto Clone() {
			// Clone always creates a plain CmdDescrDto, and the AssignFromBase call runs on that
			// new instance's type.
			CmdDescrDto res = new CmdDescrDto();
			res.AssignFromBase(this);
			return res;
		}
		#endregion Methods

		#region INotifyPropertyChanged Members

		protected void RaisePropertyChanged(string propName) {
			// Copying the delegate first keeps the handler list fixed for this call, even if
			// handlers unsubscribe meanwhile.
			PropertyChangedEventHandler propertyChanged = PropertyChanged;

			if (propertyChanged != null) {
				// Each handler is raised on its own. A target that is an ISynchronizeInvoke
				// needing invoke is called through Invoke on its thread, and an exception there
				// doesn't stop the remaining handlers. All other handlers run on the current
				// thread.
				foreach (PropertyChangedEventHandler sink in propertyChanged.GetInvocationList()) {
					var syncInvoke = sink.Target as ISynchronizeInvoke;
					var ev = new PropertyChangedEventArgs(propName);
					if (syncInvoke != null && syncInvoke.InvokeRequired) {
						try {
							syncInvoke.Invoke(sink, new object[] { this, ev });
						} catch {
						}
					} else {
						sink(this, ev);
					}
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}

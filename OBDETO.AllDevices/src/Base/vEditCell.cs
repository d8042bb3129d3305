using System;
using System.Data;
using System.Globalization;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using DAL = MellaVan.Data.DAL;
using Dto = MellaVan.Data.Dto;
using MellaVan.Data;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Base
{
	/// <summary>Ячейка редактируемая без использования вьювера</summary>
	public class vEditCell : vCell
	{
		//--------------------- fields
		#region

		private static Random _rnd;

		DAL.Editor _editorConfig;

		/// <summary>Значение по умлочанию</summary>
		private object _defaultValue = null;

		/// <summary>Значение инициализированно</summary>
		private bool _valueInitialized = false;

		/// <summary>Новое значение</summary>
		private object _value;

		/// <summary>Значение до редактирования (НЕ на схеме!)</summary>
		private object _beforeEditValue;

		/// <summary>Флаг который представляет по сути пару (_isAutoValue, _cmValue)</summary>
		private bool _autoValueWasAtLeastOneTimeSet = false;

		//---- Hardcode bindings
		private bool _hasHardcode = false;
		private decimal? _hardcodeNumericMinVal = null;
		private decimal? _hardcodeNumericMaxVal = null;

		//---- Func bindings
		private bool _hasMinValFunc;
		private bool _hasMaxValFunc;
		private double? _funcNumericMinVal = null;
		private double? _funcNumericMaxVal = null;
		private bool _hasFunctions = false;

		private bool _notEditable;

		#endregion
		//--------------------- props
		#region

		public bool NotEditable
		{
			get { return _notEditable; }
		}

		/// <summary> Строка форматирования (для MksDouble)</summary>
		private string _formatString;

		/// <summary>Строка форматирования (для MksDouble)</summary>
		public string FormatString
		{
			get { return _formatString; }
		}

		/// <summary>CheckMate значение</summary>
		private object _cmValue;

		/// <summary>CheckMate значение</summary>
		public object CMValue
		{
			get { return _cmValue; }
			protected set { _cmValue = value; }
		}

		/// <summary>Значение до редактирования/подстановки auto-значения (НЕ на схеме!)</summary>
		public object BeforeEditValue
		{
			get { return _beforeEditValue; }
			protected set { _beforeEditValue = value; }
		}

		/// <summary>Признак того, что ячейка относится не к редактируемому сейчас DS/DP девайсу. Нет CM значения и пр. (используется в редакторе аларм)</summary>
		private bool _isDSDPEmpty;

		/// <summary>Признак того, что ячейка относится не к редактируемому сейчас DS/DP девайсу. Нет CM значения и пр. (используется в редакторе аларм)</summary>
		public bool IsDSDPEmpty
		{
			get { return _isDSDPEmpty; }
		}

		/// <summary>Значение по умлочанию MVP (или EditorConfig.DefaultVal)</summary>
		public object DefaultValue
		{
			get { return _defaultValue; }
			private set
			{
				// Compared by reference, so a new boxed object equal to the old default still
				// triggers the IsDefault recheck. That recheck is skipped until the constructor
				// finishes.
				if (_defaultValue != value)
				{
					_defaultValue = value;

					//заново проверить - сходится ли значение ячейки с заданным по умолчанию					
					if (_valueInitialized)
						_isDefault = IsValueDefault(Value);
				}
			}
		}

		/// <summary>Конфигурация редактора</summary>
		public DAL.Editor EditorConfig 
		{ 
			get { return _editorConfig; }
			private set
			{
				// Derived flags are recomputed only when the editor object reference changes.
				// ReValidate then refreshes DefaultValue and, once initialized, IsValid.
				if (_editorConfig != value)
				{
					_editorConfig = value;

					_hasMinValFunc = value != null && value.NumericEditor != null && value.NumericEditor.MinValFunc != null;
					_hasMaxValFunc = value != null && value.NumericEditor != null && value.NumericEditor.MaxValFunc != null;
					_hasFunctions = _hasMinValFunc || _hasMaxValFunc;

					_hasHardcode = value != null && value.HardcodeExpression != null;

					ReValidate();
				}
			}
		}

		/// <summary>Ошибка ввода</summary>
		public bool DoNotCount { get; protected set; }

		/// <summary>Значение корректно введено</summary>
		public bool IsValid { get; protected set; }

		/// <summary>Значение было изменено (отличается от первоначального), т.е. считается грязным/неконтрольным</summary>
		public bool IsChanged { get; protected set; }

		/// <summary>Новое значение отличается от CheckMate</summary>
		public bool IsDifferFromCM { get; protected set; }


		/// <summary>Установленное значение соответствует состоянию после после последней подстановкой или проверкой автовалуе, является дефолтным значением согласно метабазе, также состоянию CM если оно есть, выполняется учет среды</summary>
		private bool _isDefault;

		/// <summary>Установленное значение соответствует состоянию после после последней подстановкой или проверкой автовалуе, является дефолтным значением согласно метабазе, также состоянию CM если оно есть, выполняется учет среды</summary>
		public bool IsDefault 
		{ 
			get{return _isDefault;}
		}

		/// <summary>Конфликтное состояние: для одного и того же параметра в разных блоках устанывлены разные параметры
		/// Определяется с помощью DelegatingMiddle. Возможны некорректные результаты из-за разного порядка расчета бинд-выражений</summary>		
		public bool HasConflict { get; set; }

		/// <summary>Значение параметра</summary>
		public object Value
		{
			get { return _value; }
			protected set { _value = value; }
		}

		/// <summary>Значение параметра NULL? (имитация TEXT-ячейки)</summary>
		public bool ValueIsNull
		{
			get
			{
				return Value == null || Value == System.DBNull.Value;
			}
		}

		/// <summary>Текущее значение программно, конфигурацией, установлено не пользователем. Физическое значение в настройках девайса отсутствует. Мне кажется ЭТО свойства является не доступным из вне</summary>
		private bool _isAutoValue;

		/// <summary>Текущее значение программно, конфигурацией, установлено не пользователем. Физическое значение в настройках девайса отсутствует. Мне кажется ЭТО свойства является не доступным из вне</summary>
		public bool IsAutoValue
		{
			get { return _isAutoValue; }
		}

		/// <summary>Возможно ли показывать штатный(!!!) промышленный редактор для ячейки ТОЛЬКО для богатой спец. функционалом формы редактора</summary>
		public bool CanShowEditor
		{
			get
			{
				if (SupportedByFw)
				{
					if (!Node.EditorTypeId.In(DAL.eEditorTypes.MksPassword, DAL.eEditorTypes.MksButton, DAL.eEditorTypes.MksTListCustom))
						return !(_notEditable || Node.Readonly);
					return true;
				}
				else
					return false;
			}
		}

		/// <summary>Возможно судя по всему показывать в плашке редактирования SELECT ERROR ???</summary>
		public bool CanShowEditorForSelector
		{
			get
			{
				if (SupportedByFw)
				{
					if (!Node.EditorTypeId.In(DAL.eEditorTypes.MksPassword, DAL.eEditorTypes.MksButton, DAL.eEditorTypes.MksTListCustom))
						return !(Node.Readonly);
					return true;
				}
				else
					return false;
			}
		}

		/// <summary>Необходимо ли установить значение по умолчанию? Например при пересчетах расширенной функциональности девайса.</summary>
		private bool NeedSetAutoValue
		{
			get
			{ //!_autoValueWasAtLeastOneTimeSet - справедливо и для vEditCell_Disabled
				// True only for a cell that has had no auto value yet, has no device (CM) value
				// and no current value, has a default to fall back to, and is editable.
				return !_autoValueWasAtLeastOneTimeSet && CMValue == null && DefaultValue != null && Value == null && !NotEditable;
			}
		}

		/// <summary>Значение по умлочанию для контрол обновляющих дефолтные значения начальное значение дефолт = дефолтные значения на текущий момент</summary>
		internal virtual object DefaultInitialValue
		{
			get { return DefaultValue; }
		}

		/// <summary>Признак наличия Hardcode выражения</summary>
		public bool HasHardcode
		{
			get { return _hasHardcode; }
		}

		/// <summary>Признак наличия Minimum экспрешна</summary>
		public bool HasMinValFunc
		{
			get { return _hasMinValFunc; }
		}

		/// <summary>Признак наличия Maximum экспрешна</summary>
		public bool HasMaxValFunc
		{
			get { return _hasMaxValFunc; }
		}

		/// <summary>Признак наличия динамических (не статических) бинд-функций</summary>
		public bool HasFunctions
		{
			get{return _hasFunctions;}
		}



		#endregion
		//--------------------- methods
		#region

		public vEditCell(int rowId, int cmInfoId, int blockId, int rcType, Version fwVer, Dto.StructTreeNode node, string columnName, object cmValue, object value, string formatString
		, bool notEditable)
			: base(rowId, cmInfoId, blockId, rcType, fwVer, node, columnName)
		{
			_isDSDPEmpty = node.LastDS == null || node.LastDP == null;
			_cmValue = cmValue;
			_formatString = formatString;
			_notEditable = notEditable;
			EditorConfig = node.LastEditor;

			// SetValue runs while _valueInitialized is still false, so its change block always
			// executes and _beforeEditValue is captured from this first value. Setting the flag
			// first would skip both when value is null, because Value is null at that point too.
			SetValue(value, false); //до _valueInitialized = true; потому что в SetValue настраивается IsDefault - актуально для vEditCell_RCAdv
			_valueInitialized = true;
		}

		/// <summary>Установить дефолтное значение (необходимо после модификации метабазы)</summary>
		public void SetDefaultValue(object defval)
		{
			DefaultValue = defval;
		}

		/// <summary>Выполнить валидацию ячейки (например редактор изменился, или значение ячейки изменилось из-за пересчетов таблицы) Дополнительные проверки запилить в потомках</summary>
		public void ReValidate()
		{
			DefaultValue = _editorConfig != null ? _editorConfig.GetDefaultValue() : null;
			if (_valueInitialized)
				IsValid = IsValueValid(Value);
		}

		/// <summary>Установить новое значение в ячейку. 
		/// userInput - является ли значение ячейки введенным соответствующим пользователем. FALSE - для ячеек РС586, LDM, LPM и пр. TRUE ячейки прброса Defaults + конкретно ячейка, куда вводится значение</summary>
		public virtual void SetValue(object val, bool userInput)
		{
			// Compares by reference, so a boxed number equal in value but a different object still
			// goes through the parse and revalidation steps. Before initialization the block
			// always runs.
			if (Value != val || !_valueInitialized)
			{
				var newVal = ParseValue(val);
				_value = newVal;

				// The pre-edit baseline is taken only during initialization and only if it is
				// still unset. After that, only CommitChange, SetAutoValue or Reinitialize move
				// it.
				if (_beforeEditValue == null && !_valueInitialized)
				_beforeEditValue = newVal;

				IsChanged = IsValueChanged(newVal); //значение не соответствует исходному до редактирования              
				IsDifferFromCM = IsValueNotAsCM(newVal); //значение не соответствует CM значению
				IsValid = IsValueValid(newVal);

				_isDefault = IsValueDefault(newVal);
			}

			// The auto flag is cleared only by user input. Program-driven SetValue calls, such as
			// recalculations, keep a value marked as auto even when it changes.
			if (IsAutoValue) //Если EditMode.Auto то не ломать
			{
				if (userInput)
					_isAutoValue = false;//устанавливает пользователь ввод с клавиатуры (ручной ввод прущий против автовалуе)
			}
		}

		/// <summary>Переинициализировать значение ячейки - используется для CheckMate, DeviceDB, DefaultValues диалоговых окон.</summary>
		internal virtual void Reinitialize(object value, object cmValue, bool markChanged, bool notEditable)
		{
			_notEditable = notEditable;

			// Resetting _valueInitialized forces SetValue to run its full change block even if the
			// value is the same reference. When markChanged is false, clearing the baseline lets
			// that SetValue capture the new value as the pre-edit value, so the cell is not shown
			// as changed.
			_valueInitialized = false;
			if (!markChanged)
				_beforeEditValue = null; //Устанавливает значение BeforeEditValue в неизвестное, восстановить значение можно - SetValue(value, false)			

			_cmValue = cmValue;
			SetValue(value, false);

			_valueInitialized = true;
		}

		/// <summary> Необходимо ли установить значение по умолчанию? Например при пересчетах расширенной функциональности девайса.</summary>
		public bool IsNeedSetAutoValue(eStngsEditMode edMode)
		{
			if (edMode == eStngsEditMode.FactoryDefaultsWizard)
				return SupportedByFw && NeedSetAutoValue;
			return NeedSetAutoValue;
		}

		/// <summary>Установить значение по умолчанию. creationOfFactoryDefaults - если создаем Factory Defaults то все-таки нужно переинициализировать CM значения ибо старое значение могло быть очень старым</summary>
		public void SetAutoValue(object value, string formatString, bool creationOfFactoryDefaults)
		{
			_formatString = formatString;
			_isAutoValue = true;
			_autoValueWasAtLeastOneTimeSet = true;
			// Overwriting both the baseline and the CM value with the auto value makes the cell
			// compare as unchanged and equal to CM after SetValue.
			if (creationOfFactoryDefaults) //В режиме "Создания мастер-Дефалтов" нужно переинициализировать значения была проблема - когда пользователь внес разные изменения в несколько разных девайсов и больше их не запегрузил, пытался создать МайстерДефалтс (а они - старые - несозданные)
			{
				_beforeEditValue = value;
				_cmValue = value;
			}

			SetValue(value, false); //при ручной установки ПОСЛЕ ввода с клавиатуры установится _isAutoValue = false; //установленное значение определено автовалуе, физически в настройках отсутствует - подтянул конфигурацию прибора DefaultVal
			
		}

		/// <summary>Принять изменения в ячейке. Не работает для ячеек поисковых запросов в Device DB и Settings Wizard</summary>
		public void CommitChange()
		{
			if (IsChanged)
			{
				_beforeEditValue = Value;
				// Clearing the auto flag before recomputing matters. IsValueChanged returns true
				// for any non-null auto value with no CM value, so the order keeps a committed
				// cell from staying "changed".
				_isAutoValue = false;
				IsChanged = IsValueChanged(Value); //значение не соответствует исходному до редактирования        
			}
		}

		/// <summary>Расчет бинд-выражений, задание значения по умолчанию, задание конфигурации редактирования </summary>
		protected void CalcEditorBindings(StructTree tree, ICMSettings settings, CMFuncConf funcConf)
		{
			if (Node.HasEditorExpr)
			{
				EditorConfig = tree.CalcLastEditor(Node, settings, FwVer, funcConf);
			}
			else
			{
				if (funcConf != null)
					EditorConfig = funcConf.GetEditor(Node);
				else
					EditorConfig = Node.LastEditor ?? Node.EditorConfig; //Node.EditorConfig для hardcode-а в редакторе
			}
		}

		/// <summary>Рассчитать текущие привязки для структуры дерева с учетом настроек</summary>
		/// <param name="tree">Структура дерева</param>
		/// <param name="settings">Настройки CheckMate</param>
		/// <param name="funcConf">Привязки динамических функций/outside-ref</param>
		public override void CalcBindings(StructTree tree, ICMSettings settings, CMFuncConf funcConf)
		{
			base.CalcBindings(tree, settings, funcConf); // Вызвать для базового класса !!!

			//Рассчитать конфигуратор
			CalcEditorBindings(tree, settings, funcConf);
		}

		OBDETO.Data.UIValInfo GetHardcodeMemberUIVal(DAL.HardcodeExpr code, string memberAlias, StructTree tree, ICMSettings settings)
		{
			var item = code.Items.FirstOrDefault(o => o.Member.Alias == memberAlias);
			if (item != null)
			{
				var refNode = tree.GetRefNode(Node, item.Member);
				if (refNode != null)
				{
					var cmVal = settings.GetVal(refNode, FwVer, false, false); // Hardcode member реализуется только для Master девайса.
					if (cmVal != null)
					{
						return cmVal.GetUIValFormat(refNode, FwVer);
					}
				}
			}
			else throw new Exception(Helper.Fill("Hardcode expression ref-member '{0}' was not found. Expr:{1}", memberAlias, code));

			return null;
		}

		protected decimal? GetHardcodeUIValAsDecimal(DAL.HardcodeExpr code, string memberAlias, StructTree tree, ICMSettings settings)
		{
			var uiVal = GetHardcodeMemberUIVal(code, memberAlias, tree, settings);
			if (uiVal != null && uiVal.Value != null)
			{
				return Convert.ToDecimal(uiVal.Value);
			}

			return null;
		}

		protected bool SetHardcodedMaxVal(decimal? value)
		{
			if (_hardcodeNumericMaxVal != value)
			{
				_hardcodeNumericMaxVal = value;
				return true;
			}
			return false;
		}
		protected bool SetHardcodedMinVal(decimal? value)
		{
			if (_hardcodeNumericMinVal != value)
			{
				_hardcodeNumericMinVal = value;
				return true;
			}
			return false;
		}

		protected bool SetHardcodedMinVal(DAL.HardcodeExpr code, string alias, StructTree tree, ICMSettings settings, bool inclusive = true)
		{
			var num = GetHardcodeUIValAsDecimal(code, alias, tree, settings);
			if (num != null)
			{
				// An exclusive lower bound becomes the referenced value plus one editor step. For
				// example, a reference of 10 with step 0.5 gives a minimum of 10.5.
				if (!inclusive) num = num + EditorConfig.NumericEditor.Step; // Minimal value in editor + step

				return SetHardcodedMinVal(num.Value);
			}

			return false;
		}

		protected bool SetHardcodedMaxVal(DAL.HardcodeExpr code, string alias, StructTree tree, ICMSettings settings, bool inclusive = true)
		{
			decimal? num = GetHardcodeUIValAsDecimal(code, alias, tree, settings);
			if (num != null)
			{
				// An exclusive upper bound becomes the referenced value minus one editor step. For
				// example, a reference of 10 with step 0.5 gives a maximum of 9.5.
				if (!inclusive) num = num - EditorConfig.NumericEditor.Step;

				return SetHardcodedMaxVal(num.Value);
			}

			return false;
		}

		internal virtual void CalcHardcode(StructTree tree, ICMSettings settings)
		{
		}

		internal void CalcFuncVals(StructTree tree, ICMSettings settings)
		{
			if (EditorConfig == null)
				return;

			if (!SupportedByFw)
				return;

			var anyChanged = false;
			if (EditorConfig.NumericEditor != null)
			{
				//Рассчитать или обновить динамические min-max привязки редакторов
				var numEd = EditorConfig.NumericEditor;
				var step = Convert.ToDouble(numEd.Step);

				//Рассчитать MinValFunc привязку редактора
				if (numEd.MinValFunc != null)
				{ //Рассчитать функцию
					double? newVal = null;

					try
					{
						newVal = tree.CalcFuncValAsDouble(numEd.MinValFunc, Node, settings, FwVer);
						// Rounds to the editor scale first, so floating-point noise from the
						// function does not force a step round-up.
						newVal = Math.Round(newVal.Value, numEd.Scale); // Округление до scale
																						//Округление в большую сторону до step
						if ((newVal % step != 0) || newVal == null)
						{
							var j = (int)(newVal / step) + 1;
							newVal = step * j;
						}
						//Отсечение по minVal
						if (newVal < Convert.ToDouble(numEd.MinVal))
						{
							newVal = Convert.ToDouble(numEd.MinVal);
						}
					}
					catch (Exception ex)
					{//Я так понял что расчет MinFunc-экспрешна упал, но видимо по причине того, что исходное выражение основано на десериализованных данных (а не на какомто живом пока неинициализированном объекте)
						newVal = null;
					}

					if (_funcNumericMinVal != newVal)
					{
						_funcNumericMinVal = newVal;
						anyChanged = true;
					}
				}

				//Рассчитать MaxValFunc привязку редактора
				if (numEd.MaxValFunc != null)
				{ //Рассчитать функцию
					double? newVal = null;
					try
					{
						newVal = tree.CalcFuncValAsDouble(numEd.MaxValFunc, Node, settings, FwVer);
						newVal = Math.Round(newVal.Value, numEd.Scale); // Округление до scale
																						//Округление в большую сторону до step
						if ((newVal % step != 0) || newVal == null)
						{
							var j = (int)(newVal / step) + 1;
							newVal = step * j;
						}
						//Отсечение по maxVal
						if (newVal > Convert.ToDouble(numEd.MaxVal))
						{
							newVal = Convert.ToDouble(numEd.MaxVal);
						}
					}
					catch (Exception ex)
					{//Я так понял что расчет MaxFunc-экспрешна упал, но видимо по причине того, что исходное выражение основано на десериализованных данных (а не на какомто живом пока неинициализированном объекте)
						newVal = null;
					}
					if (_funcNumericMaxVal != newVal)
					{
						_funcNumericMaxVal = newVal;
						anyChanged = true;
					}
				}
			}

			// Revalidation runs only when a function bound actually moved, so unchanged
			// recalculations do not redo validation.
			if (anyChanged)
				ReValidate();
		}

		/// <summary>Минимальное значение NUMERIC-редактора (могут быть функциональные в среде привязки)</summary>
		public decimal NumericMinVal
		{
			get
			{
				var numEd = _editorConfig.NumericEditor;
				// Priority order is a finite function result first, then the hardcode bound
				// tightened against the static minimum, then the static minimum alone. The NaN and
				// infinity checks keep Convert.ToDecimal from throwing.
				if (_hasMinValFunc && _funcNumericMinVal != null && !Double.IsInfinity((double)_funcNumericMinVal) && !Double.IsNaN((double)_funcNumericMinVal))
				{
					// Приведение возвращаемого значения к Decimal
					decimal newTestValue = Convert.ToDecimal(_funcNumericMinVal);
					return newTestValue;
				}
				if (_editorConfig.HardcodeExpression != null && _hardcodeNumericMinVal != null)
					return Math.Max((decimal)_hardcodeNumericMinVal, _editorConfig.NumericEditor.GetMinVal());

				return numEd.GetMinVal();
			}
		}

		/// <summary>Максимальное значение NUMERIC-редактора (могут быть функциональные в среде привязки)</summary>
		public decimal NumericMaxVal
		{
			get
			{
				var numEd = _editorConfig.NumericEditor;
				// Same priority as the minimum. The hardcode maximum can only lower the static
				// maximum, never raise it.
				if (_hasMaxValFunc && _funcNumericMaxVal != null && !Double.IsInfinity((double)_funcNumericMaxVal) && !Double.IsNaN((double)_funcNumericMaxVal))
				{
					// Приведение возвращаемого значения к Decimal
					decimal newTestValue = Convert.ToDecimal(_funcNumericMaxVal);
					return newTestValue;
				}

				if (_editorConfig.HardcodeExpression != null && _hardcodeNumericMaxVal != null)
					return Math.Min((decimal)_hardcodeNumericMaxVal, numEd.GetMaxVal());

				return numEd.GetMaxVal();
			}
		}

		/// <summary>Возможно ли ячейке расширенного редактирования установить указанное значение - что определяется ее редактором (могут быть привязки)</summary>
		public virtual bool IsValueValid(object value)
		{
			// A cell that does not belong to the device being edited is always treated as valid.
			if (IsDSDPEmpty)
				return true;

			if (Node.EditorTypeId == DAL.eEditorTypes.MksDouble)
			{
				if (_editorConfig == null)
				{
					if (value == null || System.DBNull.Value.Equals(value))
						return false;
					return true;
				}
				else
				{
					if (value == null || System.DBNull.Value.Equals(value))
						return false;
					decimal num = Convert.ToDecimal(value);
					if (num > NumericMaxVal || num < NumericMinVal)
						return false;
				}
			}
			else if (Node.EditorTypeId == DAL.eEditorTypes.MksTList)
			{
				if (_editorConfig == null)
				{
					if (value == null || System.DBNull.Value.Equals(value))
						return false;

					// Enums with repeated values always fail validation here, because a lookup by
					// value cannot tell their items apart.
					if (Node.EnumType.NonUniqueValues)
						return false; //Мегакостыль. Для наших нужд. Когда в энуме присутствуют разные элементы - имеющие одни и те же Value. Формировать можно только по value или как-то по иному = свой метод GetValue

					var evalObj = Node.EnumType.GetValue((int)value, false, null);
					if (evalObj == null)
						return false;

					if (!evalObj.IsSupported(FwVer))
						return false;
				}
				else
				{
					var cb = _editorConfig.ComboboxEditor;
					if (value == null || System.DBNull.Value.Equals(value))
						return false;
					var item = cb.Items.FirstOrDefault(o => o.Value == (int)value);
					if (item == null)
						return false;
					if (!item.EnumValue.IsSupported(FwVer))
						return false;
				}
			}
			else if (Node.EditorTypeId == DAL.eEditorTypes.MksCheck)
			{
				if (value == null || System.DBNull.Value.Equals(value))
					return false;
				// A check editor restricted to its default accepts only that exact boolean.
				if (_editorConfig != null && _editorConfig.CheckEditor.DefaultValOnly)
					return Convert.ToBoolean(value) == _editorConfig.CheckEditor.DefaultVal;
			}
			else if (Node.EditorTypeId == DAL.eEditorTypes.MksDateTime)
			{//Тестируем дату в DataGridViewTextEditBox		necessary formating from NOF view			
				if (value == null || System.DBNull.Value.Equals(value))
					return false;
			}
			else if (Node.EditorTypeId == DAL.eEditorTypes.MksTimeSpan)
			{
				if (value == null || DBNull.Value.Equals(value))
					return false;

				if (_editorConfig == null)
					return true;

				// check min max
				var timeSpanVal = ParseTimeSpan(value);
				if (timeSpanVal == null)
					return false;

				var editorConf = _editorConfig.TimeSpanEditor;
				if (timeSpanVal >= editorConf.MinVal && timeSpanVal <= editorConf.MaxVal)
					return true;
				else
					return false;
			}
			else if (Node.EditorTypeId == DAL.eEditorTypes.MksButton)
			{
				if (value == null || System.DBNull.Value.Equals(value))
					return false;
			}

			return true;
		}

		/// <summary>Значение изменено (vs. запомненное значение в начале редактирования, совпадает ли setVal со значением ячейки на момент начала редактирования)</summary>
		private bool IsValueNotEquals(object oldValue, object value)
		{
			// A missing old value and DBNull on the new side count as equal. A present old value
			// against null or DBNull counts as different. After this block, both values are
			// non-null.
			if (oldValue == null)
			{
				if (value == null)
					return false;
				if (DBNull.Value.Equals(value))
					return false;
				if (value != null)
					return true;
			}
			else
			{
				if (value == null)
					return true;
				if (DBNull.Value.Equals(value))
					return true;
			}

			switch (Node.EditorTypeId)
			{
				case MellaVan.Data.DAL.eEditorTypes.MksDouble:
					var dCS = Convert.ToDecimal(value);
					// Scale-dependent nodes compare as decimals. Otherwise the comparison uses the
					// old value's runtime type, so an int or uint old value ignores fractional
					// parts of the new value.
					if (Node.IsScaleFwDependent)
					{
						return Convert.ToDecimal(oldValue) != dCS;
					}
					else if (oldValue is System.UInt32 && (int)(UInt32)oldValue != Math.Abs((int)dCS))
					{
						return true;
					}
					else if (oldValue is System.Int32 && (int)oldValue != (int)dCS)
					{
						return true;
					}
					else if (oldValue is System.Single && (float)oldValue != (float)(Single)dCS)
					{
						return true;
					}
					else if (oldValue is System.Double && (double)oldValue != (Double)dCS)
					{
						return true;
					}
					else if (oldValue is System.Decimal && (decimal)oldValue != dCS)
					{
						return true;
					}
					return false;

				case MellaVan.Data.DAL.eEditorTypes.MksTList: //чтобы одинаково определять изменения - например в плашках сообщения и в плашке устанвки значений на девайсах
					return ((int)oldValue) != ((int)value);

				case MellaVan.Data.DAL.eEditorTypes.MksCheck:
					return Convert.ToBoolean(oldValue) != Convert.ToBoolean(value);

				case MellaVan.Data.DAL.eEditorTypes.MksTimeSpan:
					return oldValue.ToString() != value.ToString();
				case MellaVan.Data.DAL.eEditorTypes.MksDateTime:
					string dt1Text;
					string dt2Text;
					dt1Text = GetDateTimeText(oldValue);
					dt2Text = GetDateTimeText(value);
					return dt1Text != dt2Text;

				case MellaVan.Data.DAL.eEditorTypes.MksHex16:
					return Convert.ToInt32(oldValue) != Convert.ToInt32(value);
				default:
					return oldValue.ToString() != value.ToString();
			}
		}

		/// <summary>V2.64.2 Ячейка плрзована для текущих пересчетов</summary>
		/// <returns>Ячейка плрзована для текущих пересчетов</returns>
		public bool IsValueChanged(object value)
		{
			// An auto-set value with no CM value counts as changed whenever it is non-null,
			// regardless of the baseline.
			if (!IsDSDPEmpty && IsAutoValue && CMValue == null && value != null)
				return true;

			return IsValueNotEquals(_beforeEditValue, value);
		}

		/// <summary>Значение не соответствует тому, что есть в CM (vs. значение ячейки, совпадает ли end with check mate editor state)</summary>
		public bool IsValueNotAsCM(object curValue)
		{
			if (IsDSDPEmpty)
				return false;

			var result = IsValueNotEquals(CMValue, curValue);
			return result;
		}

		/// <summary>Установленное значение соответствует состоянию после после первой подстановкой(?) и/или проверкой дефолтных значений, является дефолтным значением согласно метабазе. Дефолтные значения не имеют привязки к среде, DefinedBy</summary>
		/// <returns>Значение контрола равно дефолтному?</returns>
		public virtual bool IsValueDefault(object curValue)
		{
			if (_editorConfig == null)
				return false;
			
			return !IsValueNotEquals(DefaultValue, curValue);
		}

		public static decimal ParseDecimalValue(object value)
		{
			decimal valueDecimal = 0;
			if (value is string)
			{
				var stringVal = (string)value;
				// An empty string is parsed as 0 rather than failing the conversion.
				if (stringVal == "")
					// После изменения гота из системных в локальные параметры http://msdn.microsoft.com/en-us/library/s3f49ktz.aspx стало вылетать исключение при преобразовании пустой строки
					// В связи с этим при пустой строке устанавливается 0 (при null не вылетает)
					stringVal = "0";
				// Text containing a dot is parsed with the invariant culture. Other text uses the
				// current culture, so a comma decimal depends on the locale.
				if (stringVal.IndexOf('.') >= 0)
					valueDecimal = Convert.ToDecimal(stringVal, CultureInfo.InvariantCulture);
				else
					valueDecimal = Convert.ToDecimal(stringVal);
			}
			else
			{
			  valueDecimal = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
			}
			return valueDecimal;
		}

		/// <summary>Преобразовать значение в TimeSpan</summary>
		public static TimeSpan? ParseTimeSpan(object value)
		{
			if (value == null || value == DBNull.Value)
				return null;

			if (value is string)
			{
				TimeSpan ts;
				// Text that is not a time span is then tried as a date-time. Anything unparseable
				// yields null, and validation treats that as invalid.
				if (!TimeSpan.TryParse((string)value, out ts))
				{
					DateTime dt;
					if (DateTime.TryParse((string)value, out dt))
						return TimeSpanHelper.FromDateTime(dt);
				}
				else
					return ts;
			}
			else if (value is TimeSpan)
			{
				return (TimeSpan)value;
			}
			return null;
		}

		/// <summary>Получить корректное значение value</summary>
		internal object ParseValue(object value)
		{
			object result = value;
			// Strings for numeric editors are converted to decimal; a whole number of a numeric editor
			// with a whole step is stored as the int the unit's settings give. All other values are
			// stored as given.
			if (value is string)
			{
				switch (Node.EditorTypeId)
				{
					case MellaVan.Data.DAL.eEditorTypes.MksDouble:
						result = ParseDecimalValue(value);
						break;
				}
			}
			if (result is decimal && Node.EditorTypeId == MellaVan.Data.DAL.eEditorTypes.MksDouble && EditorConfig != null && EditorConfig.NumericEditor != null
				&& EditorConfig.NumericEditor.Step % 1 == 0 && (decimal)result % 1 == 0)
				return Convert.ToInt32(result);
			return result;
		}

		internal string GetComboBoxText(eLangs lang, object cellValue)
		{
			if (cellValue == null) return null;

			var enumVal = GetEnumValue((int)cellValue, false);

			if (enumVal != null)
				return enumVal.Name.GetByLang(lang);
			else
				return Helper.Fill("?({0})", cellValue);
		}

		internal string GetDateTimeText(object cellValue)
		{
			if (cellValue != null && EditorConfig != null && EditorConfig.DateTimeEditor.Format != null)
			{
				DateTime dt;
				if (cellValue is string)
				{
					// The text is tried in the current culture first, then in the invariant
					// culture. If both fail, the result is null.
					if (!DateTime.TryParse(cellValue as string, out dt))
					{
						if (!DateTime.TryParse(cellValue as string, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
							return null;
					}
				}
				else
				{
					dt = Convert.ToDateTime(cellValue);
				}
				return dt.ToString(EditorConfig.DateTimeEditor.Format);
			}

			return null;
		}

		internal string GetTimeSpanText(object cellValue)
		{
			if (cellValue != null && EditorConfig != null)
				return EditorConfig.TimeSpanEditor.AsString((TimeSpan)cellValue);

			return null;
		}

		internal string GetHexText(object cellValue)
		{
			// A null value is shown as 0x0. For example, 255 is shown as 0xFF.
			return Helper.Fill("0x{0:X}", Convert.ToInt32(cellValue ?? "0"));
		}
		
		/// <summary>Преобразует заданное значение в отображаемый текст</summary>
		internal string GetSpinEditText(object cellValue)
		{
			string displayString;
			if (cellValue == null)
				return null;

			// Int32.MinValue is displayed as "?".
			if (cellValue is int && Helper.To<Int32>(cellValue) == Int32.MinValue)
				return "?";

			// Fixed-point display is used only when a format string is set and the scale is
			// positive. For example, 3 with scale 2 shows "3.00". Otherwise the value is shown as
			// an integer, or as raw text if it cannot be converted.
			if (!Helper.IsEmpty(FormatString) && EditorConfig != null && EditorConfig.NumericEditor.Scale > 0) //В случае указания строки форматированияя и установленного Scale > 0, значение отображается с плавающей точкой.
			{
				decimal num;
				if (cellValue is string)
					num = Convert.ToDecimal(cellValue, CultureInfo.InvariantCulture);
				else
					num = Convert.ToDecimal(cellValue);

				displayString = num.ToString(Helper.Fill("F{0}", EditorConfig.NumericEditor.Scale));
			}
			else
			{
				try
				{
					displayString = Convert.ToInt32(cellValue).ToString("D");
				}
				catch (Exception Ex) //вылетали exception если редактор числовой, а не было типа энум. Например из за битых идеогр.
				{
					displayString = Convert.ToString(cellValue);
				}
			}
			return displayString;
		}

		/// <summary>MksCustomControl</summary>
		protected virtual string GetCustomEditDisplayText(object cellValue, eLangs lang)
		{
			throw new NotImplementedException("GetCustomEditDisplayText");
		}

		/// <summary>Get button text in the cell (MksButton - GOTO Filter Logger Events)</summary>
		public virtual string GetButtonEditDisplayText(object cellValue, IDT dt, eLangs lang)
		{
			if (cellValue != null && !DBNull.Value.Equals(cellValue))
				return cellValue.ToString();

			return T.None.Get(lang);
		}

		/// <summary>
		/// Возврашает отображаемый текст для предпросмотра текста, метод возвращает строку или элемент энума в зависимости от типа ячейки.
		/// </summary>
		/// <param name="cellValue">Если передать это параметр, то будет для данного значения получен DisplayText</param>
		internal string GetDisplayText(eLangs lang, IDT dt, object cellValue = null)
		{
			var value = cellValue ?? Value;

			switch (Node.EditorTypeId )
			{
				case DAL.eEditorTypes.MksDouble:
					return GetSpinEditText(value);
				case DAL.eEditorTypes.MksTList:
					return GetComboBoxText(lang, value);
				case DAL.eEditorTypes.MksCheck:
					return System.Convert.ToString(value);
				case DAL.eEditorTypes.MksDateTime:
					return GetDateTimeText(value);
				case DAL.eEditorTypes.MksTimeSpan:
					return GetTimeSpanText(value);
				case DAL.eEditorTypes.MksHex16:
					return GetHexText(value);
				case DAL.eEditorTypes.MksButton:
					return GetButtonEditDisplayText(value, dt, lang);
				case DAL.eEditorTypes.MksTListCustom:
					return System.Convert.ToString(GetCustomEditDisplayText(value, lang));

				default:
					return System.Convert.ToString(value);
			}
		}

		private string GetSpinEditExportStr()
		{
			var val = Value;

			if (val == null)
				return null;

			// Int32 values are exported as is, without scale formatting.
			if (val is Int32)
				return Convert.ToString(val);

			//Проверим был ли spin недесятичным: есть строка форматирования и scale > 0:
			if (!Helper.IsEmpty(FormatString) && EditorConfig != null && EditorConfig.NumericEditor.Scale > 0) //В случае указания строки форматированияя и установленного Scale > 0, значение отображается с плавающей точкой.
			{
				decimal num;
				if (val is string)
					num = Convert.ToDecimal(val, CultureInfo.InvariantCulture);
				else
					num = Convert.ToDecimal(val);

				// Export always uses the invariant culture, so the decimal separator does not
				// depend on the machine locale.
				return num.ToString(Helper.Fill("F{0}", EditorConfig.NumericEditor.Scale), CultureInfo.InvariantCulture);
			}

			return Convert.ToInt32(val).ToString("D");
		}

		protected virtual object GetCustomEditDisplayValue(object cellValue)
		{
			throw new NotImplementedException("GetCustomEditDisplayValue");
		}

		/// <summary>Преобразование вэлью в строку для экспорта</summary>
		internal string ValueToExportStr()
		{
			var val = Value;

			if (val == null)
				return null;

			switch (Node.EditorTypeId)
			{
				case DAL.eEditorTypes.MksDouble:
					return GetSpinEditExportStr();
				case DAL.eEditorTypes.MksTList:
					return Convert.ToString(Convert.ToInt32(val));
				case DAL.eEditorTypes.MksCheck:
					return Convert.ToString(Convert.ToBoolean(val));
				case DAL.eEditorTypes.MksDateTime:
					// Dates are exported as UTC in the round-trip "O" format.
					return Convert.ToDateTime(val).ToUniversalTime().ToString("O");
				case DAL.eEditorTypes.MksTimeSpan:
					return Convert.ToString((TimeSpan)val);
				case DAL.eEditorTypes.MksHex16:
					return Convert.ToString(Convert.ToInt32(val));
				case DAL.eEditorTypes.MksButton:
					return Convert.ToString(val, CultureInfo.InvariantCulture);
				case DAL.eEditorTypes.MksTListCustom:
					return Convert.ToString(GetCustomEditDisplayValue(val), CultureInfo.InvariantCulture);
				default:
					return Convert.ToString(val, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>Значение параметра может быть пустым!!! Это есть правильно: например нечисловые динамические значения в hex формате, когда может идти запись в  тот же десериализованный датаскем (в котором поменяли модель flt)</summary>
		public bool AllowNull
		{
			get { return Node.AtomTypeId.In(DAL.eAtomTypes.Text); }
		}

		internal virtual bool IsValueNotEquals(vEditCell otherCell)
		{
			Boolean resultNotEquals = IsValueNotEquals(otherCell.Value, Value);
			return resultNotEquals;
		}

		/// <summary>Выдает новое значение для тестирования.</summary>
		internal object GetRandomValue()
		{
			if (Node != null && EditorConfig != null)
			{
				switch (Node.EditorTypeId)
				{
					case MellaVan.Data.DAL.eEditorTypes.MksDouble:
						decimal minVal = NumericMinVal;
						decimal maxVal = NumericMaxVal;
						if (maxVal > minVal)
						{
							var editor = EditorConfig.NumericEditor;
							// Rnd.Next excludes its upper bound, so maxVal itself is never
							// produced.
							if (editor.Scale == 0)
								return Rnd.Next((int)minVal, (int)maxVal);

							// The value is a whole number of steps from the minimum. For example,
							// a range of 0 to 10 with step 0.5 gives up to 19 steps. The base is
							// the static editor MinVal, not the effective minimum computed just
							// above.
							int steps = Rnd.Next(0, (int)Math.Round((maxVal - minVal) / editor.Step));
							return editor.MinVal + editor.Step * steps;
						}
						break;
					case MellaVan.Data.DAL.eEditorTypes.MksTList:
						// Default items and items not supported by the firmware are excluded, so
						// the random value differs from the default.
						MellaVan.Data.DAL.ComboEditItem[] supList = EditorConfig.ComboboxEditor.Items.Where(o => !o.IsDefault && o.EnumValue.IsSupported(FwVer)).ToArray();
						if (supList.Length == 1)
							return supList[0].Value;
						else if (supList.Length > 1)
							return supList[Rnd.Next(supList.Length)].Value;
						break;
					case MellaVan.Data.DAL.eEditorTypes.MksCheck:
						// A check editor returns the opposite of its default unless it is
						// restricted to the default.
						if (EditorConfig.CheckEditor.DefaultValOnly)
							return EditorConfig.CheckEditor.DefaultVal;
						else
							return !EditorConfig.CheckEditor.DefaultVal;
					case MellaVan.Data.DAL.eEditorTypes.MksText:
						return Helper.Fill("_{0}", EditorConfig.TextEditor.DefaultVal);
					case MellaVan.Data.DAL.eEditorTypes.MksIP:
						return Helper.Fill("{0}.{1}.{2}.{3}", Rnd.Next(255), Rnd.Next(255), Rnd.Next(255), Rnd.Next(255));
					case MellaVan.Data.DAL.eEditorTypes.TSEntErr:
						return Rnd.Next(100);
				}
			}
			return null;
		}

		/// <summary>Value convert - use ENUM alias if exists for storage in MFC md100 model txt as example.</summary>
		private object GetValueEx(object value)
		{
			if (value == null || System.DBNull.Value.Equals(value))
				return null;

			if (this.Node.EnumType != null)
			{
				// The alias lookup is called with throwing enabled, so an unknown value does not
				// quietly return null here.
				var enumVal = GetEnumValue(Convert.ToInt32(value), true);
				return enumVal.Alias;
			}
			return value;
		}
		/// <summary>Value convert - use ENUM alias if exists. В деталях вид сериализатора (объетк или текст) может диктовать протокол</summary>
		public object GetValueEx()
		{
			return GetValueEx(Value);
		}

		/// <summary>Default value convert - use ENUM alias if exists. В деталях вид сериализатора (объетк или текст) может диктовать протокол</summary>
		public object GetDefaultValueEx()
		{
			return GetValueEx(DefaultValue);
		}

		/// <summary>Показывать мегакостыльчики в комбобосе, ибо много разных групп устройств, а пользователю всегда текст. Здесь пока пусть постоит формат</summary>
		/// <param name="throwEcxp">False = старый формат, просто возвращать текст как он есть. значения 0-х добавлять</param>  
		public DAL.EnumVal GetEnumValue(int val, bool throwEcxp = false)
		{
			return Node.EnumType.GetValue(val, throwEcxp, EditorConfig != null ? EditorConfig.ComboboxEditor : null);
		}

		#endregion

		private static Random Rnd
		{
			get
			{
				// The Random instance is created lazily and shared by all cells.
				if (_rnd == null)
					_rnd = new Random();

				return _rnd;
			}
		}
	}
}

/*
 * Keeps one independent integer counter per kind of record, each handing out increasing
 * identifiers through Next. The counters start at zero, so the first Next on a fresh counter
 * returns 1, and SetValue can move a counter to a chosen last-issued value. Clone copies the whole
 * set so the copy and the original advance separately.
 */
using System;

namespace MellaVan.Data
{
	/// <summary>
	/// Every counter field needs a matching getter and its own line in Clone.
	/// </summary>
	public class IDGenerator
	{
		/// <summary>
		/// Each counter is created once with the generator, and no field is reassigned except on a
		/// fresh clone.
		/// </summary>
		private ID _prop = new ID();
		private ID _units = new ID();
		private ID _fwver = new ID();
		private ID _enumType = new ID();
		private ID _enumVal = new ID();
		private ID _msg = new ID();
		private ID _msgList = new ID();
		private ID _translation = new ID();
		private ID _soft = new ID();
		private ID _structType = new ID();
		private ID _condGroup = new ID();
		private ID _condGroupChild = new ID();
		private ID _hardcodeExpr = new ID();
		private ID _cmdBlock = new ID();
		private ID _checkEdit = new ID();
		private ID _textEdit = new ID();
		private ID _numericEdit = new ID();
		private ID _dateTimeEdit = new ID();
		private ID _timeSpanEdit = new ID();
		private ID _comboEdit = new ID();
		private ID _comboEditItem = new ID();
		private ID _editor = new ID();
		private ID _editorVariant = new ID();
		private ID _hardcodeExprItem = new ID();
		private ID _cmdDescr = new ID();
		private ID _cond = new ID();
		private ID _expr = new ID();
		private ID _override = new ID();
		private ID _softPack = new ID();
		private ID _softPackItem = new ID();
		private ID _structMember = new ID();
		private ID _objVer = new ID();
		private ID _funcArg = new ID();
		private ID _func = new ID();
		//======================================================

		public ID Prop
		{
			// Getters hand out the live counter, so calling Next through them advances this
			// generator's own state.
			get { return _prop; }
		}
		public ID Units
		{
			get { return _units; }
		}
		public ID FWver
		{
			get { return _fwver; }
		}
		public ID EnumType
		{
			get { return _enumType; }
		}
		public ID EnumVal
		{
			get { return _enumVal; }
		}
		public ID Msg
		{
			get { return _msg; }
		}
		public ID MsgList
		{
			get { return _msgList; }
		}
		public ID Translation
		{
			get { return _translation; }
		}
		public ID Soft
		{
			get { return _soft; }
		}
		public ID StructType
		{
			get { return _structType; }
		}
		public ID CondGroup
		{
			get { return _condGroup; }
		}
		public ID CondGroupChild
		{
			get { return _condGroupChild; }
		}
		public ID HardcodeExpr
		{
			get { return _hardcodeExpr; }
		}
		public ID CmdBlock
		{
			get { return _cmdBlock; }
		}
		public ID CheckEdit
		{
			get { return _checkEdit; }
		}
		public ID TextEdit
		{
			get { return _textEdit; }
		}
		public ID NumericEdit
		{
			get { return _numericEdit; }
		}
		public ID DateTimeEdit
		{
			get { return _dateTimeEdit; }
		}
		public ID TimeSpanEdit
		{
			get { return _timeSpanEdit; }
		}
		public ID ComboEdit
		{
			get { return _comboEdit; }
		}
		public ID ComboEditItem
		{
			get { return _comboEditItem; }
		}
		public ID Editor
		{
			get { return _editor; }
		}
		public ID EditorVariant
		{
			get { return _editorVariant; }
		}
		public ID HardcodeExprItem
		{
			get { return _hardcodeExprItem; }
		}
		public ID CmdDescr
		{
			get { return _cmdDescr; }
		}
		public ID Cond
		{
			get { return _cond; }
		}
		public ID Expr
		{
			get { return _expr; }
		}
		public ID Override
		{
			get { return _override; }
		}
		public ID SoftPack
		{
			get { return _softPack; }
		}
		public ID SoftPackItem
		{
			get { return _softPackItem; }
		}
		public ID StructMember
		{
			get { return _structMember; }
		}
		public ID ObjVer
		{
			get { return _objVer; }
		}
		public ID FuncArg
		{
			get { return _funcArg; }
		}
		public ID Func
		{
			get { return _func; }
		}
		//======================================================

		public IDGenerator Clone()
		{
			// MemberwiseClone alone would leave both generators pointing at the same ID objects,
			// so every counter is replaced by its own copy below; a counter left out here would
			// stay shared between original and clone.
			IDGenerator igen = (IDGenerator) MemberwiseClone();
			igen._prop = _prop.Clone();
			igen._units = _units.Clone();
			igen._fwver = _fwver.Clone();
			igen._enumType = _enumType.Clone();
			igen._enumVal = _enumVal.Clone();
			igen._msg = _msg.Clone();
			igen._msgList = _msgList.Clone();
			igen._translation = _translation.Clone();
			igen._soft = _soft.Clone();
			igen._structType = _structType.Clone();
			igen._condGroup = _condGroup.Clone();
			igen._condGroupChild = _condGroupChild.Clone();
			igen._hardcodeExpr = _hardcodeExpr.Clone();
			igen._cmdBlock = _cmdBlock.Clone();
			igen._checkEdit = _checkEdit.Clone();
			igen._textEdit = _textEdit.Clone();
			igen._numericEdit = _numericEdit.Clone();
			igen._dateTimeEdit = _dateTimeEdit.Clone();
			igen._timeSpanEdit = _timeSpanEdit.Clone();
			igen._comboEdit = _comboEdit.Clone();
			igen._comboEditItem = _comboEditItem.Clone();
			igen._editor = _editor.Clone();
			igen._editorVariant = _editorVariant.Clone();
			igen._hardcodeExprItem = _hardcodeExprItem.Clone();
			igen._cmdDescr = _cmdDescr.Clone();
			igen._cond = _cond.Clone();
			igen._expr = _expr.Clone();
			igen._override = _override.Clone();
			igen._softPack = _softPack.Clone();
			igen._softPackItem = _softPackItem.Clone();
			igen._structMember = _structMember.Clone();
			igen._objVer = _objVer.Clone();
			igen._funcArg = _funcArg.Clone();
			igen._func = _func.Clone();
			// Example: with the original's Prop at 5, the clone's Prop.Next() returns 6 while the
			// original still reports 5.
			return igen;
		}
		//======================================================

		public class ID
		{
			/// <summary>
			/// Last identifier issued; zero before the first call to Next.
			/// </summary>
			private int _value;

			public int Value
			{
				get { return _value; }
			}

			/// <summary>
			/// Increments before returning, so a counter at 0 yields 1, 2, 3 on successive calls,
			/// and after SetValue(10) the next call yields 11.
			/// </summary>
			public int Next()
			{
				++_value;
				return _value;
			}

			/// <summary>
			/// Replaces the last issued value without any check; Next continues from whatever is
			/// given, even a lower number.
			/// </summary>
			internal void SetValue(int value)
			{
				_value = value;
			}

			public ID Clone()
			{
				// A shallow copy suffices because the only state is the int value.
				return (ID) MemberwiseClone();
			}
		}
	}
}

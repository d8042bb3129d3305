using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.UI.FuncConf
{
	/// <summary>
	/// Результат проверки OVR-файла
	/// </summary>
	public class OvrValidationInfo
	{
		/// <summary>
		/// Ctor
		/// </summary>
		public OvrValidationInfo(StructTreeNode node, string nodeName, string errText)
		{
			// This constructor dereferences node, so node must not be null. Only its FullPath is
			// kept, not the node itself.
			NodeFullPath = node.FullPath;
			NodeName = nodeName;
			ErrorText = errText;
			// Both constructors set IsError to true, and its setter is private. So every instance
			// built here is an error and never a warning.
			IsError = true;
		}
		/// <summary>
		/// Ctor
		/// </summary>
		public OvrValidationInfo(StructTreeNode node, string nodeName, string errText, string conditionName, EditorVariant edvar)
			: this(node, nodeName, errText)
		{
			// ConditionName and EdVar stay null unless this overload is used. EdVar is left out of
			// XML serialization and hidden from property grids.
			ConditionName = conditionName;
			EdVar = edvar;
		}
		/// <summary>
		/// Путь к узлу, к которому относится это описание
		/// </summary>
		public string NodeFullPath { get; private set; }
		/// <summary>
		/// Имя узла, к которому относится это описание
		/// </summary>
		public string NodeName { get; private set; }
		/// <summary>
		/// Имя условия (типа прибор/параметр), в котором возникла ошибка
		/// </summary>
		public string ConditionName { get; private set; }
		/// <summary>
		/// Текст нарушения
		/// </summary>
		public string ErrorText { get; private set; }
		/// <summary>
		/// Содержит ошибку (true) или предупреждение (false)?
		/// </summary>
		public bool IsError { get; private set; }
		/// <summary>
		/// Вариант условия, для которого есть эта ошибка/предупреждение
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public MellaVan.Data.DAL.EditorVariant EdVar { get; private set; }
	}
}

/*
 * Export node that adds a TCCLibrary to the tree node and language handled by the CMExportNode
 * base constructor.
 */
using System;
using System.Xml.Serialization;
using MellaVan.Data.Dto;

using OBDETO.Data.TCC;
using CYDENOR.Common;
using MellaVan.Data.DAL;

namespace OBDETO.Data
{
	#region CMTccExportNode

	[Serializable]
	public class CMTccExportNode : CMExportNode
	{
		public CMTccExportNode(){}

		public CMTccExportNode(StructTreeNode node, eLangs lang, TCCLibrary lib)
			: base(node, lang)
		{
			Data = lib;
		}

		public TCCLibrary Data { get; set; }
	}

	#endregion CMTccExportNode
}

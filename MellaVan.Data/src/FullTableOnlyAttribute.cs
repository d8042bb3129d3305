using System;

namespace MellaVan.Data
{
	///<summary>If present on tables that are to be decided Full/Differential later on.</summary>
	public class FullTableOnlyAttribute : Attribute { }
}

/*
 * Turns the Name and Description translations into flat read-only string properties, one for each
 * of the five languages. A property returns null when its whole Translation is null, and otherwise
 * whatever that language's entry holds.
 */
namespace MellaVan.Data.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using CYDENOR.Common;

	public class NamedObj
	{
		
		/// <summary>
		/// Browsable(false) hides the two Translation objects in property grids, so a grid shows
		/// only the flat per-language strings below.
		/// </summary>
		[Browsable(false)]
		public Translation Name { get; set; }
		[Browsable(false)]
		public Translation Description { get; set; }

		/// <summary>
		/// The null check guards only a missing Translation; a missing language entry passes
		/// through as is.
		/// </summary>
		public string NameEN { get { return this.Name == null ? null : this.Name.EN; } }
		public string NameRU { get { return this.Name == null ? null : this.Name.RU; } }
		public string NamePL { get { return this.Name == null ? null : this.Name.PL; } }
		public string NamePT { get { return this.Name == null ? null : this.Name.PT; } }
		public string NameES { get { return this.Name == null ? null : this.Name.ES; } }

		public string DescriptionEN { get { return this.Description == null ? null : this.Description.EN; } }
		public string DescriptionRU { get { return this.Description == null ? null : this.Description.RU; } }
		public string DescriptionPL { get { return this.Description == null ? null : this.Description.PL; } }
		public string DescriptionPT { get { return this.Description == null ? null : this.Description.PT; } }
		public string DescriptionES { get { return this.Description == null ? null : this.Description.ES; } }
	}
}

/*
 * Wraps a section of a generated SQL script in a using block. The constructor appends the
 * requested SET ... ON statements, each followed by a GO batch separator. Dispose appends the
 * matching OFF statements in reverse order, so the settings nest correctly.
 */
using System.Text;
using CYDENOR.Common;

namespace MellaVan.Data {
	class SQLBlock:System.IDisposable {
		public SQLBlock(StringBuilder sb, string tableName, bool identityInsert = false, bool noCount = false) {
			SB = sb;
			TableName = tableName;
			IdentityInsert = identityInsert;
			NoCount = noCount;
			if ( IdentityInsert ) {
				SB.AppendLine( Helper.Fill("SET IDENTITY_INSERT {0} ON;", TableName));
				SB.AppendLine("GO");
			}
			if ( NoCount ) {
				SB.AppendLine( "SET NOCOUNT ON;" );
				SB.AppendLine( "GO" );
			}
		}

		public StringBuilder SB { get; private set; }
		public string TableName { get; private set; }
		public bool IdentityInsert { get; private set; }
		public bool NoCount { get; private set; }

		/// <summary>
		/// NOCOUNT is turned off before IDENTITY_INSERT, the reverse of the order the constructor
		/// used.
		/// </summary>
		public void Dispose() {
			if ( NoCount ) {
				SB.AppendLine( "SET NOCOUNT OFF;" );
				SB.AppendLine( "GO" );
			}
			if ( IdentityInsert ) {
				SB.AppendLine( Helper.Fill( "SET IDENTITY_INSERT {0} OFF;", TableName ) );
				SB.AppendLine( "GO" );
			}
		}
	}
}

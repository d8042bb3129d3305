/*
 * A LINQ to SQL context that reads whole metadata tables with raw SELECT statements. It also
 * forwards SQL Server informational messages to a shared log, tagged with the caller id. Each
 * table name comes from the CLR type, and rows come back ordered by Id. The metadata version is
 * parsed from the Prop row whose alias is "DbDataVer".
 */
namespace MellaVan.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data.Linq;
	using System.Data.SqlClient;
	using CYDENOR.Common;
	using MellaVan.Data.DAL;
	using MellaVan.Data.Dto;

	class DbMetaStorage: DataContext, IMetaStorage
	{
		public DbMetaStorage(
			string callerId,
			String fileOrServerOrConnection)
			: base(fileOrServerOrConnection)
		{
			this.CallerId = callerId;			
			// Attach hooks InfoMessage and passes true for FireInfoMessageEventOnUserErrors, so
			// low-severity user errors reach OnInfoMessage instead of being thrown as exceptions.
			Attach(true);
		}

		public String CallerId { get; private set; }
		
		private void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
		{
			// Each SqlError in one event becomes its own log entry.
			foreach (SqlError err in e.Errors)
			{
				SqlMessage m = new SqlMessage(err, this.CallerId);
				MellaVan.Data.DAL.SQL.AddLog(m);
			}
		}
		
		private void Attach(bool fireInfoMessageEventOnUserErrors = false)
		{
			SqlConnection con =	(SqlConnection)Connection;
			con.InfoMessage += OnInfoMessage;			
			con.FireInfoMessageEventOnUserErrors = fireInfoMessageEventOnUserErrors;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void Deattach()
		{
			((SqlConnection)this.Connection).InfoMessage -= OnInfoMessage;
		}

		private string GetTableName(Type type)
		{
			// EnumType, StructType and Prop map to fixed table names; every other type uses its
			// class name.
			if (type == typeof(EnumType))
				return "Enum";
			else if (type == typeof(StructType))
				return "Struct";
			else if (type == typeof(Prop))
				return "Prop";
			else
				return type.Name;
		}

		private T[] QueryAll<T>(string sql, params object[] parameters)
		{
			return this.ExecuteQuery<T>(sql, parameters).ToArray();
		}

		T[] IMetaStorage.QueryTable<T>()
		{
			string tableName = GetTableName(typeof(T));
			string sql = Helper.Fill("SELECT * FROM dbo.{0} ORDER BY Id", tableName);
			return this.QueryAll<T>(sql);
		}

		IDictionary<int, T> IMetaStorage.QueryTable2<T>()
		{
			// ToDictionary keys by Id, so two rows with the same Id would make it throw.
			return ((IMetaStorage)this).QueryTable<T>().ToDictionary<T, int, T>(o => o.Id, o => o);
		}

		public List<TreeOvrCache> LoadOvrCache()
		{
			return null;
		}

		Version IMetaStorage.MetadataVersion
		{
			get
			{
				Prop prop = 
					(from o in ((IMetaStorage)this).QueryTable<Prop>() where o.Alias == "DbDataVer" select o).FirstOrDefault();
				// A ValStr such as "2.1.0" yields Version 2.1.0, while a missing row or an empty
				// value yields null.
				if (prop != null && !prop.ValStr.IsEmpty())
					return new Version(prop.ValStr);
				else
					return null;
			}
		}
	}
}

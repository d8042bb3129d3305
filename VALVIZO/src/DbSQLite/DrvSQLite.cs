using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.Types;

namespace DbSQLite
{
  /// <summary>
  /// SQLite driver over one open connection (temp tables live as long as it does). Each call takes
  /// a Req and leaves its outcome there: the exception in _ex (null on success) and, for a reader,
  /// the rows in _dt. Column types of _dt follow the declared column types, as System.Data.SQLite
  /// reads them: INT* gives Int64, BOOL/BIT gives Boolean, REAL/FLOA/DOUB gives Double, BLOB gives
  /// byte[], anything else String; a computed column takes the type of its first value.
  /// </summary>
  public class DrvSQLite : IDisposable
  {
    public class Req
    {
      public string _sql;
      public Dictionary<string, object> _prms;
      public Exception _ex;
      public DataTable _dt;

      public Req(string a_sql, Dictionary<string, object> a_prms)
      {
        _sql = a_sql;
        _prms = a_prms;
      }

      public bool RsltOk { get { return _ex == null; } }
    }

    SqliteConnection _Conn;

    /// <summary>
    /// The SQLite library is the e_sqlite3 build shipped with the program under
    /// runtimes/&lt;platform&gt;/native (Windows x86/x64/Arm, Linux x86/x64/Arm/Arm64 under Mono);
    /// Microsoft.Data.Sqlite loads it on first use.
    /// </summary>
    public DrvSQLite()
    {
    }

    /// <summary>
    /// Opens (creating if absent) the database file and registers the SQL functions the queries
    /// use. A connection already open is closed first.
    /// </summary>
    public bool ConnectToDb(string a_sPathName)
    {
      Exception ex;
      return ConnectToDb(a_sPathName, out ex);
    }

    public bool ConnectToDb(string a_sPathName, out Exception a_Ex)
    {
      a_Ex = null;
      Close();
      try
      {
        var csb = new SqliteConnectionStringBuilder { DataSource = a_sPathName, Mode = SqliteOpenMode.ReadWriteCreate };
        _Conn = new SqliteConnection(csb.ToString());
        _Conn.Open();
        RegisterFunctions(_Conn);
        return true;
      }
      catch (Exception ex)
      {
        a_Ex = ex;
        Close();
        return false;
      }
    }

    public void Close()
    {
      if (_Conn != null)
      {
        _Conn.Dispose();
        _Conn = null;
      }
    }

    public void Dispose()
    {
      Close();
    }

    static void RegisterFunctions(SqliteConnection a_Conn)
    {
      a_Conn.CreateFunction<string, string, long>("CheckHidParent", CheckHidParent, true);
      a_Conn.CreateFunction<string, string, string, string>("ReplaceHidParentSQLiteFn", ReplaceHidParentSQLiteFn, true);
    }

    /// <summary>
    /// 1 when a_sHid is a direct child of a_sParent (its ancestor one level up), else 0; e.g.
    /// ("/1/2/", "/1/") gives 1, ("/1/2/3/", "/1/") and ("/", "/") give 0. Null gives 0.
    /// </summary>
    public static long CheckHidParent(string a_sHid, string a_sParent)
    {
      if (a_sHid == null || a_sParent == null)
        return 0;
      SqlHierarchyId h = SqlHierarchyId.Parse(a_sHid);
      if (h.GetLevel() == 0)
        return 0;
      return h.GetAncestor(1).ToString() == SqlHierarchyId.Parse(a_sParent).ToString() ? 1 : 0;
    }

    /// <summary>
    /// a_sHid moved from under a_sOld to under a_sNew (SqlHierarchyId.GetReparentedValue); e.g.
    /// ("/1/2/3/", "/1/2/", "/4/") gives "/4/3/". A Hid outside a_sOld's subtree is returned as is.
    /// </summary>
    public static string ReplaceHidParentSQLiteFn(string a_sHid, string a_sOld, string a_sNew)
    {
      if (a_sHid == null || a_sOld == null || a_sNew == null)
        return a_sHid;
      SqlHierarchyId h = SqlHierarchyId.Parse(a_sHid);
      SqlHierarchyId o = SqlHierarchyId.Parse(a_sOld);
      if (!(bool)h.IsDescendantOf(o))
        return a_sHid;
      return h.GetReparentedValue(o, SqlHierarchyId.Parse(a_sNew)).ToString();
    }

    SqliteCommand CreateCommand(Req a_Req)
    {
      if (_Conn == null)
        throw new InvalidOperationException("The database is not connected.");
      SqliteCommand cmd = _Conn.CreateCommand();
      cmd.CommandText = a_Req._sql;
      if (a_Req._prms != null)
      {
        foreach (KeyValuePair<string, object> p in a_Req._prms)
        {
          // Parameters that the statement does not name are left out, as System.Data.SQLite ignores them.
          if (a_Req._sql.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) < 0)
            continue;
          cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        }
      }
      return cmd;
    }

    /// <summary>Runs the statement(s); returns the count of changed rows, -1 on failure.</summary>
    public int ExecuteNonQuery(Req a_Req)
    {
      a_Req._ex = null;
      try
      {
        using (SqliteCommand cmd = CreateCommand(a_Req))
          return cmd.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        a_Req._ex = ex;
        return -1;
      }
    }

    /// <summary>The first column of the first row, or null (also on failure).</summary>
    public object ExecuteScalar(Req a_Req)
    {
      a_Req._ex = null;
      try
      {
        using (SqliteCommand cmd = CreateCommand(a_Req))
        {
          object o = cmd.ExecuteScalar();
          return o == DBNull.Value ? null : o;
        }
      }
      catch (Exception ex)
      {
        a_Req._ex = ex;
        return null;
      }
    }

    /// <summary>Reads all rows of the first result into a_Req._dt; returns RsltOk.</summary>
    public bool ExecuteReader(Req a_Req)
    {
      a_Req._ex = null;
      a_Req._dt = null;
      try
      {
        using (SqliteCommand cmd = CreateCommand(a_Req))
        using (SqliteDataReader rdr = cmd.ExecuteReader())
        {
          int n = rdr.FieldCount;
          Type[] types = new Type[n];
          string[] names = new string[n];
          for (int i = 0; i < n; i++)
            names[i] = rdr.GetName(i);

          var rows = new List<object[]>();
          while (rdr.Read())
          {
            object[] vals = new object[n];
            for (int i = 0; i < n; i++)
            {
              if (types[i] == null)
                types[i] = TypeOfDeclared(rdr.GetDataTypeName(i), rdr.IsDBNull(i) ? null : rdr.GetValue(i));
              vals[i] = rdr.IsDBNull(i) ? DBNull.Value : ConvertTo(rdr.GetValue(i), types[i]);
            }
            rows.Add(vals);
          }

          DataTable dt = new DataTable();
          for (int i = 0; i < n; i++)
          {
            string name = names[i];
            // Duplicate names (e.g. "SELECT *, x") get a suffix, as DataTable needs unique names.
            for (int k = 1; dt.Columns.Contains(name); k++)
              name = names[i] + k;
            dt.Columns.Add(name, types[i] ?? typeof(object));
          }
          foreach (object[] r in rows)
          {
            for (int i = 0; i < n; i++)
            {
              if (types[i] == null)
                r[i] = DBNull.Value;
            }
            dt.Rows.Add(r);
          }
          a_Req._dt = dt;
        }
      }
      catch (Exception ex)
      {
        a_Req._ex = ex;
      }
      return a_Req.RsltOk;
    }

    /// <summary>VACUUM rebuilds the file without free pages.</summary>
    public bool ExecuteVacuum(out Exception a_Ex)
    {
      Req req = new Req("VACUUM;", null);
      ExecuteNonQuery(req);
      a_Ex = req._ex;
      return req.RsltOk;
    }

    static Type TypeOfDeclared(string a_sDecl, object a_FirstVal)
    {
      string d = (a_sDecl ?? string.Empty).ToUpperInvariant();
      if (d.Contains("BOOL") || d == "BIT")
        return typeof(bool);
      if (d.Contains("INT"))
        return typeof(long);
      if (d.Contains("REAL") || d.Contains("FLOA") || d.Contains("DOUB"))
        return typeof(double);
      if (d.Contains("CHAR") || d.Contains("CLOB") || d.Contains("TEXT"))
        return typeof(string);
      if (d.Contains("BLOB"))
        return a_FirstVal is byte[] ? typeof(byte[]) : a_FirstVal?.GetType();
      return a_FirstVal?.GetType();
    }

    static object ConvertTo(object a_Val, Type a_Type)
    {
      if (a_Type == null || a_Type.IsInstanceOfType(a_Val))
        return a_Val;
      if (a_Type == typeof(bool))
        return Convert.ToInt64(a_Val) != 0;
      if (a_Type == typeof(string))
        return Convert.ToString(a_Val, System.Globalization.CultureInfo.InvariantCulture);
      return Convert.ChangeType(a_Val, a_Type, System.Globalization.CultureInfo.InvariantCulture);
    }
  }
}

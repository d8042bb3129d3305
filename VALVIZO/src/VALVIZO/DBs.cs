/*
 * Stores application settings and test sequences in an SQLite database through DrvSQLite. Each
 * sequence is a header row in TSHdrs and an XML body in TSData, and the two rows share the same
 * Id. Init must run first: it connects, creates the temp table tmpTSIds that MoveTSHier needs, and
 * vacuums. Every query is a DrvSQLite.Req, and after the driver call the methods read its RsltOk,
 * _ex and _dt, passing _ex out to the caller. A node's place in the tree is the string form of a
 * SqlHierarchyId in column Hid, and subtrees are picked by a prefix match on that string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using DbSQLite;
using Microsoft.SqlServer.Types;
using App.Logging;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Windows;
using System.Data;
using WpfSharedUI;

namespace VALVIZO
{
  //----------------------------------------------------------------
  public class UpdTSHier
  {
    /// <summary>
    /// Row Id of the root of a subtree being moved; MoveTSHier and SaveTSHierIds store it as RootId
    /// in tmpTSIds.
    /// </summary>
    public int _Id;
    /// <summary>
    /// Current hierarchy id of that root; its string form is the prefix that selects the subtree,
    /// and it is also passed to ReplaceHidParentSQLiteFn.
    /// </summary>
    public SqlHierarchyId _prvHid;
    public SqlHierarchyId _newHid;
  }

  //----------------------------------------------------------------
  public class VALVIZODb : ITSDb
  {
    DbSQLite.DrvSQLite _DrvSqlite;

    public VALVIZODb()
    {
      _DrvSqlite = new DrvSQLite();
    }

    public bool Init(string a_sDbPathName)
    {
      if(!File.Exists(a_sDbPathName))
      { 
        // When the given file is missing, a template beside the executing assembly is copied into
        // the common application data folder.
        string pt_TmplDb = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\valvizo.sqlite3";
        if (File.Exists(pt_TmplDb))
        {
          try
          {
            string sApp_PtToDb = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VALVIZO\\valvizo.sqlite3";
            // The target folder is created when missing. File.Copy throws if the file is already there;
            // the error is logged and the connection is still attempted.
            Directory.CreateDirectory(Path.GetDirectoryName(sApp_PtToDb));
            File.Copy(pt_TmplDb, sApp_PtToDb);
          }
          catch(Exception ex)
          {
            AppLog.Write("Database template copy. Exception: {0}", ex.ToString());
          }
        }
        else
          AppLog.Write("Database template not found. {0}", pt_TmplDb);
      }

      // The connection is attempted even if the copy failed. InitTempTbls and the vacuum run only
      // once it succeeds, and any vacuum error is ignored.
      bool res = _DrvSqlite.ConnectToDb(a_sDbPathName);
      if(res)
      {
        res = InitTempTbls();
        Exception ex;
        _DrvSqlite.ExecuteVacuum(out ex);
      }
      return res;
    }

    /// <summary>
    /// Сохранить настройки
    /// </summary>
    public bool SaveAppStngs(XDocument a_xStngs, out Exception a_Ex)
    {
      // There is no WHERE clause, so every row of Stngs gets the same value; GetAppStngs expects
      // exactly one row.
      var sql = "UPDATE Stngs SET Val = @Val";
      var prms = new Dictionary<string, object>() { { "@Val", a_xStngs.ToString() } };
      var req = new DrvSQLite.Req(sql, prms);
      _DrvSqlite.ExecuteNonQuery(req);
      a_Ex = req._ex;
      return a_Ex == null;
    }

    /// <summary>
    /// Получить настройки
    /// </summary>
    public XDocument GetAppStngs(out Exception a_Ex)
    {
      var sql = "SELECT Val FROM Stngs";
      var req = new DrvSQLite.Req(sql, null);
      _DrvSqlite.ExecuteReader(req);
      a_Ex = req._ex;

      // Zero rows or several rows give null. XDocument.Parse throws if Val is not well-formed XML,
      // and that exception is not caught here.
      if (!req.RsltOk || req._dt.Rows.Count != 1) return null;

      XDocument xsStngs = XDocument.Parse(req._dt.Rows[0].Field<string>("Val"));
      return xsStngs;
    }

    /// <summary>
    /// Сохранить последовательность в БД
    /// </summary>
    public bool SaveTS(TestSeqData a_TSData, out Exception a_Ex)
    {
      a_Ex = null;
      string sql;
      // An _Id of -1 marks a sequence that is not stored yet. The UPDATE leaves IsFolder alone, so
      // the folder flag keeps the value set at insert.
      if (a_TSData._Id == -1)
      {
        sql = "INSERT INTO TSHdrs(Hid, IsFolder, Name, Desc) VALUES(@Hid, @IsFolder, @Name, @Desc)";
      }
      else
      {
        sql = "UPDATE TSHdrs SET Hid = @Hid, Name = @Name, Desc = @Desc WHERE Id = @Id";
      }

      // The INSERT ignores @Id. @Hid is the string form of the hierarchy id, such as "/1/2/".
      Dictionary<string, object> prms = new Dictionary<string, object>()
      {
        {"@Id", a_TSData._Id},
        { "@Hid", a_TSData._Hid.ToString()},
        { "@IsFolder",a_TSData._IsFolder},
        { "@Name", a_TSData.Name},
        { "@Desc",a_TSData.Desc},
      };

      var req = new DrvSQLite.Req(sql, prms);

      _DrvSqlite.ExecuteNonQuery(req);
      a_Ex = req._ex;
      if (!req.RsltOk) return false;

      int tsdId = -1;
      // A new header's Id comes from last_insert_rowid() on the same connection. The TSData row is
      // then written under that same Id, which keeps header and body paired.
      if (a_TSData._Id == -1)
      {
        req = new DrvSQLite.Req("SELECT last_insert_rowid() as Id FROM TSHdrs", null);
        object objId = _DrvSqlite.ExecuteScalar(req);
        a_Ex = req._ex;
        if (!req.RsltOk) return false;

        tsdId = Convert.ToInt32(objId);
      }
      else
        tsdId = a_TSData._Id;

      //и запись tsdata в БД
      if (a_TSData._Id == -1)
      {
        sql = "INSERT INTO TSData(Id, Val) VALUES(@Id, @Val)";
      }
      else
      {
        sql = "UPDATE TSData SET Val = @Val WHERE Id = @Id";
      }
      // The body is the sequence's XML from ToXml(false), stored as text in Val.
      var val = a_TSData.ToXml(false).ToString();
      prms = new Dictionary<string, object>() 
      { 
        { "@Id", tsdId }, { "@Val", val } };

      req = new DrvSQLite.Req(sql, prms);

      _DrvSqlite.ExecuteNonQuery(req);
      a_Ex = req._ex;
      if (!req.RsltOk) return false;

      // _Id is set only after both writes succeed, so a new sequence whose save fails keeps -1.
      a_TSData._Id = tsdId;
      return true;
    }

    public bool GetTS(TestSeqData a_TSData, out Exception a_Ex)
    {
      a_Ex = null;
      string sql = "SELECT * FROM TSData WHERE Id = @Id";
      var prms = new Dictionary<string, object>() 
      { { "@Id", a_TSData._Id }};
      var req = new DrvSQLite.Req(sql, prms);

      _DrvSqlite.ExecuteReader(req);
      a_Ex = req._ex;
      if (!req.RsltOk) return false;
      DataTable dt = req._dt;
      // Exactly one TSData row must match. FromXml then fills the passed object in place from the
      // root element of the stored XML.
      if (dt.Rows.Count != 1) return false;

      string sxml = dt.Rows[0].Field<string>("Val");
      var xTSD = XDocument.Parse(sxml);
      XElement xeTd = xTSD.Root;
      TestSeqData.FromXml(a_TSData, xeTd.ToString());

      return a_Ex == null;
    }

    public List<TestSeqData> GetTSHdrs(SqlHierarchyId a_Hid, out Exception a_Ex)
    {
      a_Ex = null;
      string sHid = a_Hid.ToString();
      var prms = new Dictionary<string, object>() { { "@h", sHid } };
      // Returns the rows for which CheckHidParent(Hid, @h) is 1. Each row also carries ChildrenCt,
      // the number of rows for which CheckHidParent(Hid, t.Hid) is 1; SetTSHdr turns that count
      // into _HasChildren.
      var req = new DrvSQLite.Req("SELECT *, (SELECT COUNT(*) FROM TSHdrs WHERE CheckHidParent(Hid, t.Hid) = 1) as ChildrenCt FROM TSHdrs t WHERE CheckHidParent(Hid, @h) = 1",
        prms);
      _DrvSqlite.ExecuteReader(req);
      a_Ex = req._ex;
      if (!req.RsltOk) return null;
      var lst = new List<TestSeqData>();
      foreach (DataRow dr in req._dt.Rows)
      {
        TestSeqData d = new TestSeqData();
        SetTSHdr(d, dr);

        lst.Add(d);
      }
      // SqlHierarchyId values compare in depth-first order, so the list comes back in tree order
      // whatever order SQLite returned.
      lst.Sort((a, b) => { return a._Hid.CompareTo(b._Hid); });
      return lst;
    }

    // Получить из БД последовательности
    public List<TestSeqData> GetTSs(SqlHierarchyId a_Hid, out Exception a_Ex)
    {
      a_Ex = null;
      string sHid = a_Hid.ToString();
      var prms = new Dictionary<string, object>() { 
      { "@h", sHid },
      { "@l", sHid.Length }
      };

      // Prefix match on the Hid string: @h "/1/" with @l 3 picks "/1/", "/1/4/" and "/1/4/2/", but
      // not "/10/", whose first three characters are "/10". The join with TSData gives each entry
      // its XML body as well.
      var req = new DrvSQLite.Req(
      "SELECT t.Id, t.Hid, t.Name, t.Desc, t.IsFolder, (SELECT COUNT(*) FROM TSHdrs WHERE CheckHidParent(Hid, t.Hid) = 1) as ChildrenCt, td.Val FROM TSHdrs t JOIN TSData td ON t.Id = td.Id WHERE substr(Hid, 1, @l) = @h"
      , prms);

      _DrvSqlite.ExecuteReader(req);
      if (!req.RsltOk) return null;

      var lst = new List<TestSeqData>();
      foreach (DataRow dr in req._dt.Rows)
      {
        TestSeqData d = new TestSeqData();
        SetTSHdr(d, dr);

        var sxml = dr.Field<string>("Val");
        XDocument xTSD = XDocument.Parse(sxml);
        XElement xeTd = xTSD.Root;
        TestSeqData.FromXml(d, xeTd.ToString());
        lst.Add(d);
      }
      lst.Sort((a, b) => { return a._Hid.CompareTo(b._Hid); });
      return lst;
    }

    public TestSeqData GetTSRoot(out Exception a_Ex)
    {
      a_Ex = null;
      // The root is the row whose Hid is "/". The result is null when that row is absent or the
      // query fails.
      DrvSQLite.Req req = new DrvSQLite.Req("SELECT *, (SELECT COUNT(*) FROM TSHdrs WHERE CheckHidParent(Hid, t.Hid) = 1) as ChildrenCt FROM TSHdrs t WHERE Hid = '/'", null);
      _DrvSqlite.ExecuteReader(req);
      a_Ex = req._ex;
      if (!req.RsltOk || req._dt.Rows.Count == 0) return null;
      DataRow dr = req._dt.Rows[0];
      TestSeqData tsd = new TestSeqData();

      SetTSHdr(tsd, dr);

      return tsd;
    }

    public bool DelTSHier(SqlHierarchyId a_Hid, out Exception a_Ex)
    {
      a_Ex = null;
      string sh = a_Hid.ToString();
      var prms = new Dictionary<string, object>() { { "@l", sh.Length }, { "@h", sh } };

      // Removes the node and its whole subtree from TSHdrs using the same prefix rule as GetTSs.
      var req = new DrvSQLite.Req("DELETE FROM TSHdrs WHERE substr(Hid, 1, @l) = @h"
      , prms);
      _DrvSqlite.ExecuteReader(req);
      a_Ex = req._ex;

      return req.RsltOk;
    }

    public bool MoveTSHier(List<UpdTSHier> a_Lst, out Exception a_Ex)
    {
      a_Ex = null;
      if (a_Lst.Count == 0) return true;

      // Every subtree member is recorded under its old Hid before any update runs. Once one
      // subtree is rewritten, a prefix match on the changed Hids could no longer find the same
      // rows for the later entries.
      if (!SaveTSHierIds(a_Lst, out a_Ex)) return false;

      foreach (UpdTSHier m in a_Lst)
      {
        Dictionary<string, object> prms = new Dictionary<string, object>()
        {
          { "@rId",  m._Id},
          { "@prvH",  m._prvHid.ToString()},
          { "@newH",  m._newHid.ToString()},
        };

        // Each row recorded under this root has its Hid rewritten by ReplaceHidParentSQLiteFn with
        // the old and new root ids. The loop stops at the first failed update, and earlier updates
        // stay applied.
        DrvSQLite.Req req = new DrvSQLite.Req(
        "UPDATE TSHdrs SET Hid = ReplaceHidParentSQLiteFn(Hid, @prvH, @newH) WHERE Id IN (SELECT Id FROM tmpTSIds WHERE RootId = @rId)"
        , prms);
        _DrvSqlite.ExecuteNonQuery(req);
        a_Ex = req._ex;
        if (!req.RsltOk) return false;
      }
      return true;
    }

    void SetTSHdr(TestSeqData a_TSD, DataRow a_R)
    {
      // Id and ChildrenCt are read as Int64, and Id is narrowed to int.
      a_TSD._Id = (int)a_R.Field<Int64>("Id");
      a_TSD._Hid = SqlHierarchyId.Parse(a_R.Field<string>("Hid"));
      a_TSD.Name = a_R.Field<string>("Name");
      a_TSD.Desc = a_R.Field<string>("Desc");
      a_TSD._IsFolder = a_R.Field<bool>("IsFolder");
      a_TSD._HasChildren = a_R.Field<Int64>("ChildrenCt") > 0;
    }

    bool SaveTSHierIds(List<UpdTSHier> a_Lst, out Exception a_Ex)
    {
      // tmpTSIds is emptied first so that pairs left over from an earlier move are not applied
      // again.
      DrvSQLite.Req req = new DrvSQLite.Req("DELETE FROM tmpTSIds;", null);

      _DrvSqlite.ExecuteNonQuery(req);
      a_Ex = req._ex;
      if (!req.RsltOk) return false;

      foreach (UpdTSHier x in a_Lst)
      {
        Dictionary<string, object> prms = new Dictionary<string, object>()
        {
          { "@rId",  x._Id},
          { "@rH",  x._prvHid.ToString()},
          { "@l",  x._prvHid.ToString().Length}
        };

        // Adds one (RootId, Id) pair for each row under the old Hid, the root itself included. A
        // row that lies inside two listed subtrees is recorded once for each of them.
        req = new DrvSQLite.Req("INSERT INTO tmpTSIds SELECT @rId, Id FROM TSHdrs WHERE substr(Hid, 1, @l) == @rH;", prms);
        _DrvSqlite.ExecuteNonQuery(req);
        a_Ex = req._ex;
        if (!req.RsltOk) return false;
      }

      req = new DrvSQLite.Req("SELECT * FROM tmpTSIds", null);
      _DrvSqlite.ExecuteReader(req);

      return true;
    }

    bool InitTempTbls()
    {
      // temp_store = 2 keeps temporary tables in memory. The temp table exists only on this
      // connection, so it is created right after connecting. A second call on the same connection
      // fails because the table already exists.
      DrvSQLite.Req req = new DrvSQLite.Req("PRAGMA temp_store = 2;" +
        "CREATE TEMP TABLE tmpTSIds(RootId int, Id int);" +
        "PRAGMA temp_store;", null);
      _DrvSqlite.ExecuteScalar(req);
      return req.RsltOk;
    }
  }

  //------------------------------------------------------------------------------
  public class AppInterfaces
  {
    public ITSDb _ITSDb;
    public IConnection _ICon;
    public IMainWnd _IMainWnd;
    public ITestSeqUC _ITestSeq;
  }

}

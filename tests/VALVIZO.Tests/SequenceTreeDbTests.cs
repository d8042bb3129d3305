using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DbSQLite;
using Microsoft.SqlServer.Types;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>Job: the sequence tree in SQLite (VALVIZODb over DrvSQLite and the template schema).</summary>
  public class SequenceTreeDbTests
  {
    static List<string> Names(VALVIZODb a_Db, string a_sHid)
    {
      Exception ex;
      var lst = a_Db.GetTSHdrs(SqlHierarchyId.Parse(a_sHid), out ex);
      Assert.Null(ex);
      return lst.Select(d => d.Name).ToList();
    }

    [Fact]
    public void AddFolderAndSequence_TreeListsDirectChildrenAndLoadsSteps()
    {
      var db = TestDb.Open();
      TestDb.Add(db, "/1/", "Folder", true);
      var seq = TestDb.Add(db, "/1/1/", "Seq", false, 2);

      Exception ex;
      TestSeqData root = db.GetTSRoot(out ex);
      Assert.Equal("/", root._Hid.ToString());
      List<TestSeqData> top = db.GetTSHdrs(root._Hid, out ex);
      Assert.Single(top);
      Assert.True(top[0]._IsFolder);
      Assert.True(top[0]._HasChildren);
      List<TestSeqData> inFolder = db.GetTSHdrs(top[0]._Hid, out ex);
      Assert.Equal(new[] { "Seq" }, inFolder.Select(d => d.Name));
      Assert.False(inFolder[0]._HasChildren);

      Assert.True(db.GetTS(inFolder[0], out ex));
      Assert.Equal(2, inFolder[0].TestDatas.Count);
      Assert.Equal(seq._Id, inFolder[0]._Id);
    }

    [Fact]
    public void Rename_UpdatesTheSameRow()
    {
      var db = TestDb.Open();
      var f = TestDb.Add(db, "/1/", "Old", true);
      int id = f._Id;
      f.Name = "New";
      Exception ex;
      Assert.True(db.SaveTS(f, out ex));
      Assert.Equal(id, f._Id);
      Assert.Equal(new[] { "New" }, Names(db, "/"));
    }

    [Fact]
    public void MoveTSHier_SwapsTwoSubtreesInOneCall()
    {
      // Each subtree's rows are recorded before any Hid changes, so moving A onto B's place and B
      // onto A's place in one list does not carry A's rows along with B.
      var db = TestDb.Open();
      var a = TestDb.Add(db, "/1/", "A", true);
      TestDb.Add(db, "/1/1/", "A.child", false, 1);
      var b = TestDb.Add(db, "/2/", "B", true);
      TestDb.Add(db, "/2/1/", "B.child", false, 1);

      Exception ex;
      Assert.True(db.MoveTSHier(new List<UpdTSHier>
      {
        new UpdTSHier { _Id = a._Id, _prvHid = SqlHierarchyId.Parse("/1/"), _newHid = SqlHierarchyId.Parse("/2/") },
        new UpdTSHier { _Id = b._Id, _prvHid = SqlHierarchyId.Parse("/2/"), _newHid = SqlHierarchyId.Parse("/1/") },
      }, out ex), ex?.ToString());

      Assert.Equal(new[] { "B", "A" }, Names(db, "/"));
      Assert.Equal(new[] { "B.child" }, Names(db, "/1/"));
      Assert.Equal(new[] { "A.child" }, Names(db, "/2/"));
    }

    [Fact]
    public void CopyAndPaste_CloneSavedWithIdMinusOneBecomesNewRows()
    {
      var db = TestDb.Open();
      TestDb.Add(db, "/1/", "F", true);
      var src = TestDb.Add(db, "/1/1/", "S", false, 3);

      TestSeqData copy = src.Clone();
      copy._Id = -1;
      copy._Hid = copy._Hid.GetReparentedValue(SqlHierarchyId.Parse("/1/1/"), SqlHierarchyId.Parse("/1/2/"));
      Exception ex;
      Assert.True(db.SaveTS(copy, out ex));

      Assert.NotEqual(src._Id, copy._Id);
      List<TestSeqData> all = db.GetTSs(SqlHierarchyId.Parse("/1/"), out ex);
      Assert.Equal(new[] { "/1/", "/1/1/", "/1/2/" }, all.Select(d => d._Hid.ToString()));
      Assert.Equal(3, all[1].TestDatas.Count);
      Assert.Equal(3, all[2].TestDatas.Count);
    }

    [Fact]
    public void DelTSHier_RemovesTheSubtreeButNotASiblingWithTheSamePrefixDigits()
    {
      var db = TestDb.Open();
      TestDb.Add(db, "/1/", "One", true);
      TestDb.Add(db, "/1/1/", "One.child", false);
      TestDb.Add(db, "/10/", "Ten", true);

      Exception ex;
      Assert.True(db.DelTSHier(SqlHierarchyId.Parse("/1/"), out ex));
      Assert.Equal(new[] { "Ten" }, Names(db, "/"));
      Assert.Empty(db.GetTSs(SqlHierarchyId.Parse("/1/"), out ex));
    }

    [Fact]
    public void Settings_SavedToTheStngsRowAndReadBack()
    {
      var db = TestDb.Open();
      Exception ex;
      // The template holds an empty settings root: the program then keeps its defaults.
      Assert.False(db.GetAppStngs(out ex).Root.HasElements);

      var st = new AppStngs();
      st.Connection.Type = AppStngs.ConnectionStngs.ConnectionType.TDI;
      st.Connection.NetAddr = "127.0.0.1";
      st.Connection.Port = 9100;
      st.ColumnsVis.PF3ph = false;
      st.ShowChart = false;
      XDocument xd;
      st.SaveToXml(out xd);
      Assert.True(db.SaveAppStngs(xd, out ex));

      XDocument back = db.GetAppStngs(out ex);
      Assert.Equal(xd.ToString(), back.ToString());
      XElement con = back.Root.Element("Connection");
      Assert.Equal("1", (string)con.Attribute("Type"));
      Assert.Equal("9100", (string)con.Attribute("Port"));
      Assert.Equal("false", (string)back.Root.Element("ColumnsVis").Attribute("PF3ph"));
    }

    [Fact]
    public void SqlFunctions_DirectParentAndReparenting()
    {
      Assert.Equal(1, DrvSQLite.CheckHidParent("/1/2/", "/1/"));
      Assert.Equal(1, DrvSQLite.CheckHidParent("/1/", "/"));
      Assert.Equal(0, DrvSQLite.CheckHidParent("/1/2/3/", "/1/"));
      Assert.Equal(0, DrvSQLite.CheckHidParent("/", "/"));
      Assert.Equal(0, DrvSQLite.CheckHidParent("/10/", "/1/"));

      Assert.Equal("/4/3/", DrvSQLite.ReplaceHidParentSQLiteFn("/1/2/3/", "/1/2/", "/4/"));
      Assert.Equal("/4/", DrvSQLite.ReplaceHidParentSQLiteFn("/1/2/", "/1/2/", "/4/"));
      Assert.Equal("/5/", DrvSQLite.ReplaceHidParentSQLiteFn("/5/", "/1/2/", "/4/"));
    }
  }
}

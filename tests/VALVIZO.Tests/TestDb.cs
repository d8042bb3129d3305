using System;
using System.IO;
using Microsoft.SqlServer.Types;

namespace VALVIZO.Tests
{
  /// <summary>A fresh copy of the shipped template database, opened through VALVIZODb.</summary>
  static class TestDb
  {
    public static VALVIZODb Open()
    {
      string dir = Path.Combine(Path.GetTempPath(), "valvizo-tests", Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      string db = Path.Combine(dir, "valvizo.sqlite3");
      File.Copy(Path.Combine(Path.GetDirectoryName(typeof(VALVIZODb).Assembly.Location), "valvizo.sqlite3"), db);
      var v = new VALVIZODb();
      if (!v.Init(db))
        throw new InvalidOperationException("Init failed");
      return v;
    }

    public static TestSeqData Add(VALVIZODb a_Db, string a_sHid, string a_sName, bool a_bFolder, int a_nTests = 0)
    {
      var d = new TestSeqData { _Hid = SqlHierarchyId.Parse(a_sHid), _IsFolder = a_bFolder, Name = a_sName, Desc = "" };
      for (int i = 0; i < a_nTests; i++)
      {
        var td = new TestData();
        if (i == 0) td.SetDfltVals();
        td._Num = i + 1;
        d.TestDatas.Add(td);
      }
      d.SetPrvTD();
      Exception ex;
      if (!a_Db.SaveTS(d, out ex))
        throw new InvalidOperationException("SaveTS failed", ex);
      return d;
    }
  }
}

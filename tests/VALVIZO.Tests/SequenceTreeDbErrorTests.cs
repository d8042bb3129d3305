using System;
using System.IO;
using DbSQLite;
using Microsoft.SqlServer.Types;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>
  /// Job: the sequence tree in SQLite, a failed read. TestSeqTreeVM.LoadChildren adds no children
  /// when GetTSHdrs reports an error, and would walk a null list if the error were not reported.
  /// </summary>
  public class SequenceTreeDbErrorTests
  {
    [Fact]
    public void GetTSHdrs_ReportsAFailedRead()
    {
      string dir = Path.Combine(Path.GetTempPath(), "valvizo-tests", Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      string path = Path.Combine(dir, "valvizo.sqlite3");
      File.Copy(Path.Combine(Path.GetDirectoryName(typeof(VALVIZODb).Assembly.Location), "valvizo.sqlite3"), path);
      var db = new VALVIZODb();
      Assert.True(db.Init(path));
      using (var other = new DrvSQLite())
      {
        Assert.True(other.ConnectToDb(path));
        Assert.True(other.ExecuteNonQuery(new DrvSQLite.Req("DROP TABLE TSHdrs", null)) >= 0);
      }

      Exception ex;
      Assert.Null(db.GetTSHdrs(SqlHierarchyId.Parse("/"), out ex));
      Assert.NotNull(ex);
    }
  }
}

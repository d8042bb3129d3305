using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>
  /// Job: settings saved, as on closing (App.SaveAppStngs -> VALVIZOMngr.SaveAppStngs). The
  /// manager's Init needs the WPF main window, so its database is opened by the private
  /// CreateVALVIZODb that Init calls first.
  /// </summary>
  public class SettingsSaveTests
  {
    [Fact]
    public void Manager_SavesWindowAndSettingsToTheDb_AndTheLanguageCodeToLngInfo()
    {
      string dir = Path.Combine(Path.GetTempPath(), "valvizo-tests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
      Directory.CreateDirectory(dir);
      File.Copy(Path.Combine(Path.GetDirectoryName(typeof(VALVIZODb).Assembly.Location), "valvizo.sqlite3"), dir + "valvizo.sqlite3");
      var mngr = new VALVIZOMngr(dir, dir + "lng.info", null);
      Assert.True((bool)typeof(VALVIZOMngr).GetMethod("CreateVALVIZODb", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mngr, null));

      mngr._AppStngs = new AppStngs { _CurLanguage = new Localization.PolishLanguage() };
      Assert.True(mngr.SaveAppStngs(new AppStngs.MainWndT { _Width = 900, _sWndState = "Maximized" }));

      Assert.Equal("pl", File.ReadAllText(dir + "lng.info"));
      var db = new VALVIZODb();
      Assert.True(db.Init(dir + "valvizo.sqlite3"));
      Exception ex;
      XElement root = db.GetAppStngs(out ex).Root;
      Assert.Equal("900", (string)root.Element("MainWnd").Attribute("Width"));
      Assert.Equal("Maximized", (string)root.Element("MainWnd").Attribute("WndState"));
      Assert.Equal(((int)Localization.LanguageId.Polish).ToString(), (string)root.Element("Common").Element("CurLanguage").Attribute("Id"));
    }
  }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using Ionic.Zip;
using MellaVan.Data.DAL;
using OBDETO.CM18.Mellerio;
using Xunit;

namespace OBDETO.CM18.Tests
{
    [Collection("meta")]
    public class MmiTests
    {
        readonly MetaFixture f;

        public MmiTests(MetaFixture f) { this.f = f; }

        static string Entry(ZipFile zip, string name)
        {
            using (var ms = new MemoryStream())
            {
                zip[name].Extract(ms);
                return Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF');
            }
        }

        [Fact]
        public void MenuGenerated_IntoZip()
        {
            var gen = new MmiMenuGenerator(new Version(2, 0), MetaFixture.FuncConf(true), f.Meta);
            gen.Create(new Dictionary<string, Translation> { { "EventLog.Trip", new Translation("Trip") } });

            string path = Path.Combine(f.Tmp, Guid.NewGuid().ToString("N") + ".zip");
            using (var zip = new ZipFile(path, Encoding.UTF8))
            {
                gen.Save(zip);
                zip.Save();
            }

            using (var zip = ZipFile.Read(path))
            {
                var names = zip.EntryFileNames.ToArray();
                Assert.Contains("mmi-gui/screens/main-menu-screen.xml", names);
                Assert.Contains("mmi-gui/screens/settings-screen.xml", names);
                Assert.Contains("mmi-gui/screens/settings/sys/sys-gensett-settings-screen.xml", names);
                Assert.Contains("mmi-gui/screens/settings/prot/prot-group-screen.xml", names);
                Assert.Contains("mmi-gui/screens/indication/gen/gen-indication-screen.xml", names);

                var gensett = Entry(zip, "mmi-gui/screens/settings/sys/sys-gensett-settings-screen.xml");
                Assert.Contains("GenSett.Ur", gensett);

                // Strings carry the English id and the Russian text; log strings come first.
                var strings = Helper.DeserializeFromString<mmi_string_collection>(Entry(zip, "mmi-gui/strings.xml"));
                Assert.Equal("EventLog.Trip", strings.Strings[0].Id);
                var ur = strings.Strings.Single(o => o.Id == "Rated voltage,V");
                Assert.Equal("Ном. напряжение,В", ur.Values.Single(o => o.Lang == mmi_string.lang.ru).Text);

                // The visibility condition of Label becomes an enable rule on Fr.
                var rules = Entry(zip, "mmi-gui/rules.xml");
                Assert.Contains("Label", rules);
                Assert.Contains("60 Hz", rules);
                Assert.Contains("400 Hz", rules);
            }
        }

        [Fact]
        public void RulePoints_AreNamedWithinTheirGroupPrefix()
        {
            var gen = new MmiMenuGenerator(new Version(2, 0), MetaFixture.FuncConf(true), f.Meta);
            gen.Create(new Dictionary<string, Translation>());
            string path = Path.Combine(f.Tmp, Guid.NewGuid().ToString("N") + ".zip");
            using (var zip = new ZipFile(path, Encoding.UTF8))
            {
                gen.Save(zip);
                zip.Save();
            }

            using (var zip = ZipFile.Read(path))
            {
                var rules = Entry(zip, "mmi-gui/rules.xml");
                Assert.Contains("<pref ix=\"GenSett.\">", rules);
                Assert.Contains("condPoint=\"Fr\"", rules);
                Assert.Contains("point=\"Label\"", rules);
            }
        }

        [Fact]
        public void ScreenWithoutBars_HasNoPoints()
        {
            Assert.Null(new mmi_screen("main", "mmi").GetPoints());
        }
    }
}

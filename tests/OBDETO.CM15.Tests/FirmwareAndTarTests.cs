using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Tar;
using MellaVan.Data.DAL;
using Xunit;

namespace OBDETO.CM15.Tests
{
    public class TarReaderTests
    {
        [Fact]
        public void ReadsEntriesInOrder_PartialReadKeepsNextHeaderAligned()
        {
            var big = new string('x', 600); // spans two data blocks
            var tar = TarBuilder.Build(TarBuilder.Entry("a/one.txt", big), TarBuilder.Entry("b/two.txt", "second"));
            var reader = new TarReader(new MemoryStream(tar));

            Assert.True(reader.MoveNext(false));
            Assert.Equal("a/one.txt", reader.FileInfo.FileName);
            Assert.Equal(600, reader.FileInfo.SizeInBytes);
            Assert.Equal(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc), reader.FileInfo.LastModification.ToUniversalTime());
            var head = new MemoryStream();
            reader.Read(head, 5);
            Assert.Equal("xxxxx", Encoding.ASCII.GetString(head.ToArray()));

            Assert.True(reader.MoveNext(false));
            Assert.Equal("b/two.txt", reader.FileInfo.FileName);
            var all = new MemoryStream();
            reader.Read(all);
            Assert.Equal("second", Encoding.ASCII.GetString(all.ToArray()));
            Assert.False(reader.MoveNext(false));
        }

        [Fact]
        public void DamagedHeader_Throws()
        {
            var tar = TarBuilder.Build(TarBuilder.Entry("a/one.txt", "1"));
            tar[0] = (byte)'b';
            Assert.Throws<InvalidDataException>(() => new TarReader(new MemoryStream(tar)).MoveNext(false));
        }
    }

    public class FirmwarePackTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cm15fw-" + Guid.NewGuid().ToString("N"));

        public FirmwarePackTests() { Directory.CreateDirectory(_dir); }
        public void Dispose() { Directory.Delete(_dir, true); }

        string WritePack(params Tuple<string, byte[]>[] entries)
        {
            var path = Path.Combine(_dir, "FS-CS_ImSoft_Assembly_123(x).tar");
            File.WriteAllBytes(path, TarBuilder.Build(entries));
            return path;
        }

        [Fact]
        public void Create_ReadsComponentVersionsHwCodesAndObjects()
        {
            var path = WritePack(
                TarBuilder.Entry("p_compat/objects.yml", "object_versions:\n  CommsSettings: 12\n  SysState: 5\n"),
                TarBuilder.Entry("p_hwcode/hwcode", "iom: h3\ncomms: c7-1\n"),
                TarBuilder.Entry("p_iom/iom-mp-h3-s12.bin", "iom"),
                TarBuilder.Entry("p_sbm/sbm-mp-h2-s4.bin", "sbm"),
                TarBuilder.Entry("p_comms/comms.bin", "COMMS 2.7.1\0rest"));

            var pack = CM15FirmwarePack.Create(path);

            Assert.Equal("3.12", pack.GetVersion(eSoftTypes.IOM));
            Assert.Equal("2.4", pack.GetVersion(eSoftTypes.Protection));
            Assert.Equal("2.7.1", pack.GetVersion(eSoftTypes.Comms));
            Assert.Equal("COMMS 2.7.1", pack.CommsRawStr);
            Assert.Equal("3", pack.GetHwCode(eSoftTypes.IOM));
            Assert.Equal("7", pack.GetHwCode(eSoftTypes.Comms));
            Assert.Null(pack.GetHwCode(eSoftTypes.CPM));
            Assert.Equal("FS-CS_ImSoft_Assembly_123(x).tar", pack.Filename);
        }

        [Fact]
        public void UnknownEntry_IsRefused()
        {
            var path = WritePack(TarBuilder.Entry("p_foo/foo.bin", "?"));
            Assert.Throws<Exception>(() => CM15FirmwarePack.Create(path));
        }

        [Fact]
        public void CalcIsCompatible_RefusesIomOfOtherHardwareRevision()
        {
            var path = WritePack(TarBuilder.Entry("p_iom/iom-mp-h3-s12.bin", "iom"));
            var pack = CM15FirmwarePack.Create(path);
            var cur = new Dictionary<eSoftTypes, string>();

            // CM15_8 is a CM-15-2I, which carries an IOM: revision 220 needs IOM firmware 2.x
            Assert.False(pack.CalcIsCompatible(eCM15RecloserType.CM15_8, eCM15Revision._220, null, cur, eLangs.EN));
            Assert.True(pack.CriticalCompatibilityErrors.ContainsKey(eSoftTypes.IOM));

            pack.CalcIsCompatible(eCM15RecloserType.CM15_8, eCM15Revision._220_M1_R, null, cur, eLangs.EN);
            Assert.False(pack.CompatibilityErrors.ContainsKey(eSoftTypes.IOM));

            // a recloser type that is no CM15 model is refused outright
            Assert.False(pack.CalcIsCompatible(eCM15RecloserType.RRE4, eCM15Revision._220, null, cur, eLangs.EN));
            Assert.True(pack.CompatibilityErrors.ContainsKey(eSoftTypes.Assembly));
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OBDETO.CM15.Structs;
using Xunit;

namespace OBDETO.CM15.Structs.Tests
{
    public class DspFwPatcherTests
    {
        // a one-entry tar: the DSP image holds the GPRS primary address field only
        static string WritePack()
        {
            var image = new byte[64];
            Encoding.ASCII.GetBytes("#hdr GprsPrimIP=0.0.0.0").CopyTo(image, 0);
            var tar = new byte[512 + 512 + 1024];
            Encoding.ASCII.GetBytes("pack_Dsp/CM15_Dsp.bin").CopyTo(tar, 0);
            Encoding.ASCII.GetBytes(Convert.ToString(image.Length, 8).PadLeft(11, '0')).CopyTo(tar, 124);
            image.CopyTo(tar, 512);
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tar");
            File.WriteAllBytes(path, tar);
            return path;
        }

        [Fact]
        public void TryPatch_WritesKnownFields_ReportsTheRest()
        {
            var path = WritePack();
            try
            {
                Dictionary<DspFwPatcher.eValType, string> notPatched;
                bool ok = DspFwPatcher.TryPatch(path, new Dictionary<DspFwPatcher.eValType, string>
                {
                    { DspFwPatcher.eValType.GprsPrimIP, "10.1.2.3" },
                    { DspFwPatcher.eValType.SatPrimIP, "10.9.9.9" },
                    { DspFwPatcher.eValType.GprsSecIP, "not-an-ip" },
                }, out notPatched);

                Assert.False(ok);
                Assert.Equal(2, notPatched.Count);
                Assert.True(notPatched.ContainsKey(DspFwPatcher.eValType.SatPrimIP));
                Assert.True(notPatched.ContainsKey(DspFwPatcher.eValType.GprsSecIP));
                var text = Encoding.ASCII.GetString(File.ReadAllBytes(path), 512, 64);
                Assert.Contains("GprsPrimIP=10.1.2.3\0\0", text);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

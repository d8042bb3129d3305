using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using Xunit;

namespace Psi.Tests
{
    /// <summary>
    /// Workplace 1 as the README runs it: the product asks for 2.76 and its pack is 2.76.1 (newer
    /// than the unit's 2.76.0) with its version string.
    /// </summary>
    [Collection("Psi station")]
    public class PsiCheckTests : IClassFixture<PsiIssue20Tests.Station>, IClassFixture<AisuikStandIn>
    {
        readonly Rc5Station _st;

        public PsiCheckTests(PsiIssue20Tests.Station st, AisuikStandIn db)
        {
            _st = st.St;
        }

        // The unit flashed with 2.76.1 reports "2.76.1.0", which Psi compares on four parts with the
        // pack's 2.76.1.0: the step confirms on its second attempt, without a second flash.
        [Fact]
        public void Workplace1_PackWithBuildConfirmedAfterOneFlash()
        {
            var dir = Path.Combine(_st.Dir, "FwWithBuild");
            Directory.CreateDirectory(dir);
            CMFwUpdater.Tests.FirmwarePackFile.Write(Path.Combine(dir, "RC5_2.76.1.bin"), new Version(2, 76, 1), new Version(1, 5), new Version(1, 3));
            var product = new CswProductInfo
            {
                SerialNum = "RC5-0001", FwVer = "2.76", FwDir = dir, VPart = 10, UmbL = 7,
                IX1 = 2.5, IX2 = 2.5, IX3 = 2.5, IXn = 1.5, UX1 = 0.25, UX2 = 0.25, UX3 = 0.25, UX4 = 0.25, UX5 = 0.25, UX6 = 0.25,
            };
            var log = _st.Run(new PsiStartArgs(eDevSeries.RC5, 1, product, new CswUser { ShortName = "Ivanov" }, null),
                (m, b) => System.Windows.Forms.DialogResult.OK, new System.Collections.Generic.List<string>());
            Assert.True(log.Last().Final && log.Last().State == eCMTaskState.Success, string.Join("\n", log.Select(o => o.StepType + " " + o.State + " " + o.Message + " " + o.Error)));
            Assert.Contains(log, o => o.StepType == eStepType.UploadFirmware && o.State == eCMTaskState.Success && o.Attempt == 2);
        }
    }
}

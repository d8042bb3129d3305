using System;
using System.IO;
using Xunit;
using CYDENOR.Common;
using OBDETO.RC5;

namespace OBDETO.RC5.Tests
{
    public class SysStateJobTests
    {
        [Fact]
        public void StateFromTheServiceIsSavedLoadedAndAnswersByDsDp()
        {
            var state = new RC5SysState
            {
                Values = new[] {
                    new RC5Val { DS = 1, DP = 2, iVT = (ushort)eVARENUM.VT_I4, Val = "7" },
                    // the sensor simulator's mode word: 5 tests, timeout 10 s
                    new RC5Val { DS = 3, DP = 12, iVT = (ushort)eVARENUM.VT_I4, Val = 0x000A0005.ToString() },
                }
            };
            var path = Path.Combine(Path.GetTempPath(), "rc5state_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                state.Serialize(path);
                var loaded = RC5SysStateWrapper.LoadHistory(path);

                Assert.Equal(7, loaded.GetVal(1, 2, eBuildTypes.Release).AsInt);
                Assert.Equal(6, loaded.GetVal(3, 2000, eBuildTypes.Release).AsInt);  // counted from one
                Assert.Null(loaded.GetVal(9, 9, eBuildTypes.Release));
            }
            finally { File.Delete(path); }
        }

        // In a debug build, item 42 of group 12 reads as the annulment state: one zero item before a nonzero one gives 2.
        [Fact]
        public void DebugAnnulmentStateIsCountedFromTheZeroItems()
        {
            var state = new RC5SysState
            {
                Values = new[] {
                    new RC5Val { DS = 12, DP = 42, iVT = (ushort)eVARENUM.VT_I4, Val = "0" },
                    new RC5Val { DS = 12, DP = 43, iVT = (ushort)eVARENUM.VT_I4, Val = "1" },
                }
            };
            Assert.Equal(2, state.GetVal(12, 42, eBuildTypes.Debug).AsInt);
        }
    }
}

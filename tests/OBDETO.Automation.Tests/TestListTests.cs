using System;
using System.IO;
using OBDETO.Automation.Testing;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public class TestListTests : IDisposable
    {
        class Test : TestBase
        {
            public Test(string id) : base(id) { }
        }

        readonly string _path = Path.Combine(Path.GetTempPath(), "testlist_" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            if (File.Exists(_path)) File.Delete(_path);
        }

        [Fact]
        public void ResultsAreWrittenAndReadBackSoOnlyWantedTestsRunAgain()
        {
            var list = TestList.Create(_path);
            list.Add(new Test("a"));
            list.Add(new Test("b"));
            list.TestComplete(new TestResult("a"));
            // no test running: the error goes to the first test still to start
            list.Failed(new InvalidOperationException("no answer"));

            var again = TestList.Create(_path);
            again.Add(new Test("a"));
            again.Add(new Test("b"));
            again.Add(new Test("c"));
            Assert.False(again.NeedStart("a"));
            Assert.False(again.NeedStart("b"));
            Assert.True(again.NeedStart("c"));

            var rerunFailed = TestList.Create(_path, skipFailed: false);
            Assert.True(rerunFailed.NeedStart("b"));
            Assert.False(rerunFailed.NeedStart("a"));
        }
    }
}

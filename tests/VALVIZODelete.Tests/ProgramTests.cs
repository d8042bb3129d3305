using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace VALVIZODelete.Tests
{
    public class ProgramTests
    {
        static readonly string Dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VALVIZO");

        static void RunMain()
        {
            var main = Type.GetType("VALVIZODelete.Program, VALVIZODelete").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            try { main.Invoke(null, new object[] { new string[0] }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        [Fact]
        public void DeletesFolderWithContentAndFailsWhenAbsent()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "sub"));
            File.WriteAllText(Path.Combine(Dir, "sub", "valvizo.sqlite3"), "x");
            RunMain();
            Assert.False(Directory.Exists(Dir));
            Assert.Throws<DirectoryNotFoundException>(() => RunMain());
        }
    }
}

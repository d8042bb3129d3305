using System;
using System.Diagnostics;

namespace CYDENOR.Common
{
    /// <summary>Times a block of code: <c>using (StopwatchRegion.New("name")) { ... }</c> writes the
    /// elapsed time to the trace when the block ends, and also to the console when
    /// <see cref="LogToConsole"/> is set.</summary>
    public sealed class StopwatchRegion : IDisposable
    {
        private readonly string _name;
        private readonly Stopwatch _sw;

        private StopwatchRegion(string name)
        {
            _name = name;
            _sw = Stopwatch.StartNew();
        }

        /// <summary>Also write the timings to the console (developer mode).</summary>
        public static bool LogToConsole { get; set; }

        public static StopwatchRegion New(string name)
        {
            return new StopwatchRegion(name);
        }

        public TimeSpan Elapsed { get { return _sw.Elapsed; } }

        public void Dispose()
        {
            if (!_sw.IsRunning) return;
            _sw.Stop();
            string msg = string.Format("{0}: {1} ms", _name, _sw.ElapsedMilliseconds);
            Trace.WriteLine(msg);
            if (LogToConsole)
                Console.WriteLine(msg);
        }
    }
}

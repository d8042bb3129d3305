using System;
using System.Diagnostics;

namespace CYDENOR.Common
{
    /// <summary>Times a block of code: <c>using (StopwatchRegion.New("name")) { ... }</c> writes the
    /// elapsed time to the trace when the block ends.</summary>
    public sealed class StopwatchRegion : IDisposable
    {
        private readonly string _name;
        private readonly Stopwatch _sw;

        private StopwatchRegion(string name)
        {
            _name = name;
            _sw = Stopwatch.StartNew();
        }

        public static StopwatchRegion New(string name)
        {
            return new StopwatchRegion(name);
        }

        public TimeSpan Elapsed { get { return _sw.Elapsed; } }

        public void Dispose()
        {
            if (!_sw.IsRunning) return;
            _sw.Stop();
            Trace.WriteLine(string.Format("{0}: {1} ms", _name, _sw.ElapsedMilliseconds));
        }
    }
}

using System.Diagnostics;

namespace Mobile.Helpers
{
    /// <summary>
    /// Marks the start of a timed step: the label and the time since the previous mark go to the
    /// debug output.
    /// </summary>
    public class LogTime
    {
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static long _lastMark;

        public string Label { get; }

        public LogTime(string label)
        {
            Label = label;
            var now = Clock.ElapsedMilliseconds;
            Debug.WriteLine($"{label} +{now - _lastMark}ms ({now}ms)");
            _lastMark = now;
        }
    }
}

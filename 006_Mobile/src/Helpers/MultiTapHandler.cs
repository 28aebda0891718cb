using System.Threading.Tasks;

namespace Mobile.Helpers
{
    /// <summary>
    /// Tells a repeated tap from a first one: after a tap is taken, every tap in the next
    /// TapWindowMilliseconds counts as a repeat.
    /// </summary>
    public static class MultiTapHandler
    {
        public const int TapWindowMilliseconds = 500;
        private static readonly object TapLock = new object();

        public static Task<bool> IsMultiButtonTap()
        {
            lock (TapLock)
            {
                App.numberOfTaps++;
                if (App.numberOfTaps > 1)
                {
                    return Task.FromResult(true);
                }
            }

            Task.Delay(TapWindowMilliseconds).ContinueWith(_ =>
            {
                lock (TapLock)
                {
                    App.numberOfTaps = 0;
                }
            });
            return Task.FromResult(false);
        }
    }
}

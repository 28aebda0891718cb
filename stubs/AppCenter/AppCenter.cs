// Stand-in for Microsoft.AppCenter (App Center SDK core): no analytics service is contacted.
// Start enables the SDK and the modules it is given and makes an install id for this process.
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        static Guid? _installId;
        static bool _enabled;

        public static void Start(string appSecret, params Type[] services)
        {
            _enabled = true;
            _installId ??= Guid.NewGuid();
            Analytics.Analytics.Enabled = services.Contains(typeof(Analytics.Analytics));
            Crashes.Crashes.Enabled = services.Contains(typeof(Crashes.Crashes));
        }

        public static Task<bool> IsEnabledAsync() => Task.FromResult(_enabled);

        public static Task<Guid?> GetInstallIdAsync() => Task.FromResult(_installId);
    }
}

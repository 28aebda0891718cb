// Stand-in for Xamarin.Essentials.FileSystem: the cache folder of the running program under the
// local application data folder.
namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string CacheDirectory => AppFolder.Get("cache");
    }
}

// Stand-in for Plugin.Settings.Abstractions.ISettings (Xam.Plugins.Settings): the two calls the app makes.
namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);

        bool AddOrUpdateValue<T>(string key, T value);
    }
}

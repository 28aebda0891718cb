// Stand-in for Plugin.Settings.CrossSettings (Xam.Plugins.Settings): the app's preferences kept as
// JSON in Settings.json under the local application data folder of the running program, so values
// survive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    /// <summary>
    /// Settings are read from the file once and then held in memory, unlike Xam.Plugins.Settings,
    /// which reads the platform preferences on every call.
    /// </summary>
    public static class CrossSettings
    {
        static readonly Lazy<ISettings> Settings = new Lazy<ISettings>(() => new FileSettings());

        public static ISettings Current => Settings.Value;
    }

    class FileSettings : ISettings
    {
        readonly object _gate = new object();
        readonly string _path;
        Dictionary<string, string> _values;

        public FileSettings()
        {
            var appName = Assembly.GetEntryAssembly()?.GetName().Name ?? "Mobile";
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), appName);
            Directory.CreateDirectory(folder);
            _path = Path.Combine(folder, "Settings.json");
        }

        Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                    _values = File.Exists(_path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                return _values;
            }
        }

        public T GetValueOrDefault<T>(string key, T defaultValue)
        {
            lock (_gate)
            {
                if (!Values.TryGetValue(key, out var json))
                    return defaultValue;
                return JsonSerializer.Deserialize<T>(json);
            }
        }

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            lock (_gate)
            {
                var json = JsonSerializer.Serialize(value);
                if (Values.TryGetValue(key, out var old) && old == json)
                    return false;
                Values[key] = json;
                var temp = _path + ".tmp";
                File.WriteAllText(temp, JsonSerializer.Serialize(Values));
                File.Move(temp, _path, true);
                return true;
            }
        }
    }
}

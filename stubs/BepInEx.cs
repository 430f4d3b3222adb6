// Stand-in for the BepInEx plug-in loader: the plug-in attributes, the base class and its config file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { GUID = guid; }
        public string GUID { get; }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            Config = new ConfigFile(Path.Combine("BepInEx", "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
        }

        public ConfigFile Config { get; }
    }
}

namespace BepInEx.Configuration
{
    // Reads the file's "key = value" lines under their [section].
    public class ConfigFile
    {
        private readonly Dictionary<(string, string), string> values = new();

        public ConfigFile(string path)
        {
            string section = "";
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
            {
                var text = line.Trim();
                var parts = text.Split('=', 2);
                if (text.StartsWith('['))
                    section = text.Trim('[', ']');
                else if (parts.Length == 2 && !text.StartsWith('#'))
                    values[(section, parts[0].Trim())] = parts[1].Trim();
            }
        }

        public event EventHandler<SettingChangedEventArgs> SettingChanged;

        /// <summary>
        /// Unlike BepInEx, this stub never writes the bound entries back to the file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            return new ConfigEntry<T>(this, values.TryGetValue((section, key), out var text)
                ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue);
        }

        internal void OnSettingChanged() => SettingChanged?.Invoke(this, new SettingChangedEventArgs());
    }

    public class ConfigEntry<T>
    {
        private readonly ConfigFile file;
        private T value;

        internal ConfigEntry(ConfigFile file, T value) { this.file = file; this.value = value; }

        public T Value
        {
            get => value;
            // Raises SettingChanged on every set, even to the same value, and ignores the
            // acceptable values; BepInEx skips unchanged values and clamps them first.
            set { this.value = value; file.OnSettingChanged(); }
        }
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, object acceptableValues, params object[] tags) { }
    }

    public class SettingChangedEventArgs : EventArgs { }
}

// Stand-in for BepInEx, the plugin loader that runs inside the game: the plugin attribute and base class, the
// config folder, the main-thread marshalling object, the loggers, and a ConfigFile that really writes, reads and
// reloads the plugin's .cfg file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }

        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>
        /// Each plugin's settings live in its own file, named by its GUID, in the config folder.
        /// </summary>
        protected BaseUnityPlugin()
        {
            BepInPlugin metadata = GetType().GetCustomAttribute<BepInPlugin>()!;
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"));
        }

        public ConfigFile Config { get; }
    }

    public static class Paths
    {
        /// <summary>
        /// Set by the host before it loads plugins.
        /// </summary>
        public static string ConfigPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config");
    }

    public static class ThreadingHelper
    {
        public static ISynchronizeInvoke SynchronizingObject { get; } = new MainThread();

        /// <summary>
        /// There is no Unity main thread here. A queued call runs a frame later, as Unity's main thread would run it
        /// at its next frame, so a config file being saved in place is read once the save is done, not half-written;
        /// calls run one at a time under a single lock, in the order queued.
        /// </summary>
        private class MainThread : ISynchronizeInvoke
        {
            private static readonly TimeSpan _frameTime = TimeSpan.FromSeconds(1.0 / 60);

            private readonly object _lock = new();
            private Task _queue = Task.CompletedTask;

            public bool InvokeRequired => true;

            public IAsyncResult BeginInvoke(Delegate method, object?[]? args)
            {
                lock (_lock)
                {
                    Task<object?> call = Task.WhenAll(_queue, Task.Delay(_frameTime)).ContinueWith(_ => Invoke(method, args));
                    _queue = call;
                    return call;
                }
            }

            public object? EndInvoke(IAsyncResult result) => ((Task<object?>)result).Result;

            public object? Invoke(Delegate method, object?[]? args)
            {
                lock (_lock)
                {
                    return method.DynamicInvoke(args);
                }
            }
        }
    }

    public class UnityInput
    {
        public static UnityInput Current { get; } = new();

        public IEnumerable<KeyCode> SupportedKeyCodes => Enum.GetValues<KeyCode>();
    }
}

namespace BepInEx.Configuration
{
    public struct KeyboardShortcut
    {
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase? acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }

        public string Description { get; }
        public AcceptableValueBase? AcceptableValues { get; }
        public object[] Tags { get; }
    }

    public abstract class AcceptableValueBase
    {
        protected AcceptableValueBase(Type valueType)
        {
        }

        public abstract object Clamp(object value);
        public abstract bool IsValid(object value);
        public abstract string ToDescriptionString();
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigFile configFile, string section, string key, ConfigDescription? description)
        {
            ConfigFile = configFile;
            Section = section;
            Key = key;
            Description = description ?? new ConfigDescription("");
        }

        public ConfigFile ConfigFile { get; }
        public string Section { get; }
        public string Key { get; }
        public ConfigDescription Description { get; }
        public abstract object BoxedValue { get; set; }
        public abstract Type SettingType { get; }

        /// <summary>
        /// Enums are written by name, other values with the invariant culture, so a file reads the same on
        /// every machine.
        /// </summary>
        internal string GetSerializedValue() =>
            BoxedValue is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : BoxedValue.ToString()!;

        /// <summary>
        /// Throws when the text does not convert.
        /// </summary>
        internal static object Parse(string text, Type type) =>
            type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T _value;

        internal ConfigEntry(ConfigFile configFile, string section, string key, T defaultValue, ConfigDescription? description)
            : base(configFile, section, key, description)
        {
            _value = defaultValue;
        }

        public event EventHandler? SettingChanged;

        public T Value
        {
            get => _value;
            set
            {
                lock (ConfigFile.SyncRoot)
                {
                    if (Equals(_value, value))
                    {
                        return;
                    }
                    _value = value;
                    SettingChanged?.Invoke(this, EventArgs.Empty);
                    if (ConfigFile.SaveOnConfigSet)
                    {
                        ConfigFile.Save();
                    }
                }
            }
        }

        public override object BoxedValue
        {
            get => _value!;
            set => Value = (T)value;
        }

        public override Type SettingType => typeof(T);
    }

    public class ConfigFile
    {
        /// <summary>
        /// Guards the file and the entries, since the config watcher reloads on another thread.
        /// </summary>
        internal readonly object SyncRoot = new();

        private readonly List<ConfigEntryBase> _entries = new();

        /// <summary>
        /// Values in the file that no entry is bound to yet. A later Bind takes its value from here, and Save
        /// writes the rest back so they are not lost.
        /// </summary>
        private Dictionary<(string Section, string Key), string> _unboundValues;

        public ConfigFile(string configPath)
        {
            ConfigFilePath = configPath;
            Directory.CreateDirectory(Path.GetDirectoryName(configPath)!);
            _unboundValues = File.Exists(configPath) ? ReadFile() : new();
        }

        public string ConfigFilePath { get; }
        public bool SaveOnConfigSet { get; set; } = true;

        /// <summary>
        /// Gives the entry already bound under this section and key, else a new one holding the file's value
        /// where the file has one that converts, else the default.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription? configDescription = null)
        {
            lock (SyncRoot)
            {
                if (_entries.Find(bound => bound.Section == section && bound.Key == key) is ConfigEntry<T> existing)
                {
                    return existing;
                }

                T value = defaultValue;
                if (_unboundValues.Remove((section, key), out string? text))
                {
                    try
                    {
                        value = (T)ConfigEntryBase.Parse(text, typeof(T));
                    }
                    catch (Exception)
                    {
                        // As BepInEx does, a value that does not convert leaves the default in place.
                    }
                }
                ConfigEntry<T> entry = new(this, section, key, value, configDescription);
                _entries.Add(entry);
                if (SaveOnConfigSet)
                {
                    Save();
                }
                return entry;
            }
        }

        /// <summary>
        /// Writes every bound entry, grouped by section in bind order, then the values no entry is bound to.
        /// </summary>
        public void Save()
        {
            lock (SyncRoot)
            {
                List<(string Section, string Key, string Description, string Value)> lines = _entries
                    .Select(entry => (entry.Section, entry.Key, entry.Description.Description, entry.GetSerializedValue()))
                    .Concat(_unboundValues.Select(pair => (pair.Key.Section, pair.Key.Key, "", pair.Value)))
                    .ToList();

                StringBuilder text = new();
                foreach (IGrouping<string, (string Section, string Key, string Description, string Value)> section in
                         lines.GroupBy(line => line.Section))
                {
                    text.Append('[').Append(section.Key).AppendLine("]").AppendLine();
                    foreach ((string _, string key, string description, string value) in section)
                    {
                        if (description.Length > 0)
                        {
                            text.Append("## ").AppendLine(description);
                        }
                        text.Append(key).Append(" = ").AppendLine(value).AppendLine();
                    }
                }
                File.WriteAllText(ConfigFilePath, text.ToString());
            }
        }

        /// <summary>
        /// Gives each bound entry the file's value. Every value is converted before any is set, so a file with
        /// one bad value throws and changes nothing.
        /// </summary>
        public void Reload()
        {
            lock (SyncRoot)
            {
                Dictionary<(string Section, string Key), string> values = ReadFile();
                List<(ConfigEntryBase Entry, object Value)> changes = new();
                foreach (ConfigEntryBase entry in _entries)
                {
                    if (values.Remove((entry.Section, entry.Key), out string? text))
                    {
                        changes.Add((entry, ConfigEntryBase.Parse(text, entry.SettingType)));
                    }
                }

                _unboundValues = values;
                foreach ((ConfigEntryBase entry, object value) in changes)
                {
                    entry.BoxedValue = value;
                }
            }
        }

        /// <summary>
        /// Reads "[Section]" lines and "Key = Value" lines; lines starting with # are comments.
        /// </summary>
        private Dictionary<(string Section, string Key), string> ReadFile()
        {
            Dictionary<(string Section, string Key), string> values = new();
            string section = "";
            foreach (string rawLine in File.ReadAllLines(ConfigFilePath))
            {
                string line = rawLine.Trim();
                if (line.StartsWith('[') && line.EndsWith(']'))
                {
                    section = line[1..^1].Trim();
                }
                else if (!line.StartsWith('#') && line.IndexOf('=') is int separator and > 0)
                {
                    values[(section, line[..separator].Trim())] = line[(separator + 1)..].Trim();
                }
            }
            return values;
        }
    }
}

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName);
    }

    /// <summary>
    /// Writes each line to standard output as "[Level:Source] message", as BepInEx's console does.
    /// </summary>
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; }

        public void LogDebug(object data) => Log("Debug", data);
        public void LogInfo(object data) => Log("Info", data);
        public void LogWarning(object data) => Log("Warning", data);
        public void LogError(object data) => Log("Error", data);

        private void Log(string level, object data) => Console.WriteLine($"[{level}:{SourceName}] {data}");
    }
}

// Stand-in for ServerSync, the library that sends a server's config values to the players who join it. No game
// server runs here, so this keeps what it is given and syncs nothing: each player keeps the local values.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        private readonly List<object> _configEntries = new();
        private ConfigEntryBase? _lockingConfigEntry;

        public ConfigSync(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string? DisplayName { get; set; }
        public string? CurrentVersion { get; set; }
        public string? MinimumRequiredVersion { get; set; }

        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig)
        {
            _lockingConfigEntry = lockingConfig;
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            SyncedConfigEntry<T> syncedEntry = new(configEntry);
            _configEntries.Add(syncedEntry);
            return syncedEntry;
        }
    }

    public class SyncedConfigEntry<T>
    {
        public SyncedConfigEntry(ConfigEntry<T> sourceConfig)
        {
            SourceConfig = sourceConfig;
        }

        public ConfigEntry<T> SourceConfig { get; }
        public bool SynchronizedConfig { get; set; } = true;
    }
}

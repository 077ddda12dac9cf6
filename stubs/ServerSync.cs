// Stand-in for ServerSync, the library that sends a server's config values to the players who join it. No game
// server runs here, so this syncs nothing: each player keeps the local values.
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        /// <summary>
        /// The name would tell this plugin's values apart from other plugins' on the wire; with no server, nothing
        /// is sent.
        /// </summary>
        public ConfigSync(string name)
        {
        }

        public string? DisplayName { get; set; }
        public string? CurrentVersion { get; set; }
        public string? MinimumRequiredVersion { get; set; }

        /// <summary>
        /// With no server, there is no one whose lock could keep a player from editing the local values.
        /// </summary>
        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig)
        {
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry) => new();
    }

    public class SyncedConfigEntry<T>
    {
        public bool SynchronizedConfig { get; set; } = true;
    }
}

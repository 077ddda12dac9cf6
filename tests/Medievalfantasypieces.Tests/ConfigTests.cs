/*
 * Checks how the plugin's settings file is written at load and kept in step with edits afterwards.
 * Each test starts with no file and loads the plugin through the shared base class. Most tests
 * then wait out the file watcher's first reload before editing the file on disk, because the
 * watcher takes at most one reload a second and its first reload is of the plugin's own save. A
 * piece's admin-only status is read back through BuildPiece.SpecialProperties, so the tests show
 * how the general toggle and each piece's own toggle combine.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using BepInEx.Configuration;
using PieceManager;
using Xunit;
using Toggle = Medievalfantasypieces.MedievalfantasypiecesPlugin.Toggle;

namespace Medievalfantasypieces.Tests
{
    public class ConfigTests : PluginTest
    {
        [Fact]
        public void Load_WritesGeneralSettingsAndOneAdminOnlyEntryPerPiece()
        {
            Load();

            string text = ConfigText();
            // There are 115 registered pieces, and with the two general settings that gives the
            // 117 synced entries counted below.
            Assert.Equal(115, BuildPiece.registeredPieces.Count);
            Assert.Contains("[1 - General]", text);
            Assert.Contains("Lock Configuration = On", text);
            Assert.Contains("Admin Only (all pieces) = Off", text);
            // Only the text from the admin section onward is searched, so a piece name cannot be
            // matched in the general section.
            string adminOnly = text[text.IndexOf("[2 - Admin Only]")..];
            foreach (BuildPiece piece in BuildPiece.registeredPieces)
            {
                // The leading newline makes each name match a whole key, not the end of a longer
                // one.
                Assert.Contains("\n" + piece.Prefab.name + " = Off", adminOnly);
            }
            Assert.Equal(117, Regex.Matches(text, @"\[Synced with Server\]\n").Count);
        }

        [Fact]
        public void Load_ValuesAlreadyInTheFileWinOverTheDefaults()
        {
            // Written before loading, so binding finds these values already in the file.
            File.WriteAllText(ConfigPath, "[1 - General]\nLock Configuration = Off\n[2 - Admin Only]\nPueza_C_1_1 = On\n");

            Load();

            Assert.Equal(Toggle.Off, Entry("1 - General", "Lock Configuration").Value);
            Assert.True(Registered("Pueza_C_1_1").SpecialProperties.AdminOnly);
            Assert.False(Registered("Pueza_C_1_2").SpecialProperties.AdminOnly);
            // The rewrite at load keeps the file's On rather than putting back the default Off.
            Assert.Contains("Pueza_C_1_1 = On", ConfigText());
        }

        [Fact]
        public void AdminOnly_IsTheGlobalSettingOrThePiecesOwn_AfterEitherChanges()
        {
            Load();
            ConfigEntry<Toggle> all = Entry("1 - General", "Admin Only (all pieces)");
            ConfigEntry<Toggle> own = Entry("2 - Admin Only", "Pueza_C_1_1");
            BuildPiece ownOn = Registered("Pueza_C_1_1");
            BuildPiece ownOff = Registered("Pueza_C_1_2");

            own.Value = Toggle.On;
            Assert.True(ownOn.SpecialProperties.AdminOnly);
            Assert.False(ownOff.SpecialProperties.AdminOnly);

            // The effective value is the global toggle OR the piece's own: with the global toggle
            // On, even the piece whose own toggle is Off is admin-only, and turning the global
            // toggle Off again falls back to each piece's own value.
            all.Value = Toggle.On;
            Assert.True(ownOn.SpecialProperties.AdminOnly);
            Assert.True(ownOff.SpecialProperties.AdminOnly);

            all.Value = Toggle.Off;
            Assert.True(ownOn.SpecialProperties.AdminOnly);
            Assert.False(ownOff.SpecialProperties.AdminOnly);

            own.Value = Toggle.Off;
            Assert.False(ownOn.SpecialProperties.AdminOnly);
        }

        [Fact]
        public void EditOnDisk_IsReloaded()
        {
            Load();
            WaitPastDebounce();

            // Only the file on disk changes here; the wait below needs the watcher to carry the
            // change into both the entry and the piece.
            EditConfig(("Pueza_C_1_1 = Off", "Pueza_C_1_1 = On"));

            WaitFor(() => Registered("Pueza_C_1_1").SpecialProperties.AdminOnly);
            Assert.Equal(Toggle.On, Entry("2 - Admin Only", "Pueza_C_1_1").Value);
        }

        [Fact]
        public void EditOnDisk_ThatDoesNotParseOrRenamesTheFileAway_IsLoggedAndKeepsTheValues()
        {
            Load();
            WaitPastDebounce();

            // One bad value: nothing in the file is taken, not even the good edit beside it.
            EditConfig(("Lock Configuration = On", "Lock Configuration = Maybe"), ("Pueza_C_1_1 = Off", "Pueza_C_1_1 = On"));
            WaitFor(() => Log.Contains("[Error:Medievalfantasypieces] Error reloading configuration:"));
            Assert.Equal(Toggle.On, Entry("1 - General", "Lock Configuration").Value);
            Assert.False(Registered("Pueza_C_1_1").SpecialProperties.AdminOnly);

            // Waits past the one-second debounce after the failed reload, so the rename is acted
            // on.
            Thread.Sleep(1100);
            File.Move(ConfigPath, ConfigPath + ".bak", true);
            WaitFor(() => Log.Contains("[Warning:Medievalfantasypieces] Config file does not exist. Skipping reload."));

            // A missing file does not hold the next reload back: the file put back is read at once.
            File.WriteAllText(ConfigPath + ".bak", File.ReadAllText(ConfigPath + ".bak").Replace("Maybe", "Off"));
            // Counts the reloads before the file comes back, so the wait below needs a new
            // successful one.
            int reloads = Reloads;
            File.Move(ConfigPath + ".bak", ConfigPath);
            WaitFor(() => Reloads > reloads);
            Assert.Equal(Toggle.Off, Entry("1 - General", "Lock Configuration").Value);
            Assert.True(Registered("Pueza_C_1_1").SpecialProperties.AdminOnly);

            // The failed reload left saving on change as it was: a value set in the game is written at once.
            Entry("2 - Admin Only", "Pueza_C_1_2").Value = Toggle.On;
            Assert.Contains("Pueza_C_1_2 = On", File.ReadAllText(ConfigPath));
        }

        [Fact]
        public void Unload_SavesTheValuesInMemoryAndStopsWatching()
        {
            Load();
            WaitPastDebounce();
            // With saving on change off, the value set next lives only in memory until the unload
            // writes it.
            Plugin.Config.SaveOnConfigSet = false;
            ConfigEntry<Toggle> own = Entry("2 - Admin Only", "Pueza_C_1_1");
            own.Value = Toggle.On;

            Unload();

            // Past the debounce of any reload that the save on unload set off, so a live watcher would take
            // the edit.
            Thread.Sleep(1100);
            Assert.Contains("Pueza_C_1_1 = On", File.ReadAllText(ConfigPath));
            int reloads = Reloads;
            EditConfig(("Pueza_C_1_1 = On", "Pueza_C_1_1 = Off"));
            Thread.Sleep(1000);
            // There is no new reload and the entry still holds On, because the watcher stopped at
            // unload.
            Assert.Equal(reloads, Reloads);
            Assert.Equal(Toggle.On, own.Value);
        }
    }
}

/*
 * Checks what joining a world does with the loaded plugin's pieces. The pieces' effects are
 * pointed at the scene's prefabs of the same name, and the pieces are put in the Hammer's menu
 * with localized names, station and costs. Admin-only pieces are held back from players who are
 * not admin, and each piece's crafting settings are bound with its own values as defaults. Join
 * leaves any earlier world first, so a second Join shows what a reconnect does.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Medievalfantasypieces.Example;
using PieceManager;
using UnityEngine;
using Xunit;
using Toggle = Medievalfantasypieces.MedievalfantasypiecesPlugin.Toggle;

namespace Medievalfantasypieces.Tests
{
    public class WorldLoadTests : PluginTest
    {
        [Fact]
        public void WorldLoad_PointsThePiecesEffectsAtTheScenesPrefabsOfTheSameName()
        {
            Load();
            // The bundle's own copies of the game's effects, and one effect the game does not have.
            GameObject bundleSfx = new("sfx_build_hammer_wood");
            GameObject bundleVfx = new("vfx_Place_wood");
            GameObject ownEffect = new("sfx_log_door_creak");
            GameObject prefab = Registered("Big_piece6_5").Prefab;
            // Uses the prefab's Piece if it has one, or else adds one, so that effects can be set
            // on it.
            Piece piece = prefab.GetComponent<Piece>() ?? prefab.AddComponent<Piece>();
            // Four cases in one list: a name the scene has, a name it lacks, a null entry and an
            // entry with no prefab; only the first may be swapped.
            piece.m_placeEffect.m_effectPrefabs = new[] { Effect(bundleSfx), Effect(ownEffect), null, Effect(null) };
            WearNTear wearNTear = prefab.AddComponent<WearNTear>();
            wearNTear.m_destroyedEffect.m_effectPrefabs = new[] { Effect(bundleVfx) };
            // A null effect list must be passed over without failing the swap.
            wearNTear.m_hitEffect.m_effectPrefabs = null;
            Door door = prefab.AddComponent<Door>();
            door.m_closeEffects.m_effectPrefabs = new[] { Effect(bundleSfx) };

            Join();

            GameObject gameSfx = ZNetScene.instance.GetPrefab("sfx_build_hammer_wood")!;
            // The scene's prefab is a different object from the bundle's, so the Same checks below
            // prove that a swap took place.
            Assert.NotSame(bundleSfx, gameSfx);
            Assert.Same(gameSfx, piece.m_placeEffect.m_effectPrefabs[0]!.m_prefab);
            Assert.Same(ownEffect, piece.m_placeEffect.m_effectPrefabs[1]!.m_prefab);
            Assert.Null(piece.m_placeEffect.m_effectPrefabs[2]);
            Assert.Null(piece.m_placeEffect.m_effectPrefabs[3]!.m_prefab);
            Assert.Same(ZNetScene.instance.GetPrefab("vfx_Place_wood"), wearNTear.m_destroyedEffect.m_effectPrefabs[0]!.m_prefab);
            Assert.Same(gameSfx, door.m_closeEffects.m_effectPrefabs[0]!.m_prefab);
            // Three swaps: the first entry of the place effect, the destroyed effect and the close
            // effect; the unknown name and the two empty entries are not counted.
            Assert.Equal("3", LastSwapCount());

            // The game's prefabs live on across worlds: what was swapped once is not counted again.
            Join();
            // The references already point at the scene's prefabs, which are made once per
            // process, so nothing is swapped.
            Assert.Equal("0", LastSwapCount());
        }

        [Fact]
        public void WorldLoad_PutsEveryPieceInTheHammersMenuInTheSelectedLanguage()
        {
            Localization.instance.SetLanguage("French");
            Load();

            Join();

            Assert.Equal(115, Host.HammerPieces().Count);
            Assert.All(Host.HammerPieces(), piece => Assert.Equal("Medieval Fantasy Piece", piece.m_category));
            Piece house = HammerPiece("Pueza_C_1_1");
            Assert.Equal("Maison à colombages (petite)", Localization.instance.Localize(house.m_name));
            Assert.Equal("Une pièce de construction médiévale fantastique.", Localization.instance.Localize(house.m_description));
            Assert.Equal("piece_workbench", house.m_craftingStation!.gameObject.name);
            Assert.Equal(new[] { "Wood 200 False", "FineWood 200 False", "Stone 100 False", "Coal 20 False" }, Costs(house));
            Piece stoneWall = HammerPiece("Big_piece5_1");
            Assert.Equal("piece_stonecutter", stoneWall.m_craftingStation!.gameObject.name);
            Assert.Equal(new[] { "Stone 12 True" }, Costs(stoneWall));
            Assert.Equal(new[] { "RoundLog 16 True", "Wood 4 True" }, Costs(HammerPiece("Big_Barda_1_4")));

            // A language the plugin has no names in shows the English ones.
            Localization.instance.SetLanguage("German");
            Join();
            Assert.Equal("Timber House (Small)", Localization.instance.Localize(house.m_name));
        }

        [Fact]
        public void Reconnect_LeavesAdminOnlyPiecesOutForPlayersWhoAreNoAdmin()
        {
            Load();
            Join();
            Assert.NotNull(HammerPiece("Pueza_C_1_1"));

            Entry("2 - Admin Only", "Pueza_C_1_1").Value = Toggle.On;
            Join();
            // 114 is the 115 pieces less the one made admin-only, since this player is not an
            // admin.
            Assert.Equal(114, Host.HammerPieces().Count);
            Assert.DoesNotContain(Host.HammerPieces(), piece => piece.gameObject.name == "Pueza_C_1_1");

            Join(admin: true);
            Assert.NotNull(HammerPiece("Pueza_C_1_1"));
        }

        [Fact]
        public void WorldLoad_UsesThePiecesCraftingSettings_BoundWithItsOwnValuesAsDefaults()
        {
            Load();
            Join();
            // Waits for the piece's section in the file. Its defaults are the piece's own
            // StoneCutter and Stone:12:True, the same values the menu shows.
            WaitFor(() => File.ReadAllText(ConfigPath).Contains(
                "[Big_piece5_1]\n\n## Crafting station where Big_piece5_1 is available.\nCrafting Station = StoneCutter\n\n" +
                "## Item costs to build Big_piece5_1, as Item:Amount:Recover, comma-separated.\nCrafting Costs = Stone:12:True\n"));

            // Binding a section and key that are already bound returns the existing entry, so the
            // default passed here does not matter; setting Value changes the piece's setting.
            Plugin.Config.Bind("Big_piece5_1", "Crafting Station", CraftingTable.StoneCutter).Value = CraftingTable.Workbench;
            Plugin.Config.Bind("Big_piece5_1", "Crafting Costs", "").Value = "Stone:20:False,Coal:2:True";
            // A fresh join reads the changed station and costs into the menu piece.
            Join();

            Piece stoneWall = HammerPiece("Big_piece5_1");
            Assert.Equal("piece_workbench", stoneWall.m_craftingStation!.gameObject.name);
            Assert.Equal(new[] { "Stone 20 False", "Coal 2 True" }, Costs(stoneWall));
        }

        /// <summary>
        /// Each join logs a swap count; the last match belongs to the most recent join.
        /// </summary>
        private string LastSwapCount() =>
            Regex.Matches(Log, @"\[Info:Medievalfantasypieces\] Efectos cambiados por los vanilla: (\d+)").Last().Groups[1].Value;

        private static EffectList.EffectData Effect(GameObject? prefab) => new() { m_prefab = prefab };

        private static Piece HammerPiece(string prefabName) =>
            Host.HammerPieces().Single(piece => piece.gameObject.name == prefabName);

        /// <summary>
        /// Each requirement becomes item name, amount and recover flag in one string, for
        /// comparison.
        /// </summary>
        private static string[] Costs(Piece piece) =>
            piece.m_resources.Select(requirement =>
                requirement.m_resItem.gameObject.name + " " + requirement.m_amount + " " + requirement.m_recover).ToArray();
    }
}

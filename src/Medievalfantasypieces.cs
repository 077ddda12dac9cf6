/*
 * Registers a set of medieval-themed build pieces for a BepInEx plugin, binds server-synced config
 * entries for them and keeps that config live while the game runs. Awake binds two general
 * toggles, then constructs each BuildPiece from the "estructuras1" or "big" source with names,
 * recipe, category, station and tool. It then binds one admin-only toggle per registered piece and
 * wires SettingChanged handlers that OR it with the global toggle, applies the Harmony patches,
 * starts a FileSystemWatcher on the plugin's .cfg and saves once; SaveOnConfigSet is held off for
 * the whole setup. Watcher events are throttled to one reload per second and go through
 * SaveWithRespectToConfigSet, which reloads and saves. A Harmony postfix on ZNetScene.Awake later
 * walks the same registered pieces and points their effect prefabs at same-named prefabs the scene
 * already knows.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using JetBrains.Annotations;
using ServerSync;
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Medievalfantasypieces
{
    /// <summary>
    /// BepInEx plugin entry class, registered under the GUID, name and version constants; BepInEx
    /// creates it and calls Awake once, and OnDestroy when the object is torn down.
    /// </summary>
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class MedievalfantasypiecesPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Shared by the logger source, the ConfigSync display name and, through the GUID, the
        /// config file name.
        /// </summary>
        internal const string ModName = "Medievalfantasypieces";
        /// <summary>
        /// Used as both CurrentVersion and MinimumRequiredVersion of the ConfigSync below, so the
        /// minimum required version always equals this one.
        /// </summary>
        internal const string ModVersion = "0.0.1";
        internal const string Author = "ValriLio";
        /// <summary>
        /// The GUID names the BepInPlugin, the Harmony instance, the ConfigSync instance and the
        /// .cfg file, so changing it changes all four at once.
        /// </summary>
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// BepInEx names a plugin's Config file after its GUID, so this is the same file that
        /// BaseUnityPlugin.Config reads and writes, and the one the watcher filters on.
        /// </summary>
        private static string ConfigFileName = ModGUID + ".cfg";
        /// <summary>
        /// Full path that ReadConfigValues checks with File.Exists before any reload; built from
        /// ConfigPath with the platform's directory separator.
        /// </summary>
        private static string ConfigFileFullPath = BepInEx.Paths.ConfigPath + Path.DirectorySeparatorChar + ConfigFileName;
        internal static string ConnectionError = "";

        /// <summary>
        /// Static, so both the plugin instance and the Harmony patch class log through this one
        /// source.
        /// </summary>
        public static readonly ManualLogSource MedievalfantasypiecesLogger =
            BepInEx.Logging.Logger.CreateLogSource(ModName);

        /// <summary>
        /// Static ServerSync object for this plugin; every entry bound through config is registered
        /// with it, and the lock toggle is added as its locking entry in Awake.
        /// </summary>
        private static readonly ConfigSync ConfigSync = new ConfigSync(ModGUID)
            { DisplayName = ModName, CurrentVersion = ModVersion, MinimumRequiredVersion = ModVersion };

        /// <summary>
        /// Null until SetupWatcher runs in Awake; OnDestroy disposes it through a null-conditional
        /// call, so a teardown before setup does not throw.
        /// </summary>
        private FileSystemWatcher? _watcher;
        /// <summary>
        /// UTC time of the last reload attempt that got past the file-exists check; its default
        /// value has zero ticks, so the very first watcher event is never throttled.
        /// </summary>
        private DateTime _lastConfigReloadTime;
        /// <summary>
        /// DateTime ticks are 100 ns each, so one second is 10,000,000 ticks. This is the minimum gap
        /// between two reloads triggered by the watcher.
        /// </summary>
        private const long RELOAD_DELAY = TimeSpan.TicksPerSecond;

        /// <summary>
        /// Two-state switch used for every toggle in this file; Off is 0, so default(Toggle) is
        /// Off.
        /// </summary>
        public enum Toggle
        {
            On = 1,
            Off = 0
        }

        /// <summary>
        /// Assigned at the start of Awake before anything reads it; the null-forgiving initializer
        /// only silences nullable warnings until then.
        /// </summary>
        private static ConfigEntry<Toggle> _serverConfigLocked = null!;
        /// <summary>
        /// Read by the per-piece loop in Awake and by one SettingChanged handler per piece, so it
        /// has to be bound before that loop runs.
        /// </summary>
        private static ConfigEntry<Toggle> _adminOnlyAll = null!;

        /// <summary>
        /// Order matters here: auto-save off, general toggles bound, pieces constructed, per-piece
        /// toggles bound from the registered pieces, patches applied, watcher started, one save,
        /// then auto-save restored.
        /// </summary>
        public void Awake()
        {
            // Remember the current auto-save flag and switch it off so each Bind and each value
            // set during setup does not rewrite the file; the single Config.Save at the end of
            // Awake writes everything at once.
            bool saveOnConfigSet = Config.SaveOnConfigSet;
            Config.SaveOnConfigSet = false;

            // Called first, before any config entry or piece is created.
            LocalizationManager.Localizer.Load();

            // Bound before the admin toggles because it is handed to ConfigSync as the locking
            // entry on the next line; default On.
            _serverConfigLocked = config("1 - General", "Lock Configuration", Toggle.On,
                "If on, the configuration is locked and can be changed by server admins only.");
            // Makes this toggle ConfigSync's locking entry, which governs whether synced entries
            // may be changed by clients that are not server admins.
            ConfigSync.AddLockingConfigEntry(_serverConfigLocked);

            // Global override for every piece: the per-piece loop combines its value with each
            // piece's own toggle, so any piece is admin-only whenever this is On.
            _adminOnlyAll = config("1 - General", "Admin Only (all pieces)", Toggle.Off,
                "If on, ALL pieces of this mod can only be built by server admins. If off, each piece uses its own setting in '2 - Admin Only'. Applies when players (re)connect.");

            // Set before the first BuildPiece is constructed, so it is in place for every piece
            // created below.
            PieceManager.BuildPiece.ConfigurationEnabled = true;

            // First piece of the estructuras1 source; PieceManager's constructor takes the bundle
            // file name, the prefab name and the folder, and every piece up to the galleon shares
            // this bundle, folder and recipe. The local variable only keeps the handle for the
            // setup calls that follow.
            PieceManager.BuildPiece Pueza_C_1_1 = new("estructuras1", "Pueza_C_1_1", "assets");
            // Each Name call sets the display text for one language; this piece, like all others
            // here, gets English, French and Spanish names.
            Pueza_C_1_1.Name.English("Timber House (Small)");
            Pueza_C_1_1.Name.French("Maison à colombages (petite)");
            Pueza_C_1_1.Name.Spanish("Casa de entramado (pequeña)");
            // Every piece in this file gets this same description in all three languages; only the
            // names tell pieces apart.
            Pueza_C_1_1.Description.English("A medieval fantasy building piece.");
            Pueza_C_1_1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_C_1_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            // Recipe shared by every estructuras1 piece: 200 Wood, 200 FineWood, 100 Stone and 20
            // Coal, 520 items in all, added without the third argument that the big pieces pass.
            Pueza_C_1_1.RequiredItems.Add("Wood", 200);
            Pueza_C_1_1.RequiredItems.Add("FineWood", 200);
            Pueza_C_1_1.RequiredItems.Add("Stone", 100);
            Pueza_C_1_1.RequiredItems.Add("Coal", 20);
            // All pieces set this one category string, so they share a single build category.
            Pueza_C_1_1.Category.Set("Medieval Fantasy Piece");
            // Workbench here; across the whole file only the three stone walls use the StoneCutter
            // instead.
            Pueza_C_1_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            // Every piece in this file adds the Hammer as its tool.
            Pueza_C_1_1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_C_1_1.SpecialProperties.NoConfig = false;
            // This false is not the final value: after the last piece is constructed, the loop
            // reassigns AdminOnly for each piece in BuildPiece.registeredPieces from its two
            // config toggles.
            Pueza_C_1_1.SpecialProperties.AdminOnly = false;

            // Large timber house; the recipe is identical to the small one, so building both costs
            // 400 Wood, 400 FineWood, 200 Stone and 40 Coal.
            PieceManager.BuildPiece Pueza_C_1_2 = new("estructuras1", "Pueza_C_1_2", "assets");
            Pueza_C_1_2.Name.English("Timber House (Large)");
            Pueza_C_1_2.Name.French("Maison à colombages (grande)");
            Pueza_C_1_2.Name.Spanish("Casa de entramado (grande)");
            Pueza_C_1_2.Description.English("A medieval fantasy building piece.");
            Pueza_C_1_2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_C_1_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_C_1_2.RequiredItems.Add("Wood", 200);
            Pueza_C_1_2.RequiredItems.Add("FineWood", 200);
            Pueza_C_1_2.RequiredItems.Add("Stone", 100);
            Pueza_C_1_2.RequiredItems.Add("Coal", 20);
            Pueza_C_1_2.Category.Set("Medieval Fantasy Piece");
            Pueza_C_1_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_C_1_2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_C_1_2.SpecialProperties.NoConfig = false;
            // Same placeholder as on every piece; the admin-only loop decides the value that
            // actually applies.
            Pueza_C_1_2.SpecialProperties.AdminOnly = false;

            // Plaster houses repeat the timber-house pattern under their own prefab names; cost
            // does not change between small and large sizes.
            PieceManager.BuildPiece Pueza_C_2_1 = new("estructuras1", "Pueza_C_2_1", "assets");
            Pueza_C_2_1.Name.English("Plaster House (Small)");
            Pueza_C_2_1.Name.French("Maison crépie (petite)");
            Pueza_C_2_1.Name.Spanish("Casa encalada (pequeña)");
            Pueza_C_2_1.Description.English("A medieval fantasy building piece.");
            Pueza_C_2_1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_C_2_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_C_2_1.RequiredItems.Add("Wood", 200);
            Pueza_C_2_1.RequiredItems.Add("FineWood", 200);
            Pueza_C_2_1.RequiredItems.Add("Stone", 100);
            Pueza_C_2_1.RequiredItems.Add("Coal", 20);
            Pueza_C_2_1.Category.Set("Medieval Fantasy Piece");
            Pueza_C_2_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_C_2_1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_C_2_1.SpecialProperties.NoConfig = false;
            Pueza_C_2_1.SpecialProperties.AdminOnly = false;

            // Large plaster house; its names differ from the small one only by the size word, and
            // its recipe is the same 520 items.
            PieceManager.BuildPiece Pueza_C_2_2 = new("estructuras1", "Pueza_C_2_2", "assets");
            Pueza_C_2_2.Name.English("Plaster House (Large)");
            Pueza_C_2_2.Name.French("Maison crépie (grande)");
            Pueza_C_2_2.Name.Spanish("Casa encalada (grande)");
            Pueza_C_2_2.Description.English("A medieval fantasy building piece.");
            Pueza_C_2_2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_C_2_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_C_2_2.RequiredItems.Add("Wood", 200);
            Pueza_C_2_2.RequiredItems.Add("FineWood", 200);
            Pueza_C_2_2.RequiredItems.Add("Stone", 100);
            Pueza_C_2_2.RequiredItems.Add("Coal", 20);
            Pueza_C_2_2.Category.Set("Medieval Fantasy Piece");
            Pueza_C_2_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_C_2_2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_C_2_2.SpecialProperties.NoConfig = false;
            Pueza_C_2_2.SpecialProperties.AdminOnly = false;

            // Facade variants of the four houses start here, from the same estructuras1 bundle and
            // folder with the same flat recipe.
            PieceManager.BuildPiece Pueza_CF_1_1 = new("estructuras1", "Pueza_CF_1_1", "assets");
            Pueza_CF_1_1.Name.English("Timber House Facade (Small)");
            Pueza_CF_1_1.Name.French("Façade de maison à colombages (petite)");
            Pueza_CF_1_1.Name.Spanish("Fachada de casa de entramado (pequeña)");
            Pueza_CF_1_1.Description.English("A medieval fantasy building piece.");
            Pueza_CF_1_1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_CF_1_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_CF_1_1.RequiredItems.Add("Wood", 200);
            Pueza_CF_1_1.RequiredItems.Add("FineWood", 200);
            Pueza_CF_1_1.RequiredItems.Add("Stone", 100);
            Pueza_CF_1_1.RequiredItems.Add("Coal", 20);
            Pueza_CF_1_1.Category.Set("Medieval Fantasy Piece");
            Pueza_CF_1_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_CF_1_1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_CF_1_1.SpecialProperties.NoConfig = false;
            Pueza_CF_1_1.SpecialProperties.AdminOnly = false;

            // Large timber facade; the admin-only loop keys its entry on the loaded prefab's name,
            // not on this local variable's name.
            PieceManager.BuildPiece Pueza_CF_1_2 = new("estructuras1", "Pueza_CF_1_2", "assets");
            Pueza_CF_1_2.Name.English("Timber House Facade (Large)");
            Pueza_CF_1_2.Name.French("Façade de maison à colombages (grande)");
            Pueza_CF_1_2.Name.Spanish("Fachada de casa de entramado (grande)");
            Pueza_CF_1_2.Description.English("A medieval fantasy building piece.");
            Pueza_CF_1_2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_CF_1_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_CF_1_2.RequiredItems.Add("Wood", 200);
            Pueza_CF_1_2.RequiredItems.Add("FineWood", 200);
            Pueza_CF_1_2.RequiredItems.Add("Stone", 100);
            Pueza_CF_1_2.RequiredItems.Add("Coal", 20);
            Pueza_CF_1_2.Category.Set("Medieval Fantasy Piece");
            Pueza_CF_1_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_CF_1_2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_CF_1_2.SpecialProperties.NoConfig = false;
            Pueza_CF_1_2.SpecialProperties.AdminOnly = false;

            // Small plaster facade; recipes from this bundle do not scale with size, unlike the
            // RoundLog counts of the big pieces further down.
            PieceManager.BuildPiece Pueza_CF_2_1 = new("estructuras1", "Pueza_CF_2_1", "assets");
            Pueza_CF_2_1.Name.English("Plaster House Facade (Small)");
            Pueza_CF_2_1.Name.French("Façade de maison crépie (petite)");
            Pueza_CF_2_1.Name.Spanish("Fachada de casa encalada (pequeña)");
            Pueza_CF_2_1.Description.English("A medieval fantasy building piece.");
            Pueza_CF_2_1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_CF_2_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_CF_2_1.RequiredItems.Add("Wood", 200);
            Pueza_CF_2_1.RequiredItems.Add("FineWood", 200);
            Pueza_CF_2_1.RequiredItems.Add("Stone", 100);
            Pueza_CF_2_1.RequiredItems.Add("Coal", 20);
            Pueza_CF_2_1.Category.Set("Medieval Fantasy Piece");
            Pueza_CF_2_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_CF_2_1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_CF_2_1.SpecialProperties.NoConfig = false;
            Pueza_CF_2_1.SpecialProperties.AdminOnly = false;

            // Last of the four facades; the four together need 800 Wood, 800 FineWood, 400 Stone
            // and 80 Coal.
            PieceManager.BuildPiece Pueza_CF_2_2 = new("estructuras1", "Pueza_CF_2_2", "assets");
            Pueza_CF_2_2.Name.English("Plaster House Facade (Large)");
            Pueza_CF_2_2.Name.French("Façade de maison crépie (grande)");
            Pueza_CF_2_2.Name.Spanish("Fachada de casa encalada (grande)");
            Pueza_CF_2_2.Description.English("A medieval fantasy building piece.");
            Pueza_CF_2_2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_CF_2_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_CF_2_2.RequiredItems.Add("Wood", 200);
            Pueza_CF_2_2.RequiredItems.Add("FineWood", 200);
            Pueza_CF_2_2.RequiredItems.Add("Stone", 100);
            Pueza_CF_2_2.RequiredItems.Add("Coal", 20);
            Pueza_CF_2_2.Category.Set("Medieval Fantasy Piece");
            Pueza_CF_2_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_CF_2_2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_CF_2_2.SpecialProperties.NoConfig = false;
            Pueza_CF_2_2.SpecialProperties.AdminOnly = false;

            // Window, chimney, dormer and gable detail pieces follow, each still at the full
            // estructuras1 cost of 200 Wood, 200 FineWood, 100 Stone and 20 Coal.
            PieceManager.BuildPiece Pueza_F_0_1 = new("estructuras1", "Pueza_F_0_1", "assets");
            Pueza_F_0_1.Name.English("House Window (Dark)");
            Pueza_F_0_1.Name.French("Fenêtre de maison (sombre)");
            Pueza_F_0_1.Name.Spanish("Ventana de casa (oscura)");
            Pueza_F_0_1.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_1.RequiredItems.Add("Wood", 200);
            Pueza_F_0_1.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_1.RequiredItems.Add("Stone", 100);
            Pueza_F_0_1.RequiredItems.Add("Coal", 20);
            Pueza_F_0_1.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_1.SpecialProperties.NoConfig = false;
            Pueza_F_0_1.SpecialProperties.AdminOnly = false;

            // Lit window variant; as a separate prefab it gets its own toggle in the "2 - Admin
            // Only" group, independent of the dark window.
            PieceManager.BuildPiece Pueza_F_0_2 = new("estructuras1", "Pueza_F_0_2", "assets");
            Pueza_F_0_2.Name.English("House Window (Lit)");
            Pueza_F_0_2.Name.French("Fenêtre de maison (éclairée)");
            Pueza_F_0_2.Name.Spanish("Ventana de casa (iluminada)");
            Pueza_F_0_2.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_2.RequiredItems.Add("Wood", 200);
            Pueza_F_0_2.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_2.RequiredItems.Add("Stone", 100);
            Pueza_F_0_2.RequiredItems.Add("Coal", 20);
            Pueza_F_0_2.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_2.SpecialProperties.NoConfig = false;
            Pueza_F_0_2.SpecialProperties.AdminOnly = false;

            // Chimney, with the same Workbench station and Hammer tool as every piece from this
            // bundle.
            PieceManager.BuildPiece Pueza_F_0_3 = new("estructuras1", "Pueza_F_0_3", "assets");
            Pueza_F_0_3.Name.English("Chimney");
            Pueza_F_0_3.Name.French("Cheminée");
            Pueza_F_0_3.Name.Spanish("Chimenea");
            Pueza_F_0_3.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_3.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_3.RequiredItems.Add("Wood", 200);
            Pueza_F_0_3.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_3.RequiredItems.Add("Stone", 100);
            Pueza_F_0_3.RequiredItems.Add("Coal", 20);
            Pueza_F_0_3.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_3.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_3.SpecialProperties.NoConfig = false;
            Pueza_F_0_3.SpecialProperties.AdminOnly = false;

            // Timber dormer with window; its admin-only entry name will come from
            // piece.Prefab.name when the loop runs.
            PieceManager.BuildPiece Pueza_F_0_4 = new("estructuras1", "Pueza_F_0_4", "assets");
            Pueza_F_0_4.Name.English("Timber Dormer with Window");
            Pueza_F_0_4.Name.French("Lucarne à colombages avec fenêtre");
            Pueza_F_0_4.Name.Spanish("Buhardilla de entramado con ventana");
            Pueza_F_0_4.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_4.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_4.RequiredItems.Add("Wood", 200);
            Pueza_F_0_4.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_4.RequiredItems.Add("Stone", 100);
            Pueza_F_0_4.RequiredItems.Add("Coal", 20);
            Pueza_F_0_4.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_4.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_4.SpecialProperties.NoConfig = false;
            Pueza_F_0_4.SpecialProperties.AdminOnly = false;

            // Timber gable, same recipe; each estructuras1 piece charges 20 Coal, so the four
            // dormers and gables together take 80.
            PieceManager.BuildPiece Pueza_F_0_5 = new("estructuras1", "Pueza_F_0_5", "assets");
            Pueza_F_0_5.Name.English("Timber Gable");
            Pueza_F_0_5.Name.French("Pignon à colombages");
            Pueza_F_0_5.Name.Spanish("Frontón de entramado");
            Pueza_F_0_5.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_5.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_5.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_5.RequiredItems.Add("Wood", 200);
            Pueza_F_0_5.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_5.RequiredItems.Add("Stone", 100);
            Pueza_F_0_5.RequiredItems.Add("Coal", 20);
            Pueza_F_0_5.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_5.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_5.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_5.SpecialProperties.NoConfig = false;
            Pueza_F_0_5.SpecialProperties.AdminOnly = false;

            // Plaster dormer, the plaster counterpart of the timber dormer as a separate prefab
            // with the same recipe.
            PieceManager.BuildPiece Pueza_F_0_6 = new("estructuras1", "Pueza_F_0_6", "assets");
            Pueza_F_0_6.Name.English("Plaster Dormer with Window");
            Pueza_F_0_6.Name.French("Lucarne crépie avec fenêtre");
            Pueza_F_0_6.Name.Spanish("Buhardilla encalada con ventana");
            Pueza_F_0_6.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_6.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_6.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_6.RequiredItems.Add("Wood", 200);
            Pueza_F_0_6.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_6.RequiredItems.Add("Stone", 100);
            Pueza_F_0_6.RequiredItems.Add("Coal", 20);
            Pueza_F_0_6.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_6.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_6.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_6.SpecialProperties.NoConfig = false;
            Pueza_F_0_6.SpecialProperties.AdminOnly = false;

            // Plaster gable closes the house detail set; recipe unchanged from the other
            // estructuras1 pieces.
            PieceManager.BuildPiece Pueza_F_0_7 = new("estructuras1", "Pueza_F_0_7", "assets");
            Pueza_F_0_7.Name.English("Plaster Gable");
            Pueza_F_0_7.Name.French("Pignon crépi");
            Pueza_F_0_7.Name.Spanish("Frontón encalado");
            Pueza_F_0_7.Description.English("A medieval fantasy building piece.");
            Pueza_F_0_7.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_F_0_7.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_F_0_7.RequiredItems.Add("Wood", 200);
            Pueza_F_0_7.RequiredItems.Add("FineWood", 200);
            Pueza_F_0_7.RequiredItems.Add("Stone", 100);
            Pueza_F_0_7.RequiredItems.Add("Coal", 20);
            Pueza_F_0_7.Category.Set("Medieval Fantasy Piece");
            Pueza_F_0_7.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_F_0_7.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_F_0_7.SpecialProperties.NoConfig = false;
            Pueza_F_0_7.SpecialProperties.AdminOnly = false;

            // Castle pieces use the same bundle, folder and cost; the arched wall section and the
            // later arrow-slit section are separate prefabs.
            PieceManager.BuildPiece N_PIEZA_5_20 = new("estructuras1", "N_PIEZA_5_20", "assets");
            N_PIEZA_5_20.Name.English("Castle Wall Section (Arched)");
            N_PIEZA_5_20.Name.French("Section de mur de château (arquée)");
            N_PIEZA_5_20.Name.Spanish("Sección de muro de castillo (arco)");
            N_PIEZA_5_20.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_20.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_20.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_20.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_20.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_20.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_20.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_20.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_20.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_20.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_20.SpecialProperties.NoConfig = false;
            N_PIEZA_5_20.SpecialProperties.AdminOnly = false;

            // Rampart with windows; like every estructuras1 piece it costs 100 Stone alongside the
            // Wood, FineWood and Coal.
            PieceManager.BuildPiece N_PIEZA_5_21 = new("estructuras1", "N_PIEZA_5_21", "assets");
            N_PIEZA_5_21.Name.English("Castle Rampart with Windows");
            N_PIEZA_5_21.Name.French("Rempart de château avec fenêtres");
            N_PIEZA_5_21.Name.Spanish("Muralla de castillo con ventanas");
            N_PIEZA_5_21.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_21.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_21.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_21.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_21.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_21.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_21.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_21.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_21.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_21.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_21.SpecialProperties.NoConfig = false;
            N_PIEZA_5_21.SpecialProperties.AdminOnly = false;

            // Plain rampart; its recipe does not differ from the windowed rampart.
            PieceManager.BuildPiece N_PIEZA_5_22 = new("estructuras1", "N_PIEZA_5_22", "assets");
            N_PIEZA_5_22.Name.English("Castle Rampart");
            N_PIEZA_5_22.Name.French("Rempart de château");
            N_PIEZA_5_22.Name.Spanish("Muralla de castillo");
            N_PIEZA_5_22.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_22.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_22.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_22.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_22.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_22.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_22.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_22.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_22.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_22.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_22.SpecialProperties.NoConfig = false;
            N_PIEZA_5_22.SpecialProperties.AdminOnly = false;

            // Castle tower A; the A and B towers differ only in display names and prefab names
            // here, not in cost or station.
            PieceManager.BuildPiece N_PIEZA_5_23 = new("estructuras1", "N_PIEZA_5_23", "assets");
            N_PIEZA_5_23.Name.English("Castle Tower A");
            N_PIEZA_5_23.Name.French("Tour de château A");
            N_PIEZA_5_23.Name.Spanish("Torre de castillo A");
            N_PIEZA_5_23.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_23.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_23.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_23.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_23.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_23.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_23.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_23.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_23.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_23.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_23.SpecialProperties.NoConfig = false;
            N_PIEZA_5_23.SpecialProperties.AdminOnly = false;

            // Castle tower B, same recipe and station as tower A.
            PieceManager.BuildPiece N_PIEZA_5_24 = new("estructuras1", "N_PIEZA_5_24", "assets");
            N_PIEZA_5_24.Name.English("Castle Tower B");
            N_PIEZA_5_24.Name.French("Tour de château B");
            N_PIEZA_5_24.Name.Spanish("Torre de castillo B");
            N_PIEZA_5_24.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_24.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_24.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_24.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_24.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_24.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_24.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_24.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_24.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_24.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_24.SpecialProperties.NoConfig = false;
            N_PIEZA_5_24.SpecialProperties.AdminOnly = false;

            // Arrow-slit wall section; like the arched section it takes 200 Wood, 200 FineWood,
            // 100 Stone and 20 Coal.
            PieceManager.BuildPiece N_PIEZA_5_25 = new("estructuras1", "N_PIEZA_5_25", "assets");
            N_PIEZA_5_25.Name.English("Castle Wall Section (Arrow Slit)");
            N_PIEZA_5_25.Name.French("Section de mur de château (meurtrière)");
            N_PIEZA_5_25.Name.Spanish("Sección de muro de castillo (aspillera)");
            N_PIEZA_5_25.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_25.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_25.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_25.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_25.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_25.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_25.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_25.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_25.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_25.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_25.SpecialProperties.NoConfig = false;
            N_PIEZA_5_25.SpecialProperties.AdminOnly = false;

            // Rampart roof; cost identical to the other castle pieces from this bundle.
            PieceManager.BuildPiece N_PIEZA_5_26 = new("estructuras1", "N_PIEZA_5_26", "assets");
            N_PIEZA_5_26.Name.English("Castle Rampart Roof");
            N_PIEZA_5_26.Name.French("Toit de rempart de château");
            N_PIEZA_5_26.Name.Spanish("Techo de muralla de castillo");
            N_PIEZA_5_26.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_26.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_26.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_26.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_26.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_26.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_26.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_26.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_26.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_26.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_26.SpecialProperties.NoConfig = false;
            N_PIEZA_5_26.SpecialProperties.AdminOnly = false;

            // Chains come in a 4m length, a 10m length and a hanging 10m form; length does not
            // change cost, and each takes the same 520 items.
            PieceManager.BuildPiece Pueza_Cadena1 = new("estructuras1", "Pueza_Cadena1", "assets");
            Pueza_Cadena1.Name.English("Chain 4m");
            Pueza_Cadena1.Name.French("Chaîne 4 m");
            Pueza_Cadena1.Name.Spanish("Cadena 4 m");
            Pueza_Cadena1.Description.English("A medieval fantasy building piece.");
            Pueza_Cadena1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Cadena1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Cadena1.RequiredItems.Add("Wood", 200);
            Pueza_Cadena1.RequiredItems.Add("FineWood", 200);
            Pueza_Cadena1.RequiredItems.Add("Stone", 100);
            Pueza_Cadena1.RequiredItems.Add("Coal", 20);
            Pueza_Cadena1.Category.Set("Medieval Fantasy Piece");
            Pueza_Cadena1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Cadena1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Cadena1.SpecialProperties.NoConfig = false;
            Pueza_Cadena1.SpecialProperties.AdminOnly = false;

            // 10m chain, same recipe as the 4m one.
            PieceManager.BuildPiece Pueza_Cadena2 = new("estructuras1", "Pueza_Cadena2", "assets");
            Pueza_Cadena2.Name.English("Chain 10m");
            Pueza_Cadena2.Name.French("Chaîne 10 m");
            Pueza_Cadena2.Name.Spanish("Cadena 10 m");
            Pueza_Cadena2.Description.English("A medieval fantasy building piece.");
            Pueza_Cadena2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Cadena2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Cadena2.RequiredItems.Add("Wood", 200);
            Pueza_Cadena2.RequiredItems.Add("FineWood", 200);
            Pueza_Cadena2.RequiredItems.Add("Stone", 100);
            Pueza_Cadena2.RequiredItems.Add("Coal", 20);
            Pueza_Cadena2.Category.Set("Medieval Fantasy Piece");
            Pueza_Cadena2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Cadena2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Cadena2.SpecialProperties.NoConfig = false;
            Pueza_Cadena2.SpecialProperties.AdminOnly = false;

            // Hanging chain, a separate prefab from the straight 10m chain, with its own
            // admin-only toggle.
            PieceManager.BuildPiece Pueza_Cadena3 = new("estructuras1", "Pueza_Cadena3", "assets");
            Pueza_Cadena3.Name.English("Hanging Chain 10m");
            Pueza_Cadena3.Name.French("Chaîne pendante 10 m");
            Pueza_Cadena3.Name.Spanish("Cadena colgante 10 m");
            Pueza_Cadena3.Description.English("A medieval fantasy building piece.");
            Pueza_Cadena3.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Cadena3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Cadena3.RequiredItems.Add("Wood", 200);
            Pueza_Cadena3.RequiredItems.Add("FineWood", 200);
            Pueza_Cadena3.RequiredItems.Add("Stone", 100);
            Pueza_Cadena3.RequiredItems.Add("Coal", 20);
            Pueza_Cadena3.Category.Set("Medieval Fantasy Piece");
            Pueza_Cadena3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Cadena3.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Cadena3.SpecialProperties.NoConfig = false;
            Pueza_Cadena3.SpecialProperties.AdminOnly = false;

            // Ropes repeat the chain set with three prefabs of their own.
            PieceManager.BuildPiece Pueza_Cuerda1 = new("estructuras1", "Pueza_Cuerda1", "assets");
            Pueza_Cuerda1.Name.English("Rope 4m");
            Pueza_Cuerda1.Name.French("Corde 4 m");
            Pueza_Cuerda1.Name.Spanish("Cuerda 4 m");
            Pueza_Cuerda1.Description.English("A medieval fantasy building piece.");
            Pueza_Cuerda1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Cuerda1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Cuerda1.RequiredItems.Add("Wood", 200);
            Pueza_Cuerda1.RequiredItems.Add("FineWood", 200);
            Pueza_Cuerda1.RequiredItems.Add("Stone", 100);
            Pueza_Cuerda1.RequiredItems.Add("Coal", 20);
            Pueza_Cuerda1.Category.Set("Medieval Fantasy Piece");
            Pueza_Cuerda1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Cuerda1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Cuerda1.SpecialProperties.NoConfig = false;
            Pueza_Cuerda1.SpecialProperties.AdminOnly = false;

            // 10m rope; only the display names mark its length.
            PieceManager.BuildPiece Pueza_Cuerda2 = new("estructuras1", "Pueza_Cuerda2", "assets");
            Pueza_Cuerda2.Name.English("Rope 10m");
            Pueza_Cuerda2.Name.French("Corde 10 m");
            Pueza_Cuerda2.Name.Spanish("Cuerda 10 m");
            Pueza_Cuerda2.Description.English("A medieval fantasy building piece.");
            Pueza_Cuerda2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Cuerda2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Cuerda2.RequiredItems.Add("Wood", 200);
            Pueza_Cuerda2.RequiredItems.Add("FineWood", 200);
            Pueza_Cuerda2.RequiredItems.Add("Stone", 100);
            Pueza_Cuerda2.RequiredItems.Add("Coal", 20);
            Pueza_Cuerda2.Category.Set("Medieval Fantasy Piece");
            Pueza_Cuerda2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Cuerda2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Cuerda2.SpecialProperties.NoConfig = false;
            Pueza_Cuerda2.SpecialProperties.AdminOnly = false;

            // Hanging rope, third and last of the rope variants.
            PieceManager.BuildPiece Pueza_Cuerda3 = new("estructuras1", "Pueza_Cuerda3", "assets");
            Pueza_Cuerda3.Name.English("Hanging Rope 10m");
            Pueza_Cuerda3.Name.French("Corde pendante 10 m");
            Pueza_Cuerda3.Name.Spanish("Cuerda colgante 10 m");
            Pueza_Cuerda3.Description.English("A medieval fantasy building piece.");
            Pueza_Cuerda3.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Cuerda3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Cuerda3.RequiredItems.Add("Wood", 200);
            Pueza_Cuerda3.RequiredItems.Add("FineWood", 200);
            Pueza_Cuerda3.RequiredItems.Add("Stone", 100);
            Pueza_Cuerda3.RequiredItems.Add("Coal", 20);
            Pueza_Cuerda3.Category.Set("Medieval Fantasy Piece");
            Pueza_Cuerda3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Cuerda3.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Cuerda3.SpecialProperties.NoConfig = false;
            Pueza_Cuerda3.SpecialProperties.AdminOnly = false;

            // Three harbor piers numbered 1 to 3, each its own prefab.
            PieceManager.BuildPiece Pueza_Puerto1 = new("estructuras1", "Pueza_Puerto1", "assets");
            Pueza_Puerto1.Name.English("Harbor Pier 1");
            Pueza_Puerto1.Name.French("Jetée du port 1");
            Pueza_Puerto1.Name.Spanish("Muelle del puerto 1");
            Pueza_Puerto1.Description.English("A medieval fantasy building piece.");
            Pueza_Puerto1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Puerto1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Puerto1.RequiredItems.Add("Wood", 200);
            Pueza_Puerto1.RequiredItems.Add("FineWood", 200);
            Pueza_Puerto1.RequiredItems.Add("Stone", 100);
            Pueza_Puerto1.RequiredItems.Add("Coal", 20);
            Pueza_Puerto1.Category.Set("Medieval Fantasy Piece");
            Pueza_Puerto1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Puerto1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Puerto1.SpecialProperties.NoConfig = false;
            Pueza_Puerto1.SpecialProperties.AdminOnly = false;

            // Pier 2, same bundle, folder and recipe as pier 1.
            PieceManager.BuildPiece Pueza_Puerto2 = new("estructuras1", "Pueza_Puerto2", "assets");
            Pueza_Puerto2.Name.English("Harbor Pier 2");
            Pueza_Puerto2.Name.French("Jetée du port 2");
            Pueza_Puerto2.Name.Spanish("Muelle del puerto 2");
            Pueza_Puerto2.Description.English("A medieval fantasy building piece.");
            Pueza_Puerto2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Puerto2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Puerto2.RequiredItems.Add("Wood", 200);
            Pueza_Puerto2.RequiredItems.Add("FineWood", 200);
            Pueza_Puerto2.RequiredItems.Add("Stone", 100);
            Pueza_Puerto2.RequiredItems.Add("Coal", 20);
            Pueza_Puerto2.Category.Set("Medieval Fantasy Piece");
            Pueza_Puerto2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Puerto2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Puerto2.SpecialProperties.NoConfig = false;
            Pueza_Puerto2.SpecialProperties.AdminOnly = false;

            // Pier 3; the three piers together cost 600 Wood, 600 FineWood, 300 Stone and 60 Coal.
            PieceManager.BuildPiece Pueza_Puerto3 = new("estructuras1", "Pueza_Puerto3", "assets");
            Pueza_Puerto3.Name.English("Harbor Pier 3");
            Pueza_Puerto3.Name.French("Jetée du port 3");
            Pueza_Puerto3.Name.Spanish("Muelle del puerto 3");
            Pueza_Puerto3.Description.English("A medieval fantasy building piece.");
            Pueza_Puerto3.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Puerto3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Puerto3.RequiredItems.Add("Wood", 200);
            Pueza_Puerto3.RequiredItems.Add("FineWood", 200);
            Pueza_Puerto3.RequiredItems.Add("Stone", 100);
            Pueza_Puerto3.RequiredItems.Add("Coal", 20);
            Pueza_Puerto3.Category.Set("Medieval Fantasy Piece");
            Pueza_Puerto3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Puerto3.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Puerto3.SpecialProperties.NoConfig = false;
            Pueza_Puerto3.SpecialProperties.AdminOnly = false;

            // Covered wagon, the first of two wagon prefabs.
            PieceManager.BuildPiece Pueza_Carreta1 = new("estructuras1", "Pueza_Carreta1", "assets");
            Pueza_Carreta1.Name.English("Covered Wagon");
            Pueza_Carreta1.Name.French("Chariot bâché");
            Pueza_Carreta1.Name.Spanish("Carreta cubierta");
            Pueza_Carreta1.Description.English("A medieval fantasy building piece.");
            Pueza_Carreta1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Carreta1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Carreta1.RequiredItems.Add("Wood", 200);
            Pueza_Carreta1.RequiredItems.Add("FineWood", 200);
            Pueza_Carreta1.RequiredItems.Add("Stone", 100);
            Pueza_Carreta1.RequiredItems.Add("Coal", 20);
            Pueza_Carreta1.Category.Set("Medieval Fantasy Piece");
            Pueza_Carreta1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Carreta1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Carreta1.SpecialProperties.NoConfig = false;
            Pueza_Carreta1.SpecialProperties.AdminOnly = false;

            // Cart, same recipe as the covered wagon.
            PieceManager.BuildPiece Pueza_Carreta2 = new("estructuras1", "Pueza_Carreta2", "assets");
            Pueza_Carreta2.Name.English("Cart");
            Pueza_Carreta2.Name.French("Charrette");
            Pueza_Carreta2.Name.Spanish("Carreta");
            Pueza_Carreta2.Description.English("A medieval fantasy building piece.");
            Pueza_Carreta2.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Carreta2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Carreta2.RequiredItems.Add("Wood", 200);
            Pueza_Carreta2.RequiredItems.Add("FineWood", 200);
            Pueza_Carreta2.RequiredItems.Add("Stone", 100);
            Pueza_Carreta2.RequiredItems.Add("Coal", 20);
            Pueza_Carreta2.Category.Set("Medieval Fantasy Piece");
            Pueza_Carreta2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Carreta2.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Carreta2.SpecialProperties.NoConfig = false;
            Pueza_Carreta2.SpecialProperties.AdminOnly = false;

            // Large shop; Pueza_Puesto1 and the later Puesto1 are distinct prefab names, so they
            // become two pieces with two admin-only toggles.
            PieceManager.BuildPiece Pueza_Puesto1 = new("estructuras1", "Pueza_Puesto1", "assets");
            Pueza_Puesto1.Name.English("Large Shop");
            Pueza_Puesto1.Name.French("Grande boutique");
            Pueza_Puesto1.Name.Spanish("Tienda grande");
            Pueza_Puesto1.Description.English("A medieval fantasy building piece.");
            Pueza_Puesto1.Description.French("Une pièce de construction médiévale fantastique.");
            Pueza_Puesto1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pueza_Puesto1.RequiredItems.Add("Wood", 200);
            Pueza_Puesto1.RequiredItems.Add("FineWood", 200);
            Pueza_Puesto1.RequiredItems.Add("Stone", 100);
            Pueza_Puesto1.RequiredItems.Add("Coal", 20);
            Pueza_Puesto1.Category.Set("Medieval Fantasy Piece");
            Pueza_Puesto1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pueza_Puesto1.Tool.Add("Hammer");

            // per-piece special properties
            Pueza_Puesto1.SpecialProperties.NoConfig = false;
            Pueza_Puesto1.SpecialProperties.AdminOnly = false;

            // Rampart gate, constructed after the shop though its prefab name belongs with the
            // other castle pieces; same recipe.
            PieceManager.BuildPiece N_PIEZA_5_27 = new("estructuras1", "N_PIEZA_5_27", "assets");
            N_PIEZA_5_27.Name.English("Castle Rampart Gate");
            N_PIEZA_5_27.Name.French("Porte de rempart de château");
            N_PIEZA_5_27.Name.Spanish("Puerta de muralla de castillo");
            N_PIEZA_5_27.Description.English("A medieval fantasy building piece.");
            N_PIEZA_5_27.Description.French("Une pièce de construction médiévale fantastique.");
            N_PIEZA_5_27.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            N_PIEZA_5_27.RequiredItems.Add("Wood", 200);
            N_PIEZA_5_27.RequiredItems.Add("FineWood", 200);
            N_PIEZA_5_27.RequiredItems.Add("Stone", 100);
            N_PIEZA_5_27.RequiredItems.Add("Coal", 20);
            N_PIEZA_5_27.Category.Set("Medieval Fantasy Piece");
            N_PIEZA_5_27.Crafting.Set(PieceManager.CraftingTable.Workbench);
            N_PIEZA_5_27.Tool.Add("Hammer");

            // per-piece special properties
            N_PIEZA_5_27.SpecialProperties.NoConfig = false;
            N_PIEZA_5_27.SpecialProperties.AdminOnly = false;

            // Seven food crates numbered 1 to 7 follow, each a separate prefab at the shared cost.
            PieceManager.BuildPiece Caja_de_Alimentos1 = new("estructuras1", "Caja_de_Alimentos1", "assets");
            Caja_de_Alimentos1.Name.English("Cabbage Crate");
            Caja_de_Alimentos1.Name.French("Caisse de choux");
            Caja_de_Alimentos1.Name.Spanish("Caja de repollos");
            Caja_de_Alimentos1.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos1.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos1.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos1.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos1.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos1.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos1.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos1.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos1.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos1.SpecialProperties.AdminOnly = false;

            // Crate 2, same recipe as crate 1.
            PieceManager.BuildPiece Caja_de_Alimentos2 = new("estructuras1", "Caja_de_Alimentos2", "assets");
            Caja_de_Alimentos2.Name.English("Barley Crate");
            Caja_de_Alimentos2.Name.French("Caisse d'orge");
            Caja_de_Alimentos2.Name.Spanish("Caja de cebada");
            Caja_de_Alimentos2.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos2.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos2.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos2.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos2.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos2.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos2.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos2.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos2.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos2.SpecialProperties.AdminOnly = false;

            // Crate 3; its French and Spanish names are set alongside the English one like every
            // piece.
            PieceManager.BuildPiece Caja_de_Alimentos3 = new("estructuras1", "Caja_de_Alimentos3", "assets");
            Caja_de_Alimentos3.Name.English("Blueberry Crate");
            Caja_de_Alimentos3.Name.French("Caisse de myrtilles");
            Caja_de_Alimentos3.Name.Spanish("Caja de arándanos");
            Caja_de_Alimentos3.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos3.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos3.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos3.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos3.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos3.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos3.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos3.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos3.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos3.SpecialProperties.AdminOnly = false;

            // Crate 4, same bundle and recipe.
            PieceManager.BuildPiece Caja_de_Alimentos4 = new("estructuras1", "Caja_de_Alimentos4", "assets");
            Caja_de_Alimentos4.Name.English("Bread Crate");
            Caja_de_Alimentos4.Name.French("Caisse de pain");
            Caja_de_Alimentos4.Name.Spanish("Caja de pan");
            Caja_de_Alimentos4.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos4.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos4.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos4.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos4.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos4.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos4.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos4.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos4.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos4.SpecialProperties.AdminOnly = false;

            // Crate 5; five crates so far add up to 1,000 Wood and 1,000 FineWood.
            PieceManager.BuildPiece Caja_de_Alimentos5 = new("estructuras1", "Caja_de_Alimentos5", "assets");
            Caja_de_Alimentos5.Name.English("Turnip Crate");
            Caja_de_Alimentos5.Name.French("Caisse de navets");
            Caja_de_Alimentos5.Name.Spanish("Caja de nabos");
            Caja_de_Alimentos5.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos5.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos5.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos5.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos5.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos5.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos5.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos5.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos5.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos5.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos5.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos5.SpecialProperties.AdminOnly = false;

            // Crate 6, same recipe.
            PieceManager.BuildPiece Caja_de_Alimentos6 = new("estructuras1", "Caja_de_Alimentos6", "assets");
            Caja_de_Alimentos6.Name.English("Raspberry Crate");
            Caja_de_Alimentos6.Name.French("Caisse de framboises");
            Caja_de_Alimentos6.Name.Spanish("Caja de frambuesas");
            Caja_de_Alimentos6.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos6.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos6.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos6.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos6.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos6.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos6.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos6.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos6.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos6.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos6.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos6.SpecialProperties.AdminOnly = false;

            // Crate 7, last of the crates; all seven together take 1,400 Wood, 1,400 FineWood, 700
            // Stone and 140 Coal.
            PieceManager.BuildPiece Caja_de_Alimentos7 = new("estructuras1", "Caja_de_Alimentos7", "assets");
            Caja_de_Alimentos7.Name.English("Cloudberry Crate");
            Caja_de_Alimentos7.Name.French("Caisse de mûres arctiques");
            Caja_de_Alimentos7.Name.Spanish("Caja de moras árticas");
            Caja_de_Alimentos7.Description.English("A medieval fantasy building piece.");
            Caja_de_Alimentos7.Description.French("Une pièce de construction médiévale fantastique.");
            Caja_de_Alimentos7.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Caja_de_Alimentos7.RequiredItems.Add("Wood", 200);
            Caja_de_Alimentos7.RequiredItems.Add("FineWood", 200);
            Caja_de_Alimentos7.RequiredItems.Add("Stone", 100);
            Caja_de_Alimentos7.RequiredItems.Add("Coal", 20);
            Caja_de_Alimentos7.Category.Set("Medieval Fantasy Piece");
            Caja_de_Alimentos7.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Caja_de_Alimentos7.Tool.Add("Hammer");

            // per-piece special properties
            Caja_de_Alimentos7.SpecialProperties.NoConfig = false;
            Caja_de_Alimentos7.SpecialProperties.AdminOnly = false;

            // Four cobblestone pieces: two x1 paths, an x2 path and a curb, all at the same flat
            // cost regardless of size.
            PieceManager.BuildPiece Banqueta1 = new("estructuras1", "Banqueta1", "assets");
            Banqueta1.Name.English("Cobblestone Path x1");
            Banqueta1.Name.French("Chemin pavé x1");
            Banqueta1.Name.Spanish("Camino empedrado x1");
            Banqueta1.Description.English("A medieval fantasy building piece.");
            Banqueta1.Description.French("Une pièce de construction médiévale fantastique.");
            Banqueta1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Banqueta1.RequiredItems.Add("Wood", 200);
            Banqueta1.RequiredItems.Add("FineWood", 200);
            Banqueta1.RequiredItems.Add("Stone", 100);
            Banqueta1.RequiredItems.Add("Coal", 20);
            Banqueta1.Category.Set("Medieval Fantasy Piece");
            Banqueta1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Banqueta1.Tool.Add("Hammer");

            // per-piece special properties
            Banqueta1.SpecialProperties.NoConfig = false;
            Banqueta1.SpecialProperties.AdminOnly = false;

            // Second x1 path variant, a separate prefab from the first.
            PieceManager.BuildPiece Banqueta2 = new("estructuras1", "Banqueta2", "assets");
            Banqueta2.Name.English("Cobblestone Path x1 (Variant 2)");
            Banqueta2.Name.French("Chemin pavé x1 (variante 2)");
            Banqueta2.Name.Spanish("Camino empedrado x1 (variante 2)");
            Banqueta2.Description.English("A medieval fantasy building piece.");
            Banqueta2.Description.French("Une pièce de construction médiévale fantastique.");
            Banqueta2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Banqueta2.RequiredItems.Add("Wood", 200);
            Banqueta2.RequiredItems.Add("FineWood", 200);
            Banqueta2.RequiredItems.Add("Stone", 100);
            Banqueta2.RequiredItems.Add("Coal", 20);
            Banqueta2.Category.Set("Medieval Fantasy Piece");
            Banqueta2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Banqueta2.Tool.Add("Hammer");

            // per-piece special properties
            Banqueta2.SpecialProperties.NoConfig = false;
            Banqueta2.SpecialProperties.AdminOnly = false;

            // x2 path; despite the larger size it costs the same as the x1 paths.
            PieceManager.BuildPiece Banqueta3 = new("estructuras1", "Banqueta3", "assets");
            Banqueta3.Name.English("Cobblestone Path x2");
            Banqueta3.Name.French("Chemin pavé x2");
            Banqueta3.Name.Spanish("Camino empedrado x2");
            Banqueta3.Description.English("A medieval fantasy building piece.");
            Banqueta3.Description.French("Une pièce de construction médiévale fantastique.");
            Banqueta3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Banqueta3.RequiredItems.Add("Wood", 200);
            Banqueta3.RequiredItems.Add("FineWood", 200);
            Banqueta3.RequiredItems.Add("Stone", 100);
            Banqueta3.RequiredItems.Add("Coal", 20);
            Banqueta3.Category.Set("Medieval Fantasy Piece");
            Banqueta3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Banqueta3.Tool.Add("Hammer");

            // per-piece special properties
            Banqueta3.SpecialProperties.NoConfig = false;
            Banqueta3.SpecialProperties.AdminOnly = false;

            // Cobblestone curb, last of the four.
            PieceManager.BuildPiece Banqueta4 = new("estructuras1", "Banqueta4", "assets");
            Banqueta4.Name.English("Cobblestone Curb x1");
            Banqueta4.Name.French("Bordure pavée x1");
            Banqueta4.Name.Spanish("Bordillo empedrado x1");
            Banqueta4.Description.English("A medieval fantasy building piece.");
            Banqueta4.Description.French("Une pièce de construction médiévale fantastique.");
            Banqueta4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Banqueta4.RequiredItems.Add("Wood", 200);
            Banqueta4.RequiredItems.Add("FineWood", 200);
            Banqueta4.RequiredItems.Add("Stone", 100);
            Banqueta4.RequiredItems.Add("Coal", 20);
            Banqueta4.Category.Set("Medieval Fantasy Piece");
            Banqueta4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Banqueta4.Tool.Add("Hammer");

            // per-piece special properties
            Banqueta4.SpecialProperties.NoConfig = false;
            Banqueta4.SpecialProperties.AdminOnly = false;

            // Tavern, same recipe and Workbench station as the smaller estructuras1 pieces.
            PieceManager.BuildPiece BaR2 = new("estructuras1", "BaR2", "assets");
            BaR2.Name.English("Tavern");
            BaR2.Name.French("Taverne");
            BaR2.Name.Spanish("Taberna");
            BaR2.Description.English("A medieval fantasy building piece.");
            BaR2.Description.French("Une pièce de construction médiévale fantastique.");
            BaR2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            BaR2.RequiredItems.Add("Wood", 200);
            BaR2.RequiredItems.Add("FineWood", 200);
            BaR2.RequiredItems.Add("Stone", 100);
            BaR2.RequiredItems.Add("Coal", 20);
            BaR2.Category.Set("Medieval Fantasy Piece");
            BaR2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            BaR2.Tool.Add("Hammer");

            // per-piece special properties
            BaR2.SpecialProperties.NoConfig = false;
            BaR2.SpecialProperties.AdminOnly = false;

            // Four hanging meat pieces follow, one prefab each.
            PieceManager.BuildPiece Carne1 = new("estructuras1", "Carne1", "assets");
            Carne1.Name.English("Hanging Ham");
            Carne1.Name.French("Jambon suspendu");
            Carne1.Name.Spanish("Jamón colgante");
            Carne1.Description.English("A medieval fantasy building piece.");
            Carne1.Description.French("Une pièce de construction médiévale fantastique.");
            Carne1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Carne1.RequiredItems.Add("Wood", 200);
            Carne1.RequiredItems.Add("FineWood", 200);
            Carne1.RequiredItems.Add("Stone", 100);
            Carne1.RequiredItems.Add("Coal", 20);
            Carne1.Category.Set("Medieval Fantasy Piece");
            Carne1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Carne1.Tool.Add("Hammer");

            // per-piece special properties
            Carne1.SpecialProperties.NoConfig = false;
            Carne1.SpecialProperties.AdminOnly = false;

            // Hanging meat, same recipe.
            PieceManager.BuildPiece Carne2 = new("estructuras1", "Carne2", "assets");
            Carne2.Name.English("Hanging Meat");
            Carne2.Name.French("Viande suspendue");
            Carne2.Name.Spanish("Carne colgante");
            Carne2.Description.English("A medieval fantasy building piece.");
            Carne2.Description.French("Une pièce de construction médiévale fantastique.");
            Carne2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Carne2.RequiredItems.Add("Wood", 200);
            Carne2.RequiredItems.Add("FineWood", 200);
            Carne2.RequiredItems.Add("Stone", 100);
            Carne2.RequiredItems.Add("Coal", 20);
            Carne2.Category.Set("Medieval Fantasy Piece");
            Carne2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Carne2.Tool.Add("Hammer");

            // per-piece special properties
            Carne2.SpecialProperties.NoConfig = false;
            Carne2.SpecialProperties.AdminOnly = false;

            // Hanging sausages, same recipe.
            PieceManager.BuildPiece Carne3 = new("estructuras1", "Carne3", "assets");
            Carne3.Name.English("Hanging Sausages");
            Carne3.Name.French("Saucisses suspendues");
            Carne3.Name.Spanish("Salchichas colgantes");
            Carne3.Description.English("A medieval fantasy building piece.");
            Carne3.Description.French("Une pièce de construction médiévale fantastique.");
            Carne3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Carne3.RequiredItems.Add("Wood", 200);
            Carne3.RequiredItems.Add("FineWood", 200);
            Carne3.RequiredItems.Add("Stone", 100);
            Carne3.RequiredItems.Add("Coal", 20);
            Carne3.Category.Set("Medieval Fantasy Piece");
            Carne3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Carne3.Tool.Add("Hammer");

            // per-piece special properties
            Carne3.SpecialProperties.NoConfig = false;
            Carne3.SpecialProperties.AdminOnly = false;

            // Hanging drumstick, last of the meat pieces.
            PieceManager.BuildPiece Carne4 = new("estructuras1", "Carne4", "assets");
            Carne4.Name.English("Hanging Drumstick");
            Carne4.Name.French("Cuisse suspendue");
            Carne4.Name.Spanish("Muslo colgante");
            Carne4.Description.English("A medieval fantasy building piece.");
            Carne4.Description.French("Une pièce de construction médiévale fantastique.");
            Carne4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Carne4.RequiredItems.Add("Wood", 200);
            Carne4.RequiredItems.Add("FineWood", 200);
            Carne4.RequiredItems.Add("Stone", 100);
            Carne4.RequiredItems.Add("Coal", 20);
            Carne4.Category.Set("Medieval Fantasy Piece");
            Carne4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Carne4.Tool.Add("Hammer");

            // per-piece special properties
            Carne4.SpecialProperties.NoConfig = false;
            Carne4.SpecialProperties.AdminOnly = false;

            // Four hanging fish numbered 1 to 4 follow, each its own prefab.
            PieceManager.BuildPiece Pez1 = new("estructuras1", "Pez1", "assets");
            Pez1.Name.English("Hanging Fish 1");
            Pez1.Name.French("Poisson suspendu 1");
            Pez1.Name.Spanish("Pescado colgante 1");
            Pez1.Description.English("A medieval fantasy building piece.");
            Pez1.Description.French("Une pièce de construction médiévale fantastique.");
            Pez1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pez1.RequiredItems.Add("Wood", 200);
            Pez1.RequiredItems.Add("FineWood", 200);
            Pez1.RequiredItems.Add("Stone", 100);
            Pez1.RequiredItems.Add("Coal", 20);
            Pez1.Category.Set("Medieval Fantasy Piece");
            Pez1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pez1.Tool.Add("Hammer");

            // per-piece special properties
            Pez1.SpecialProperties.NoConfig = false;
            Pez1.SpecialProperties.AdminOnly = false;

            // Fish 2, same recipe.
            PieceManager.BuildPiece Pez2 = new("estructuras1", "Pez2", "assets");
            Pez2.Name.English("Hanging Fish 2");
            Pez2.Name.French("Poisson suspendu 2");
            Pez2.Name.Spanish("Pescado colgante 2");
            Pez2.Description.English("A medieval fantasy building piece.");
            Pez2.Description.French("Une pièce de construction médiévale fantastique.");
            Pez2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pez2.RequiredItems.Add("Wood", 200);
            Pez2.RequiredItems.Add("FineWood", 200);
            Pez2.RequiredItems.Add("Stone", 100);
            Pez2.RequiredItems.Add("Coal", 20);
            Pez2.Category.Set("Medieval Fantasy Piece");
            Pez2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pez2.Tool.Add("Hammer");

            // per-piece special properties
            Pez2.SpecialProperties.NoConfig = false;
            Pez2.SpecialProperties.AdminOnly = false;

            // Fish 3, same recipe.
            PieceManager.BuildPiece Pez3 = new("estructuras1", "Pez3", "assets");
            Pez3.Name.English("Hanging Fish 3");
            Pez3.Name.French("Poisson suspendu 3");
            Pez3.Name.Spanish("Pescado colgante 3");
            Pez3.Description.English("A medieval fantasy building piece.");
            Pez3.Description.French("Une pièce de construction médiévale fantastique.");
            Pez3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pez3.RequiredItems.Add("Wood", 200);
            Pez3.RequiredItems.Add("FineWood", 200);
            Pez3.RequiredItems.Add("Stone", 100);
            Pez3.RequiredItems.Add("Coal", 20);
            Pez3.Category.Set("Medieval Fantasy Piece");
            Pez3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pez3.Tool.Add("Hammer");

            // per-piece special properties
            Pez3.SpecialProperties.NoConfig = false;
            Pez3.SpecialProperties.AdminOnly = false;

            // Fish 4, last of the fish.
            PieceManager.BuildPiece Pez4 = new("estructuras1", "Pez4", "assets");
            Pez4.Name.English("Hanging Fish 4");
            Pez4.Name.French("Poisson suspendu 4");
            Pez4.Name.Spanish("Pescado colgante 4");
            Pez4.Description.English("A medieval fantasy building piece.");
            Pez4.Description.French("Une pièce de construction médiévale fantastique.");
            Pez4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Pez4.RequiredItems.Add("Wood", 200);
            Pez4.RequiredItems.Add("FineWood", 200);
            Pez4.RequiredItems.Add("Stone", 100);
            Pez4.RequiredItems.Add("Coal", 20);
            Pez4.Category.Set("Medieval Fantasy Piece");
            Pez4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Pez4.Tool.Add("Hammer");

            // per-piece special properties
            Pez4.SpecialProperties.NoConfig = false;
            Pez4.SpecialProperties.AdminOnly = false;

            // Church, same cost as every other estructuras1 piece.
            PieceManager.BuildPiece Iglecia1 = new("estructuras1", "Iglecia1", "assets");
            Iglecia1.Name.English("Church");
            Iglecia1.Name.French("Église");
            Iglecia1.Name.Spanish("Iglesia");
            Iglecia1.Description.English("A medieval fantasy building piece.");
            Iglecia1.Description.French("Une pièce de construction médiévale fantastique.");
            Iglecia1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Iglecia1.RequiredItems.Add("Wood", 200);
            Iglecia1.RequiredItems.Add("FineWood", 200);
            Iglecia1.RequiredItems.Add("Stone", 100);
            Iglecia1.RequiredItems.Add("Coal", 20);
            Iglecia1.Category.Set("Medieval Fantasy Piece");
            Iglecia1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Iglecia1.Tool.Add("Hammer");

            // per-piece special properties
            Iglecia1.SpecialProperties.NoConfig = false;
            Iglecia1.SpecialProperties.AdminOnly = false;

            // Hanging lantern.
            PieceManager.BuildPiece Lampara1 = new("estructuras1", "Lampara1", "assets");
            Lampara1.Name.English("Hanging Lantern");
            Lampara1.Name.French("Lanterne suspendue");
            Lampara1.Name.Spanish("Farol colgante");
            Lampara1.Description.English("A medieval fantasy building piece.");
            Lampara1.Description.French("Une pièce de construction médiévale fantastique.");
            Lampara1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Lampara1.RequiredItems.Add("Wood", 200);
            Lampara1.RequiredItems.Add("FineWood", 200);
            Lampara1.RequiredItems.Add("Stone", 100);
            Lampara1.RequiredItems.Add("Coal", 20);
            Lampara1.Category.Set("Medieval Fantasy Piece");
            Lampara1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Lampara1.Tool.Add("Hammer");

            // per-piece special properties
            Lampara1.SpecialProperties.NoConfig = false;
            Lampara1.SpecialProperties.AdminOnly = false;

            // Lantern post, a separate prefab from the hanging lantern.
            PieceManager.BuildPiece Poste1 = new("estructuras1", "Poste1", "assets");
            Poste1.Name.English("Lantern Post");
            Poste1.Name.French("Poteau à lanterne");
            Poste1.Name.Spanish("Poste para farol");
            Poste1.Description.English("A medieval fantasy building piece.");
            Poste1.Description.French("Une pièce de construction médiévale fantastique.");
            Poste1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Poste1.RequiredItems.Add("Wood", 200);
            Poste1.RequiredItems.Add("FineWood", 200);
            Poste1.RequiredItems.Add("Stone", 100);
            Poste1.RequiredItems.Add("Coal", 20);
            Poste1.Category.Set("Medieval Fantasy Piece");
            Poste1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Poste1.Tool.Add("Hammer");

            // per-piece special properties
            Poste1.SpecialProperties.NoConfig = false;
            Poste1.SpecialProperties.AdminOnly = false;

            // Market stall 1; this Puesto1 prefab is distinct from the Pueza_Puesto1 shop above.
            PieceManager.BuildPiece Puesto1 = new("estructuras1", "Puesto1", "assets");
            Puesto1.Name.English("Market Stall 1");
            Puesto1.Name.French("Étal de marché 1");
            Puesto1.Name.Spanish("Puesto de mercado 1");
            Puesto1.Description.English("A medieval fantasy building piece.");
            Puesto1.Description.French("Une pièce de construction médiévale fantastique.");
            Puesto1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Puesto1.RequiredItems.Add("Wood", 200);
            Puesto1.RequiredItems.Add("FineWood", 200);
            Puesto1.RequiredItems.Add("Stone", 100);
            Puesto1.RequiredItems.Add("Coal", 20);
            Puesto1.Category.Set("Medieval Fantasy Piece");
            Puesto1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Puesto1.Tool.Add("Hammer");

            // per-piece special properties
            Puesto1.SpecialProperties.NoConfig = false;
            Puesto1.SpecialProperties.AdminOnly = false;

            // Market stall 2.
            PieceManager.BuildPiece Puesto2 = new("estructuras1", "Puesto2", "assets");
            Puesto2.Name.English("Market Stall 2");
            Puesto2.Name.French("Étal de marché 2");
            Puesto2.Name.Spanish("Puesto de mercado 2");
            Puesto2.Description.English("A medieval fantasy building piece.");
            Puesto2.Description.French("Une pièce de construction médiévale fantastique.");
            Puesto2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Puesto2.RequiredItems.Add("Wood", 200);
            Puesto2.RequiredItems.Add("FineWood", 200);
            Puesto2.RequiredItems.Add("Stone", 100);
            Puesto2.RequiredItems.Add("Coal", 20);
            Puesto2.Category.Set("Medieval Fantasy Piece");
            Puesto2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Puesto2.Tool.Add("Hammer");

            // per-piece special properties
            Puesto2.SpecialProperties.NoConfig = false;
            Puesto2.SpecialProperties.AdminOnly = false;

            // Galleon, the last piece from the estructuras1 source.
            PieceManager.BuildPiece Varco1 = new("estructuras1", "Varco1", "assets");
            Varco1.Name.English("Galleon");
            Varco1.Name.French("Galion");
            Varco1.Name.Spanish("Galeón");
            Varco1.Description.English("A medieval fantasy building piece.");
            Varco1.Description.French("Une pièce de construction médiévale fantastique.");
            Varco1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Varco1.RequiredItems.Add("Wood", 200);
            Varco1.RequiredItems.Add("FineWood", 200);
            Varco1.RequiredItems.Add("Stone", 100);
            Varco1.RequiredItems.Add("Coal", 20);
            Varco1.Category.Set("Medieval Fantasy Piece");
            Varco1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Varco1.Tool.Add("Hammer");

            // per-piece special properties
            Varco1.SpecialProperties.NoConfig = false;
            // As on every piece, the admin-only loop overwrites this with the OR of the global and
            // per-piece toggles.
            Varco1.SpecialProperties.AdminOnly = false;

            // From here on pieces come from the "big" bundle in the same folder, recipes are sized
            // per piece, and every RequiredItems.Add passes true as a third argument. Spiked
            // fences cost 4 RoundLog per unit of their number: x1 takes 4.
            PieceManager.BuildPiece Big_Barda_1_1 = new("big", "Big_Barda_1_1", "assets");
            Big_Barda_1_1.Name.English("Spiked Fence x1");
            Big_Barda_1_1.Name.French("Palissade à pointes x1");
            Big_Barda_1_1.Name.Spanish("Barda de pinchos x1");
            Big_Barda_1_1.Description.English("A medieval fantasy building piece.");
            Big_Barda_1_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Barda_1_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Barda_1_1.RequiredItems.Add("RoundLog", 4, true);
            Big_Barda_1_1.Category.Set("Medieval Fantasy Piece");
            Big_Barda_1_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Barda_1_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_Barda_1_1.SpecialProperties.NoConfig = false;
            Big_Barda_1_1.SpecialProperties.AdminOnly = false;

            // x2 doubles the x1 cost to 8 RoundLog.
            PieceManager.BuildPiece Big_Barda_1_2 = new("big", "Big_Barda_1_2", "assets");
            Big_Barda_1_2.Name.English("Spiked Fence x2");
            Big_Barda_1_2.Name.French("Palissade à pointes x2");
            Big_Barda_1_2.Name.Spanish("Barda de pinchos x2");
            Big_Barda_1_2.Description.English("A medieval fantasy building piece.");
            Big_Barda_1_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Barda_1_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Barda_1_2.RequiredItems.Add("RoundLog", 8, true);
            Big_Barda_1_2.Category.Set("Medieval Fantasy Piece");
            Big_Barda_1_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Barda_1_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_Barda_1_2.SpecialProperties.NoConfig = false;
            Big_Barda_1_2.SpecialProperties.AdminOnly = false;

            // x4 takes 16 RoundLog, keeping 4 per unit.
            PieceManager.BuildPiece Big_Barda_1_3 = new("big", "Big_Barda_1_3", "assets");
            Big_Barda_1_3.Name.English("Spiked Fence x4");
            Big_Barda_1_3.Name.French("Palissade à pointes x4");
            Big_Barda_1_3.Name.Spanish("Barda de pinchos x4");
            Big_Barda_1_3.Description.English("A medieval fantasy building piece.");
            Big_Barda_1_3.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Barda_1_3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Barda_1_3.RequiredItems.Add("RoundLog", 16, true);
            Big_Barda_1_3.Category.Set("Medieval Fantasy Piece");
            Big_Barda_1_3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Barda_1_3.Tool.Add("Hammer");

            // per-piece special properties
            Big_Barda_1_3.SpecialProperties.NoConfig = false;
            Big_Barda_1_3.SpecialProperties.AdminOnly = false;

            // Gate costs the x4 fence's 16 RoundLog plus 4 Wood, the only fence piece with two
            // resources.
            PieceManager.BuildPiece Big_Barda_1_4 = new("big", "Big_Barda_1_4", "assets");
            Big_Barda_1_4.Name.English("Spiked Fence Gate");
            Big_Barda_1_4.Name.French("Portail de palissade à pointes");
            Big_Barda_1_4.Name.Spanish("Portón de barda de pinchos");
            Big_Barda_1_4.Description.English("A medieval fantasy building piece.");
            Big_Barda_1_4.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Barda_1_4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Barda_1_4.RequiredItems.Add("RoundLog", 16, true);
            // Wood is added as a second requirement on the same piece.
            Big_Barda_1_4.RequiredItems.Add("Wood", 4, true);
            Big_Barda_1_4.Category.Set("Medieval Fantasy Piece");
            Big_Barda_1_4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Barda_1_4.Tool.Add("Hammer");

            // per-piece special properties
            Big_Barda_1_4.SpecialProperties.NoConfig = false;
            Big_Barda_1_4.SpecialProperties.AdminOnly = false;

            // Diagonal 1 costs 8 RoundLog, the same as the x2 fence.
            PieceManager.BuildPiece Big_Barda_1_5 = new("big", "Big_Barda_1_5", "assets");
            Big_Barda_1_5.Name.English("Spiked Fence Diagonal 1");
            Big_Barda_1_5.Name.French("Palissade à pointes diagonale 1");
            Big_Barda_1_5.Name.Spanish("Barda de pinchos diagonal 1");
            Big_Barda_1_5.Description.English("A medieval fantasy building piece.");
            Big_Barda_1_5.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Barda_1_5.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Barda_1_5.RequiredItems.Add("RoundLog", 8, true);
            Big_Barda_1_5.Category.Set("Medieval Fantasy Piece");
            Big_Barda_1_5.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Barda_1_5.Tool.Add("Hammer");

            // per-piece special properties
            Big_Barda_1_5.SpecialProperties.NoConfig = false;
            Big_Barda_1_5.SpecialProperties.AdminOnly = false;

            // Diagonal 2 matches diagonal 1 at 8 RoundLog.
            PieceManager.BuildPiece Big_Barda_1_6 = new("big", "Big_Barda_1_6", "assets");
            Big_Barda_1_6.Name.English("Spiked Fence Diagonal 2");
            Big_Barda_1_6.Name.French("Palissade à pointes diagonale 2");
            Big_Barda_1_6.Name.Spanish("Barda de pinchos diagonal 2");
            Big_Barda_1_6.Description.English("A medieval fantasy building piece.");
            Big_Barda_1_6.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Barda_1_6.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Barda_1_6.RequiredItems.Add("RoundLog", 8, true);
            Big_Barda_1_6.Category.Set("Medieval Fantasy Piece");
            Big_Barda_1_6.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Barda_1_6.Tool.Add("Hammer");

            // per-piece special properties
            Big_Barda_1_6.SpecialProperties.NoConfig = false;
            Big_Barda_1_6.SpecialProperties.AdminOnly = false;

            // Wall spikes 1x4 take 4 RoundLog; the 2x4 version doubles it.
            PieceManager.BuildPiece Big_piece10_1 = new("big", "Big_piece10_1", "assets");
            Big_piece10_1.Name.English("Wall Spikes 1x4");
            Big_piece10_1.Name.French("Pieux muraux 1x4");
            Big_piece10_1.Name.Spanish("Pinchos de pared 1x4");
            Big_piece10_1.Description.English("A medieval fantasy building piece.");
            Big_piece10_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece10_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece10_1.RequiredItems.Add("RoundLog", 4, true);
            Big_piece10_1.Category.Set("Medieval Fantasy Piece");
            Big_piece10_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece10_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece10_1.SpecialProperties.NoConfig = false;
            Big_piece10_1.SpecialProperties.AdminOnly = false;

            // 2x4 spikes take 8 RoundLog, twice the 1x4.
            PieceManager.BuildPiece Big_piece10_2 = new("big", "Big_piece10_2", "assets");
            Big_piece10_2.Name.English("Wall Spikes 2x4");
            Big_piece10_2.Name.French("Pieux muraux 2x4");
            Big_piece10_2.Name.Spanish("Pinchos de pared 2x4");
            Big_piece10_2.Description.English("A medieval fantasy building piece.");
            Big_piece10_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece10_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece10_2.RequiredItems.Add("RoundLog", 8, true);
            Big_piece10_2.Category.Set("Medieval Fantasy Piece");
            Big_piece10_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece10_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece10_2.SpecialProperties.NoConfig = false;
            Big_piece10_2.SpecialProperties.AdminOnly = false;

            // Watchtower is the costliest big piece: 40 RoundLog plus 20 Wood, 60 items in all.
            PieceManager.BuildPiece Big_piece11_1 = new("big", "Big_piece11_1", "assets");
            Big_piece11_1.Name.English("Watchtower");
            Big_piece11_1.Name.French("Tour de guet");
            Big_piece11_1.Name.Spanish("Torre de vigilancia");
            Big_piece11_1.Description.English("A medieval fantasy building piece.");
            Big_piece11_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece11_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece11_1.RequiredItems.Add("RoundLog", 40, true);
            Big_piece11_1.RequiredItems.Add("Wood", 20, true);
            Big_piece11_1.Category.Set("Medieval Fantasy Piece");
            Big_piece11_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece11_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece11_1.SpecialProperties.NoConfig = false;
            Big_piece11_1.SpecialProperties.AdminOnly = false;

            // Dock: 30 RoundLog and 20 Wood, 50 items in all.
            PieceManager.BuildPiece Big_piece12_1 = new("big", "Big_piece12_1", "assets");
            Big_piece12_1.Name.English("Dock");
            Big_piece12_1.Name.French("Quai");
            Big_piece12_1.Name.Spanish("Embarcadero");
            Big_piece12_1.Description.English("A medieval fantasy building piece.");
            Big_piece12_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece12_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece12_1.RequiredItems.Add("RoundLog", 30, true);
            Big_piece12_1.RequiredItems.Add("Wood", 20, true);
            Big_piece12_1.Category.Set("Medieval Fantasy Piece");
            Big_piece12_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece12_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece12_1.SpecialProperties.NoConfig = false;
            Big_piece12_1.SpecialProperties.AdminOnly = false;

            // Floors cost half a RoundLog per square unit of the size in their name: 4x4 is 16, so
            // 8.
            PieceManager.BuildPiece Big_piece1_1 = new("big", "Big_piece1_1", "assets");
            Big_piece1_1.Name.English("Floor 4x4");
            Big_piece1_1.Name.French("Plancher 4x4");
            Big_piece1_1.Name.Spanish("Suelo 4x4");
            Big_piece1_1.Description.English("A medieval fantasy building piece.");
            Big_piece1_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece1_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece1_1.RequiredItems.Add("RoundLog", 8, true);
            Big_piece1_1.Category.Set("Medieval Fantasy Piece");
            Big_piece1_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece1_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece1_1.SpecialProperties.NoConfig = false;
            Big_piece1_1.SpecialProperties.AdminOnly = false;

            // 6x6 is 36 square units, halved to 18 RoundLog.
            PieceManager.BuildPiece Big_piece1_2 = new("big", "Big_piece1_2", "assets");
            Big_piece1_2.Name.English("Floor 6x6");
            Big_piece1_2.Name.French("Plancher 6x6");
            Big_piece1_2.Name.Spanish("Suelo 6x6");
            Big_piece1_2.Description.English("A medieval fantasy building piece.");
            Big_piece1_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece1_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece1_2.RequiredItems.Add("RoundLog", 18, true);
            Big_piece1_2.Category.Set("Medieval Fantasy Piece");
            Big_piece1_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece1_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece1_2.SpecialProperties.NoConfig = false;
            Big_piece1_2.SpecialProperties.AdminOnly = false;

            // Walls follow the floors' rule: 4x4 gives 16 halved to 8.
            PieceManager.BuildPiece Big_piece2_1 = new("big", "Big_piece2_1", "assets");
            Big_piece2_1.Name.English("Wall 4x4");
            Big_piece2_1.Name.French("Mur 4x4");
            Big_piece2_1.Name.Spanish("Pared 4x4");
            Big_piece2_1.Description.English("A medieval fantasy building piece.");
            Big_piece2_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_1.RequiredItems.Add("RoundLog", 8, true);
            Big_piece2_1.Category.Set("Medieval Fantasy Piece");
            Big_piece2_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_1.SpecialProperties.NoConfig = false;
            Big_piece2_1.SpecialProperties.AdminOnly = false;

            // 6x6 wall: 36 halved to 18.
            PieceManager.BuildPiece Big_piece2_2 = new("big", "Big_piece2_2", "assets");
            Big_piece2_2.Name.English("Wall 6x6");
            Big_piece2_2.Name.French("Mur 6x6");
            Big_piece2_2.Name.Spanish("Pared 6x6");
            Big_piece2_2.Description.English("A medieval fantasy building piece.");
            Big_piece2_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_2.RequiredItems.Add("RoundLog", 18, true);
            Big_piece2_2.Category.Set("Medieval Fantasy Piece");
            Big_piece2_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_2.SpecialProperties.NoConfig = false;
            Big_piece2_2.SpecialProperties.AdminOnly = false;

            // Diagonal 1x4 wall takes 5 RoundLog; the half-area rule of the floors would give 2,
            // so this one is set on its own.
            PieceManager.BuildPiece Big_piece2_3 = new("big", "Big_piece2_3", "assets");
            Big_piece2_3.Name.English("Diagonal Wall 1x4");
            Big_piece2_3.Name.French("Mur diagonal 1x4");
            Big_piece2_3.Name.Spanish("Pared diagonal 1x4");
            Big_piece2_3.Description.English("A medieval fantasy building piece.");
            Big_piece2_3.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_3.RequiredItems.Add("RoundLog", 5, true);
            Big_piece2_3.Category.Set("Medieval Fantasy Piece");
            Big_piece2_3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_3.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_3.SpecialProperties.NoConfig = false;
            Big_piece2_3.SpecialProperties.AdminOnly = false;

            // Diagonal 2x6 wall takes 12 RoundLog, equal to its full 2 × 6 area.
            PieceManager.BuildPiece Big_piece2_4 = new("big", "Big_piece2_4", "assets");
            Big_piece2_4.Name.English("Diagonal Wall 2x6");
            Big_piece2_4.Name.French("Mur diagonal 2x6");
            Big_piece2_4.Name.Spanish("Pared diagonal 2x6");
            Big_piece2_4.Description.English("A medieval fantasy building piece.");
            Big_piece2_4.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_4.RequiredItems.Add("RoundLog", 12, true);
            Big_piece2_4.Category.Set("Medieval Fantasy Piece");
            Big_piece2_4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_4.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_4.SpecialProperties.NoConfig = false;
            Big_piece2_4.SpecialProperties.AdminOnly = false;

            // Diagonal 4x4 is constructed after the 2x6 though its prefab suffix is 2_9; its 8
            // RoundLog match the straight 4x4 wall.
            PieceManager.BuildPiece Big_piece2_9 = new("big", "Big_piece2_9", "assets");
            Big_piece2_9.Name.English("Diagonal Wall 4x4");
            Big_piece2_9.Name.French("Mur diagonal 4x4");
            Big_piece2_9.Name.Spanish("Pared diagonal 4x4");
            Big_piece2_9.Description.English("A medieval fantasy building piece.");
            Big_piece2_9.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_9.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_9.RequiredItems.Add("RoundLog", 8, true);
            Big_piece2_9.Category.Set("Medieval Fantasy Piece");
            Big_piece2_9.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_9.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_9.SpecialProperties.NoConfig = false;
            Big_piece2_9.SpecialProperties.AdminOnly = false;

            // Diagonal 6x6 takes 18, matching the straight 6x6 wall.
            PieceManager.BuildPiece Big_piece2_10 = new("big", "Big_piece2_10", "assets");
            Big_piece2_10.Name.English("Diagonal Wall 6x6");
            Big_piece2_10.Name.French("Mur diagonal 6x6");
            Big_piece2_10.Name.Spanish("Pared diagonal 6x6");
            Big_piece2_10.Description.English("A medieval fantasy building piece.");
            Big_piece2_10.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_10.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_10.RequiredItems.Add("RoundLog", 18, true);
            Big_piece2_10.Category.Set("Medieval Fantasy Piece");
            Big_piece2_10.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_10.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_10.SpecialProperties.NoConfig = false;
            Big_piece2_10.SpecialProperties.AdminOnly = false;

            // Triangular wall x6: 9 RoundLog.
            PieceManager.BuildPiece Big_piece2_5 = new("big", "Big_piece2_5", "assets");
            Big_piece2_5.Name.English("Triangular Wall x6");
            Big_piece2_5.Name.French("Mur triangulaire x6");
            Big_piece2_5.Name.Spanish("Pared triangular x6");
            Big_piece2_5.Description.English("A medieval fantasy building piece.");
            Big_piece2_5.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_5.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_5.RequiredItems.Add("RoundLog", 9, true);
            Big_piece2_5.Category.Set("Medieval Fantasy Piece");
            Big_piece2_5.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_5.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_5.SpecialProperties.NoConfig = false;
            Big_piece2_5.SpecialProperties.AdminOnly = false;

            // Triangular wall x8: 15 RoundLog.
            PieceManager.BuildPiece Big_piece2_6 = new("big", "Big_piece2_6", "assets");
            Big_piece2_6.Name.English("Triangular Wall x8");
            Big_piece2_6.Name.French("Mur triangulaire x8");
            Big_piece2_6.Name.Spanish("Pared triangular x8");
            Big_piece2_6.Description.English("A medieval fantasy building piece.");
            Big_piece2_6.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_6.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_6.RequiredItems.Add("RoundLog", 15, true);
            Big_piece2_6.Category.Set("Medieval Fantasy Piece");
            Big_piece2_6.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_6.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_6.SpecialProperties.NoConfig = false;
            Big_piece2_6.SpecialProperties.AdminOnly = false;

            // Tall triangular x6 takes 6 RoundLog, less than the plain triangular x6 at 9.
            PieceManager.BuildPiece Big_piece2_11 = new("big", "Big_piece2_11", "assets");
            Big_piece2_11.Name.English("Tall Triangular Wall x6");
            Big_piece2_11.Name.French("Haut mur triangulaire x6");
            Big_piece2_11.Name.Spanish("Pared triangular alta x6");
            Big_piece2_11.Description.English("A medieval fantasy building piece.");
            Big_piece2_11.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_11.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_11.RequiredItems.Add("RoundLog", 6, true);
            Big_piece2_11.Category.Set("Medieval Fantasy Piece");
            Big_piece2_11.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_11.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_11.SpecialProperties.NoConfig = false;
            Big_piece2_11.SpecialProperties.AdminOnly = false;

            // The window version of the tall x6 costs the same 6 RoundLog as the solid one.
            PieceManager.BuildPiece Big_piece2_12 = new("big", "Big_piece2_12", "assets");
            Big_piece2_12.Name.English("Tall Triangular Wall Window x6");
            Big_piece2_12.Name.French("Haut mur triangulaire avec fenêtre x6");
            Big_piece2_12.Name.Spanish("Pared triangular alta con ventana x6");
            Big_piece2_12.Description.English("A medieval fantasy building piece.");
            Big_piece2_12.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_12.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_12.RequiredItems.Add("RoundLog", 6, true);
            Big_piece2_12.Category.Set("Medieval Fantasy Piece");
            Big_piece2_12.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_12.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_12.SpecialProperties.NoConfig = false;
            Big_piece2_12.SpecialProperties.AdminOnly = false;

            // Tall triangular x8: 10 RoundLog.
            PieceManager.BuildPiece Big_piece2_13 = new("big", "Big_piece2_13", "assets");
            Big_piece2_13.Name.English("Tall Triangular Wall x8");
            Big_piece2_13.Name.French("Haut mur triangulaire x8");
            Big_piece2_13.Name.Spanish("Pared triangular alta x8");
            Big_piece2_13.Description.English("A medieval fantasy building piece.");
            Big_piece2_13.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_13.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_13.RequiredItems.Add("RoundLog", 10, true);
            Big_piece2_13.Category.Set("Medieval Fantasy Piece");
            Big_piece2_13.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_13.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_13.SpecialProperties.NoConfig = false;
            Big_piece2_13.SpecialProperties.AdminOnly = false;

            // Window version of the tall x8, also 10 RoundLog.
            PieceManager.BuildPiece Big_piece2_14 = new("big", "Big_piece2_14", "assets");
            Big_piece2_14.Name.English("Tall Triangular Wall Window x8");
            Big_piece2_14.Name.French("Haut mur triangulaire avec fenêtre x8");
            Big_piece2_14.Name.Spanish("Pared triangular alta con ventana x8");
            Big_piece2_14.Description.English("A medieval fantasy building piece.");
            Big_piece2_14.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_14.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_14.RequiredItems.Add("RoundLog", 10, true);
            Big_piece2_14.Category.Set("Medieval Fantasy Piece");
            Big_piece2_14.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_14.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_14.SpecialProperties.NoConfig = false;
            Big_piece2_14.SpecialProperties.AdminOnly = false;

            // Short wall x4 takes 2 RoundLog, half a log per unit of its number.
            PieceManager.BuildPiece Big_piece2_7 = new("big", "Big_piece2_7", "assets");
            Big_piece2_7.Name.English("Short Wall x4");
            Big_piece2_7.Name.French("Muret x4");
            Big_piece2_7.Name.Spanish("Pared corta x4");
            Big_piece2_7.Description.English("A medieval fantasy building piece.");
            Big_piece2_7.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_7.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_7.RequiredItems.Add("RoundLog", 2, true);
            Big_piece2_7.Category.Set("Medieval Fantasy Piece");
            Big_piece2_7.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_7.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_7.SpecialProperties.NoConfig = false;
            Big_piece2_7.SpecialProperties.AdminOnly = false;

            // Short wall x6: 3 RoundLog, the same half-per-unit rate.
            PieceManager.BuildPiece Big_piece2_8 = new("big", "Big_piece2_8", "assets");
            Big_piece2_8.Name.English("Short Wall x6");
            Big_piece2_8.Name.French("Muret x6");
            Big_piece2_8.Name.Spanish("Pared corta x6");
            Big_piece2_8.Description.English("A medieval fantasy building piece.");
            Big_piece2_8.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece2_8.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece2_8.RequiredItems.Add("RoundLog", 3, true);
            Big_piece2_8.Category.Set("Medieval Fantasy Piece");
            Big_piece2_8.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece2_8.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece2_8.SpecialProperties.NoConfig = false;
            Big_piece2_8.SpecialProperties.AdminOnly = false;

            // Post x2 takes 4 RoundLog; the x4 post rises only to 6.
            PieceManager.BuildPiece Big_piece4_1 = new("big", "Big_piece4_1", "assets");
            Big_piece4_1.Name.English("Post x2");
            Big_piece4_1.Name.French("Poteau x2");
            Big_piece4_1.Name.Spanish("Poste x2");
            Big_piece4_1.Description.English("A medieval fantasy building piece.");
            Big_piece4_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece4_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece4_1.RequiredItems.Add("RoundLog", 4, true);
            Big_piece4_1.Category.Set("Medieval Fantasy Piece");
            Big_piece4_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece4_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece4_1.SpecialProperties.NoConfig = false;
            Big_piece4_1.SpecialProperties.AdminOnly = false;

            // Post x4: 6 RoundLog.
            PieceManager.BuildPiece Big_piece4_2 = new("big", "Big_piece4_2", "assets");
            Big_piece4_2.Name.English("Post x4");
            Big_piece4_2.Name.French("Poteau x4");
            Big_piece4_2.Name.Spanish("Poste x4");
            Big_piece4_2.Description.English("A medieval fantasy building piece.");
            Big_piece4_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece4_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece4_2.RequiredItems.Add("RoundLog", 6, true);
            Big_piece4_2.Category.Set("Medieval Fantasy Piece");
            Big_piece4_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece4_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece4_2.SpecialProperties.NoConfig = false;
            Big_piece4_2.SpecialProperties.AdminOnly = false;

            // Stone walls need only Stone and the StoneCutter; cost is 0.75 Stone per square unit,
            // so 4x4 (16) takes 12.
            PieceManager.BuildPiece Big_piece5_1 = new("big", "Big_piece5_1", "assets");
            Big_piece5_1.Name.English("Stone Wall 4x4");
            Big_piece5_1.Name.French("Mur de pierre 4x4");
            Big_piece5_1.Name.Spanish("Pared de piedra 4x4");
            Big_piece5_1.Description.English("A medieval fantasy building piece.");
            Big_piece5_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece5_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece5_1.RequiredItems.Add("Stone", 12, true);
            Big_piece5_1.Category.Set("Medieval Fantasy Piece");
            // StoneCutter instead of Workbench; this and the next two stone walls are the only
            // pieces in the file that use it.
            Big_piece5_1.Crafting.Set(PieceManager.CraftingTable.StoneCutter);
            Big_piece5_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece5_1.SpecialProperties.NoConfig = false;
            Big_piece5_1.SpecialProperties.AdminOnly = false;

            // 4x8 is 32 square units × 0.75 = 24 Stone, double the 4x4.
            PieceManager.BuildPiece Big_piece5_2 = new("big", "Big_piece5_2", "assets");
            Big_piece5_2.Name.English("Stone Wall 4x8");
            Big_piece5_2.Name.French("Mur de pierre 4x8");
            Big_piece5_2.Name.Spanish("Pared de piedra 4x8");
            Big_piece5_2.Description.English("A medieval fantasy building piece.");
            Big_piece5_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece5_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece5_2.RequiredItems.Add("Stone", 24, true);
            Big_piece5_2.Category.Set("Medieval Fantasy Piece");
            Big_piece5_2.Crafting.Set(PieceManager.CraftingTable.StoneCutter);
            Big_piece5_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece5_2.SpecialProperties.NoConfig = false;
            Big_piece5_2.SpecialProperties.AdminOnly = false;

            // 8x8 is 64 square units × 0.75 = 48 Stone.
            PieceManager.BuildPiece Big_piece5_3 = new("big", "Big_piece5_3", "assets");
            Big_piece5_3.Name.English("Stone Wall 8x8");
            Big_piece5_3.Name.French("Mur de pierre 8x8");
            Big_piece5_3.Name.Spanish("Pared de piedra 8x8");
            Big_piece5_3.Description.English("A medieval fantasy building piece.");
            Big_piece5_3.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece5_3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece5_3.RequiredItems.Add("Stone", 48, true);
            Big_piece5_3.Category.Set("Medieval Fantasy Piece");
            Big_piece5_3.Crafting.Set(PieceManager.CraftingTable.StoneCutter);
            Big_piece5_3.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece5_3.SpecialProperties.NoConfig = false;
            Big_piece5_3.SpecialProperties.AdminOnly = false;

            // Log door takes only 4 Wood, no RoundLog, and is back at the Workbench.
            PieceManager.BuildPiece Big_piece6_5 = new("big", "Big_piece6_5", "assets");
            Big_piece6_5.Name.English("Log Door");
            Big_piece6_5.Name.French("Porte en rondins");
            Big_piece6_5.Name.Spanish("Puerta de troncos");
            Big_piece6_5.Description.English("A medieval fantasy building piece.");
            Big_piece6_5.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_5.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_5.RequiredItems.Add("Wood", 4, true);
            Big_piece6_5.Category.Set("Medieval Fantasy Piece");
            Big_piece6_5.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_5.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_5.SpecialProperties.NoConfig = false;
            Big_piece6_5.SpecialProperties.AdminOnly = false;

            // Spiked rampart x2 takes 12 RoundLog, six per unit.
            PieceManager.BuildPiece Big_piece6_6 = new("big", "Big_piece6_6", "assets");
            Big_piece6_6.Name.English("Spiked Rampart x2");
            Big_piece6_6.Name.French("Rempart à pointes x2");
            Big_piece6_6.Name.Spanish("Muralla de pinchos x2");
            Big_piece6_6.Description.English("A medieval fantasy building piece.");
            Big_piece6_6.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_6.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_6.RequiredItems.Add("RoundLog", 12, true);
            Big_piece6_6.Category.Set("Medieval Fantasy Piece");
            Big_piece6_6.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_6.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_6.SpecialProperties.NoConfig = false;
            Big_piece6_6.SpecialProperties.AdminOnly = false;

            // Spiked rampart x4 takes 24, keeping six per unit.
            PieceManager.BuildPiece Big_piece6_7 = new("big", "Big_piece6_7", "assets");
            Big_piece6_7.Name.English("Spiked Rampart x4");
            Big_piece6_7.Name.French("Rempart à pointes x4");
            Big_piece6_7.Name.Spanish("Muralla de pinchos x4");
            Big_piece6_7.Description.English("A medieval fantasy building piece.");
            Big_piece6_7.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_7.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_7.RequiredItems.Add("RoundLog", 24, true);
            Big_piece6_7.Category.Set("Medieval Fantasy Piece");
            Big_piece6_7.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_7.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_7.SpecialProperties.NoConfig = false;
            Big_piece6_7.SpecialProperties.AdminOnly = false;

            // Rampart gate: the x4 rampart's 24 RoundLog plus 4 Wood, the same pattern as the
            // fence gate.
            PieceManager.BuildPiece Big_piece6_8 = new("big", "Big_piece6_8", "assets");
            Big_piece6_8.Name.English("Spiked Rampart Gate");
            Big_piece6_8.Name.French("Portail de rempart à pointes");
            Big_piece6_8.Name.Spanish("Portón de muralla de pinchos");
            Big_piece6_8.Description.English("A medieval fantasy building piece.");
            Big_piece6_8.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_8.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_8.RequiredItems.Add("RoundLog", 24, true);
            Big_piece6_8.RequiredItems.Add("Wood", 4, true);
            Big_piece6_8.Category.Set("Medieval Fantasy Piece");
            Big_piece6_8.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_8.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_8.SpecialProperties.NoConfig = false;
            Big_piece6_8.SpecialProperties.AdminOnly = false;

            // Rampart corner: 16 RoundLog.
            PieceManager.BuildPiece Big_piece6_9 = new("big", "Big_piece6_9", "assets");
            Big_piece6_9.Name.English("Spiked Rampart Corner");
            Big_piece6_9.Name.French("Angle de rempart à pointes");
            Big_piece6_9.Name.Spanish("Esquina de muralla de pinchos");
            Big_piece6_9.Description.English("A medieval fantasy building piece.");
            Big_piece6_9.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_9.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_9.RequiredItems.Add("RoundLog", 16, true);
            Big_piece6_9.Category.Set("Medieval Fantasy Piece");
            Big_piece6_9.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_9.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_9.SpecialProperties.NoConfig = false;
            Big_piece6_9.SpecialProperties.AdminOnly = false;

            // Four rampart stair variants numbered 1 to 4 follow; each costs 12 RoundLog, the same
            // as the x2 rampart.
            PieceManager.BuildPiece Big_piece6_10 = new("big", "Big_piece6_10", "assets");
            Big_piece6_10.Name.English("Spiked Rampart Stairs 1");
            Big_piece6_10.Name.French("Escalier de rempart à pointes 1");
            Big_piece6_10.Name.Spanish("Escaleras de muralla de pinchos 1");
            Big_piece6_10.Description.English("A medieval fantasy building piece.");
            Big_piece6_10.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_10.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_10.RequiredItems.Add("RoundLog", 12, true);
            Big_piece6_10.Category.Set("Medieval Fantasy Piece");
            Big_piece6_10.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_10.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_10.SpecialProperties.NoConfig = false;
            Big_piece6_10.SpecialProperties.AdminOnly = false;

            // Stairs 2, 12 RoundLog.
            PieceManager.BuildPiece Big_piece6_11 = new("big", "Big_piece6_11", "assets");
            Big_piece6_11.Name.English("Spiked Rampart Stairs 2");
            Big_piece6_11.Name.French("Escalier de rempart à pointes 2");
            Big_piece6_11.Name.Spanish("Escaleras de muralla de pinchos 2");
            Big_piece6_11.Description.English("A medieval fantasy building piece.");
            Big_piece6_11.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_11.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_11.RequiredItems.Add("RoundLog", 12, true);
            Big_piece6_11.Category.Set("Medieval Fantasy Piece");
            Big_piece6_11.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_11.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_11.SpecialProperties.NoConfig = false;
            Big_piece6_11.SpecialProperties.AdminOnly = false;

            // Stairs 3, 12 RoundLog.
            PieceManager.BuildPiece Big_piece6_12 = new("big", "Big_piece6_12", "assets");
            Big_piece6_12.Name.English("Spiked Rampart Stairs 3");
            Big_piece6_12.Name.French("Escalier de rempart à pointes 3");
            Big_piece6_12.Name.Spanish("Escaleras de muralla de pinchos 3");
            Big_piece6_12.Description.English("A medieval fantasy building piece.");
            Big_piece6_12.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_12.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_12.RequiredItems.Add("RoundLog", 12, true);
            Big_piece6_12.Category.Set("Medieval Fantasy Piece");
            Big_piece6_12.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_12.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_12.SpecialProperties.NoConfig = false;
            Big_piece6_12.SpecialProperties.AdminOnly = false;

            // Stairs 4; the four stair pieces together take 48 RoundLog.
            PieceManager.BuildPiece Big_piece6_13 = new("big", "Big_piece6_13", "assets");
            Big_piece6_13.Name.English("Spiked Rampart Stairs 4");
            Big_piece6_13.Name.French("Escalier de rempart à pointes 4");
            Big_piece6_13.Name.Spanish("Escaleras de muralla de pinchos 4");
            Big_piece6_13.Description.English("A medieval fantasy building piece.");
            Big_piece6_13.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece6_13.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece6_13.RequiredItems.Add("RoundLog", 12, true);
            Big_piece6_13.Category.Set("Medieval Fantasy Piece");
            Big_piece6_13.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece6_13.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece6_13.SpecialProperties.NoConfig = false;
            Big_piece6_13.SpecialProperties.AdminOnly = false;

            // Wooden stairs cost 2 RoundLog per step of their number plus 1: x2 is 2 × 2 + 1 = 5.
            PieceManager.BuildPiece Big_piece7_1 = new("big", "Big_piece7_1", "assets");
            Big_piece7_1.Name.English("Wooden Stairs x2");
            Big_piece7_1.Name.French("Escalier en bois x2");
            Big_piece7_1.Name.Spanish("Escalera de madera x2");
            Big_piece7_1.Description.English("A medieval fantasy building piece.");
            Big_piece7_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece7_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece7_1.RequiredItems.Add("RoundLog", 5, true);
            Big_piece7_1.Category.Set("Medieval Fantasy Piece");
            Big_piece7_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece7_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece7_1.SpecialProperties.NoConfig = false;
            Big_piece7_1.SpecialProperties.AdminOnly = false;

            // x3: 2 × 3 + 1 = 7 RoundLog.
            PieceManager.BuildPiece Big_piece7_2 = new("big", "Big_piece7_2", "assets");
            Big_piece7_2.Name.English("Wooden Stairs x3");
            Big_piece7_2.Name.French("Escalier en bois x3");
            Big_piece7_2.Name.Spanish("Escalera de madera x3");
            Big_piece7_2.Description.English("A medieval fantasy building piece.");
            Big_piece7_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece7_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece7_2.RequiredItems.Add("RoundLog", 7, true);
            Big_piece7_2.Category.Set("Medieval Fantasy Piece");
            Big_piece7_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece7_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece7_2.SpecialProperties.NoConfig = false;
            Big_piece7_2.SpecialProperties.AdminOnly = false;

            // x4: 2 × 4 + 1 = 9 RoundLog.
            PieceManager.BuildPiece Big_piece7_3 = new("big", "Big_piece7_3", "assets");
            Big_piece7_3.Name.English("Wooden Stairs x4");
            Big_piece7_3.Name.French("Escalier en bois x4");
            Big_piece7_3.Name.Spanish("Escalera de madera x4");
            Big_piece7_3.Description.English("A medieval fantasy building piece.");
            Big_piece7_3.Description.French("Une pièce de construction médiévale fantastique.");
            Big_piece7_3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_piece7_3.RequiredItems.Add("RoundLog", 9, true);
            Big_piece7_3.Category.Set("Medieval Fantasy Piece");
            Big_piece7_3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_piece7_3.Tool.Add("Hammer");

            // per-piece special properties
            Big_piece7_3.SpecialProperties.NoConfig = false;
            Big_piece7_3.SpecialProperties.AdminOnly = false;

            // Short roofs cost half a RoundLog per square unit: 2x4 is 8, so 4.
            PieceManager.BuildPiece Big_Techo_Corto1 = new("big", "Big_Techo_Corto1", "assets");
            Big_Techo_Corto1.Name.English("Short Roof 2x4");
            Big_Techo_Corto1.Name.French("Toit court 2x4");
            Big_Techo_Corto1.Name.Spanish("Techo corto 2x4");
            Big_Techo_Corto1.Description.English("A medieval fantasy building piece.");
            Big_Techo_Corto1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Corto1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Corto1.RequiredItems.Add("RoundLog", 4, true);
            Big_Techo_Corto1.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Corto1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Corto1.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Corto1.SpecialProperties.NoConfig = false;
            Big_Techo_Corto1.SpecialProperties.AdminOnly = false;

            // Short roof 4x4: 16 halved to 8.
            PieceManager.BuildPiece Big_Techo_Corto2 = new("big", "Big_Techo_Corto2", "assets");
            Big_Techo_Corto2.Name.English("Short Roof 4x4");
            Big_Techo_Corto2.Name.French("Toit court 4x4");
            Big_Techo_Corto2.Name.Spanish("Techo corto 4x4");
            Big_Techo_Corto2.Description.English("A medieval fantasy building piece.");
            Big_Techo_Corto2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Corto2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Corto2.RequiredItems.Add("RoundLog", 8, true);
            Big_Techo_Corto2.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Corto2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Corto2.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Corto2.SpecialProperties.NoConfig = false;
            Big_Techo_Corto2.SpecialProperties.AdminOnly = false;

            // Roof center 1: 6 RoundLog.
            PieceManager.BuildPiece Big_Techo_Corto3 = new("big", "Big_Techo_Corto3", "assets");
            Big_Techo_Corto3.Name.English("Roof Center 1");
            Big_Techo_Corto3.Name.French("Faîte de toit 1");
            Big_Techo_Corto3.Name.Spanish("Cumbrera de techo 1");
            Big_Techo_Corto3.Description.English("A medieval fantasy building piece.");
            Big_Techo_Corto3.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Corto3.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Corto3.RequiredItems.Add("RoundLog", 6, true);
            Big_Techo_Corto3.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Corto3.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Corto3.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Corto3.SpecialProperties.NoConfig = false;
            Big_Techo_Corto3.SpecialProperties.AdminOnly = false;

            // Roof center 2: 12 RoundLog, twice center 1.
            PieceManager.BuildPiece Big_Techo_Corto4 = new("big", "Big_Techo_Corto4", "assets");
            Big_Techo_Corto4.Name.English("Roof Center 2");
            Big_Techo_Corto4.Name.French("Faîte de toit 2");
            Big_Techo_Corto4.Name.Spanish("Cumbrera de techo 2");
            Big_Techo_Corto4.Description.English("A medieval fantasy building piece.");
            Big_Techo_Corto4.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Corto4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Corto4.RequiredItems.Add("RoundLog", 12, true);
            Big_Techo_Corto4.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Corto4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Corto4.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Corto4.SpecialProperties.NoConfig = false;
            Big_Techo_Corto4.SpecialProperties.AdminOnly = false;

            // Medium roof 2x4 takes 5 RoundLog, one more than the short 2x4.
            PieceManager.BuildPiece Big_Techo_Medio1 = new("big", "Big_Techo_Medio1", "assets");
            Big_Techo_Medio1.Name.English("Medium Roof 2x4");
            Big_Techo_Medio1.Name.French("Toit moyen 2x4");
            Big_Techo_Medio1.Name.Spanish("Techo medio 2x4");
            Big_Techo_Medio1.Description.English("A medieval fantasy building piece.");
            Big_Techo_Medio1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Medio1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Medio1.RequiredItems.Add("RoundLog", 5, true);
            Big_Techo_Medio1.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Medio1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Medio1.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Medio1.SpecialProperties.NoConfig = false;
            Big_Techo_Medio1.SpecialProperties.AdminOnly = false;

            // Medium roof 4x4 takes 10, twice the medium 2x4.
            PieceManager.BuildPiece Big_Techo_Medio2 = new("big", "Big_Techo_Medio2", "assets");
            Big_Techo_Medio2.Name.English("Medium Roof 4x4");
            Big_Techo_Medio2.Name.French("Toit moyen 4x4");
            Big_Techo_Medio2.Name.Spanish("Techo medio 4x4");
            Big_Techo_Medio2.Description.English("A medieval fantasy building piece.");
            Big_Techo_Medio2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Medio2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Medio2.RequiredItems.Add("RoundLog", 10, true);
            Big_Techo_Medio2.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Medio2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Medio2.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Medio2.SpecialProperties.NoConfig = false;
            Big_Techo_Medio2.SpecialProperties.AdminOnly = false;

            // Medium roof corner 1: 12 RoundLog.
            PieceManager.BuildPiece Big_Techo_Medio4 = new("big", "Big_Techo_Medio4", "assets");
            Big_Techo_Medio4.Name.English("Medium Roof Corner 1");
            Big_Techo_Medio4.Name.French("Angle de toit moyen 1");
            Big_Techo_Medio4.Name.Spanish("Esquina de techo medio 1");
            Big_Techo_Medio4.Description.English("A medieval fantasy building piece.");
            Big_Techo_Medio4.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Medio4.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Medio4.RequiredItems.Add("RoundLog", 12, true);
            Big_Techo_Medio4.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Medio4.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Medio4.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Medio4.SpecialProperties.NoConfig = false;
            Big_Techo_Medio4.SpecialProperties.AdminOnly = false;

            // Medium roof corner 3, also 12 RoundLog.
            PieceManager.BuildPiece Big_Techo_Medio6 = new("big", "Big_Techo_Medio6", "assets");
            Big_Techo_Medio6.Name.English("Medium Roof Corner 3");
            Big_Techo_Medio6.Name.French("Angle de toit moyen 3");
            Big_Techo_Medio6.Name.Spanish("Esquina de techo medio 3");
            Big_Techo_Medio6.Description.English("A medieval fantasy building piece.");
            Big_Techo_Medio6.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Medio6.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Medio6.RequiredItems.Add("RoundLog", 12, true);
            Big_Techo_Medio6.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Medio6.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Medio6.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Medio6.SpecialProperties.NoConfig = false;
            Big_Techo_Medio6.SpecialProperties.AdminOnly = false;

            // High roof center 1: 7 RoundLog.
            PieceManager.BuildPiece Big_Techo_Medio7 = new("big", "Big_Techo_Medio7", "assets");
            Big_Techo_Medio7.Name.English("High Roof Center 1");
            Big_Techo_Medio7.Name.French("Faîte de toit haut 1");
            Big_Techo_Medio7.Name.Spanish("Cumbrera de techo alto 1");
            Big_Techo_Medio7.Description.English("A medieval fantasy building piece.");
            Big_Techo_Medio7.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Techo_Medio7.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Techo_Medio7.RequiredItems.Add("RoundLog", 7, true);
            Big_Techo_Medio7.Category.Set("Medieval Fantasy Piece");
            Big_Techo_Medio7.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Techo_Medio7.Tool.Add("Hammer");

            // per-piece special properties
            Big_Techo_Medio7.SpecialProperties.NoConfig = false;
            Big_Techo_Medio7.SpecialProperties.AdminOnly = false;

            // Window 1: 3 RoundLog.
            PieceManager.BuildPiece Big_Ventana1_1 = new("big", "Big_Ventana1_1", "assets");
            Big_Ventana1_1.Name.English("Window 1");
            Big_Ventana1_1.Name.French("Fenêtre 1");
            Big_Ventana1_1.Name.Spanish("Ventana 1");
            Big_Ventana1_1.Description.English("A medieval fantasy building piece.");
            Big_Ventana1_1.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Ventana1_1.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Ventana1_1.RequiredItems.Add("RoundLog", 3, true);
            Big_Ventana1_1.Category.Set("Medieval Fantasy Piece");
            Big_Ventana1_1.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Ventana1_1.Tool.Add("Hammer");

            // per-piece special properties
            Big_Ventana1_1.SpecialProperties.NoConfig = false;
            Big_Ventana1_1.SpecialProperties.AdminOnly = false;

            // Window 2 takes 8 RoundLog; it is the last piece constructed before the admin-only
            // loop.
            PieceManager.BuildPiece Big_Ventana1_2 = new("big", "Big_Ventana1_2", "assets");
            Big_Ventana1_2.Name.English("Window 2");
            Big_Ventana1_2.Name.French("Fenêtre 2");
            Big_Ventana1_2.Name.Spanish("Ventana 2");
            Big_Ventana1_2.Description.English("A medieval fantasy building piece.");
            Big_Ventana1_2.Description.French("Une pièce de construction médiévale fantastique.");
            Big_Ventana1_2.Description.Spanish("Una pieza de construcción medieval de fantasía.");
            Big_Ventana1_2.RequiredItems.Add("RoundLog", 8, true);
            Big_Ventana1_2.Category.Set("Medieval Fantasy Piece");
            Big_Ventana1_2.Crafting.Set(PieceManager.CraftingTable.Workbench);
            Big_Ventana1_2.Tool.Add("Hammer");

            // per-piece special properties
            Big_Ventana1_2.SpecialProperties.NoConfig = false;
            Big_Ventana1_2.SpecialProperties.AdminOnly = false;

            // per-piece settings ("2 - Admin Only" group)
            foreach (PieceManager.BuildPiece piece in PieceManager.BuildPiece.registeredPieces)
            {
                // Binds one toggle per registered piece in the "2 - Admin Only" group, named after
                // the loaded prefab and defaulting to Off; it goes through config, so it is
                // server-synced and its description gets the synced note.
                ConfigEntry<Toggle> entry = config("2 - Admin Only", piece.Prefab.name, Toggle.Off,
                    "If on, only server admins can build " + piece.Prefab.name + ". Applies when players (re)connect.");
                // Initial value is the OR of the two toggles: global Off and entry On gives true,
                // global On and entry Off gives true, both Off gives false.
                piece.SpecialProperties.AdminOnly = _adminOnlyAll.Value == Toggle.On || entry.Value == Toggle.On;
                // Recomputes when this piece's own entry changes, including values changed by
                // Config.Reload when the watcher picks up an edited file.
                entry.SettingChanged += (_, _) =>
                    piece.SpecialProperties.AdminOnly = _adminOnlyAll.Value == Toggle.On || entry.Value == Toggle.On;
                // Each iteration adds its own handler to the global toggle, so flipping it updates
                // every piece; a foreach variable is fresh per iteration, so each lambda captures
                // its own piece and entry rather than the last ones.
                _adminOnlyAll.SettingChanged += (_, _) =>
                    piece.SpecialProperties.AdminOnly = _adminOnlyAll.Value == Toggle.On || entry.Value == Toggle.On;
            }

            // Patches every Harmony-annotated class in this assembly, which includes the
            // ZNetScene.Awake postfix; that postfix reads registeredPieces only when the scene
            // wakes, after the pieces above exist.
            _harmony.PatchAll(Assembly.GetExecutingAssembly());
            // Started after every entry is bound, so a reload triggered by the watcher always
            // finds the full set of entries.
            SetupWatcher();
            // One write of the .cfg with all entries, in place of one write per Bind while
            // auto-save was off.
            Config.Save();
            // Auto-save is switched back on only if it was on when Awake began; otherwise it stays
            // off as it was.
            if (saveOnConfigSet)
            {
                Config.SaveOnConfigSet = saveOnConfigSet;
            }
        }

        /// <summary>
        /// Writes the config once more without reloading, then disposes the watcher so no further
        /// file events reach this object.
        /// </summary>
        private void OnDestroy()
        {
            SaveWithRespectToConfigSet(false);
            _watcher?.Dispose();
        }
        /// <summary>
        /// Creates the watcher on the config directory, routes its events to ReadConfigValues and
        /// keeps it in _watcher for OnDestroy.
        /// </summary>
        private void SetupWatcher()
        {
            // Filters on the exact config file name inside BepInEx's config directory, the same
            // file the plugin's Config uses.
            FileSystemWatcher watcher = new(BepInEx.Paths.ConfigPath, ConfigFileName);
            // Changed, Created and Renamed all go to one handler; Deleted is not subscribed, so
            // removing the file triggers nothing.
            watcher.Changed += ReadConfigValues;
            watcher.Created += ReadConfigValues;
            watcher.Renamed += ReadConfigValues;
            // Subfolders are watched too, so a file with the same name inside one of them also
            // triggers a reload of the main config.
            watcher.IncludeSubdirectories = true;
            // Events are marshalled through BepInEx's synchronizing object onto the Unity main
            // thread rather than a thread-pool thread, so the handler runs alongside the game code
            // that reads Config and the pieces.
            watcher.SynchronizingObject = BepInEx.ThreadingHelper.SynchronizingObject;
            // Raising is enabled last, after the handlers and options are in place, so no event
            // fires against a half-set-up watcher.
            watcher.EnableRaisingEvents = true;
            _watcher = watcher;
        }

        /// <summary>
        /// Handles every watcher event: drops events within RELOAD_DELAY of the last reload, checks
        /// that the file exists, then reloads and saves under _reloadLock, logging failures instead
        /// of throwing.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            // UTC, so the clocks going back an hour in autumn do not hold every reload back for
            // that hour.
            DateTime now = DateTime.UtcNow;
            // Example: last reload at tick 50,000,000 and an event at 55,000,000 give 5,000,000
            // ticks, half a second, which is below 10,000,000, so the event is dropped.
            long ticksSinceLastReload = now.Ticks - _lastConfigReloadTime.Ticks;
            if (ticksSinceLastReload < RELOAD_DELAY)
            {
                return;
            }

            // Serializes reloads so two handlers never run Reload and Save on this instance at the
            // same time.
            lock (_reloadLock)
            {
                // A save that replaces the file or a rename can leave no file for a moment; this
                // return also skips the timestamp update, so the next event is not throttled.
                if (!File.Exists(ConfigFileFullPath))
                {
                    MedievalfantasypiecesLogger.LogWarning(
                        "Config file does not exist. Skipping reload.");
                    return;
                }

                try
                {
                    MedievalfantasypiecesLogger.LogDebug("Reloading configuration...");
                    // Reload reads the file into the entries and raises SettingChanged for changed
                    // values, so the admin-only handlers recompute; the Save that follows writes
                    // the file, whose own watcher event is dropped if it arrives within a second
                    // of now.
                    SaveWithRespectToConfigSet(true);
                    MedievalfantasypiecesLogger.LogInfo(
                        "Configuration reload complete.");
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged; the timestamp below is still updated,
                    // so another event within the next second is ignored.
                    MedievalfantasypiecesLogger.LogError(
                        $"Error reloading configuration: {ex.Message}");
                }
            }

            // Uses the time captured before the reload, so the one-second window is measured from
            // when this event was handled, not from when the save finished.
            _lastConfigReloadTime = now;
        }

        /// <summary>
        /// Saves the config, optionally reloading from disk first, with SaveOnConfigSet off
        /// meanwhile so values set by Reload do not each trigger a write; the watcher calls it with
        /// true, OnDestroy with false.
        /// </summary>
        private void SaveWithRespectToConfigSet(bool reload = false)
        {
            bool saveOnConfigSet = Config.SaveOnConfigSet;
            Config.SaveOnConfigSet = false;
            try
            {
                // Reload first so the Save that follows writes back what was just read, together
                // with the current value of every bound entry.
                if (reload)
                    Config.Reload();
                Config.Save();
            }
            finally
            {
                // Also when the file fails to parse, so later changes are still saved.
                if (saveOnConfigSet)
                {
                    Config.SaveOnConfigSet = saveOnConfigSet;
                }
            }
        }

        /// <summary>
        /// Holder for per-entry display hints in the shape the ConfigurationManager plugin reads by
        /// reflection from a ConfigDescription's tags; every field is nullable, so an unset hint
        /// leaves that reader's default in place, and UsedImplicitly tells JetBrains analyzers the
        /// fields are read without direct references.
        /// </summary>
        private class ConfigurationManagerAttributes
        {
            [UsedImplicitly] public int? Order;
            [UsedImplicitly] public bool? Browsable;
            [UsedImplicitly] public string? Category;
            [UsedImplicitly] public Action<ConfigEntryBase>? CustomDrawer;
        }

        /// <summary>
        /// Acceptable-value descriptor for KeyboardShortcut entries that does no checking; it only
        /// adds a list of supported key codes to the setting's description in the .cfg file.
        /// </summary>
        private class AcceptableShortcuts : AcceptableValueBase
        {
            public AcceptableShortcuts() : base(typeof(KeyboardShortcut))
            {
            }

            /// <summary>
            /// Clamp returns the input unchanged and IsValid accepts anything, so any shortcut
            /// value is kept exactly as given.
            /// </summary>
            public override object Clamp(object value) => value;
            public override bool IsValid(object value) => true;

            /// <summary>
            /// Joins every key code the current UnityInput reports as supported with commas after a
            /// fixed prefix.
            /// </summary>
            public override string ToDescriptionString() =>
                "# Acceptable values: " + string.Join(", ", BepInEx.UnityInput.Current.SupportedKeyCodes);
        }

        #region ConfigOptions

        /// <summary>
        /// Harmony instance keyed by the GUID; created with the plugin object before Awake runs,
        /// where PatchAll is called on it.
        /// </summary>
        private readonly Harmony _harmony = new(ModGUID);

        /// <summary>
        /// Lock object for ReadConfigValues, one per plugin instance.
        /// </summary>
        private readonly object _reloadLock = new();

        /// <summary>
        /// Central binder: tags the description with the sync note, binds the entry in Config,
        /// registers it with ConfigSync and records whether it is synchronized. Example:
        /// description "X" with the default true becomes "X [Synced with Server]"; acceptable
        /// values and tags carry over unchanged.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description,
            bool synchronizedSetting = true)
        {
            ConfigDescription extendedDescription =
                new(
                    description.Description +
                    (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"),
                    description.AcceptableValues, description.Tags);
            // When the file already holds a value for this group and name, Bind returns an entry
            // carrying that value rather than the default.
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);

            SyncedConfigEntry<T> syncedConfigEntry = ConfigSync.AddConfigEntry(configEntry);
            // Every call in this file uses the default true, so all entries bound here are
            // synchronized.
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;

            return configEntry;
        }

        /// <summary>
        /// String overload that wraps the text in a ConfigDescription with no acceptable values or
        /// tags and defers to the overload above.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, string description,
            bool synchronizedSetting = true)
        {
            return config(group, name, value, new ConfigDescription(description), synchronizedSetting);
        }

        #endregion
    }

    /// <summary>
    /// Postfix on ZNetScene.Awake, run after the original Awake so the scene's GetPrefab can
    /// resolve names; Priority.Last orders it after other patches on the same method.
    /// </summary>
    [HarmonyPatch(typeof(ZNetScene), "Awake")]
    [HarmonyPriority(Priority.Last)]
    static class FixPinkEffectsPatch
    {
        /// <summary>
        /// For each registered piece with a loaded prefab, swaps effect prefabs in the EffectLists
        /// of its Piece, WearNTear and Door components and logs the total count.
        /// </summary>
        static void Postfix(ZNetScene __instance)
        {
            // Running total across all pieces and all effect lists.
            int swapped = 0;

            foreach (var piece in PieceManager.BuildPiece.registeredPieces)
            {
                // Unity's overloaded == also treats a destroyed prefab as null, so such pieces are
                // skipped along with unloaded ones.
                if (piece.Prefab == null) continue;

                // Piece.m_placeEffect
                var pieceComponent = piece.Prefab.GetComponent<Piece>();
                // Piece carries only the place effect; a prefab without a Piece component
                // contributes nothing here.
                if (pieceComponent != null) swapped += Swap(__instance, pieceComponent.m_placeEffect);

                // WearNTear.m_destroyedEffect / m_hitEffect / m_switchEffect
                var wnt = piece.Prefab.GetComponent<WearNTear>();
                // Destroyed, hit and switch effects are checked only on prefabs that have a
                // WearNTear component.
                if (wnt != null)
                {
                    swapped += Swap(__instance, wnt.m_destroyedEffect);
                    swapped += Swap(__instance, wnt.m_hitEffect);
                    swapped += Swap(__instance, wnt.m_switchEffect);
                }

                // Door.m_openEffects / m_closeEffects (also EffectList)
                var door = piece.Prefab.GetComponent<Door>();
                // Open and close effects exist only on prefabs with a Door component; all other
                // pieces skip this block.
                if (door != null)
                {
                    swapped += Swap(__instance, door.m_openEffects);
                    swapped += Swap(__instance, door.m_closeEffects);
                }
            }

            // Logs the total swapped across all pieces and lists; 0 means every effect entry
            // already held the scene's own prefab or had no match by name.
            MedievalfantasypiecesPlugin.MedievalfantasypiecesLogger.LogInfo($"Efectos cambiados por los vanilla: {swapped}");
        }

        // Change to real prefabs when the name exists.
        static int Swap(ZNetScene scene, EffectList? list)
        {
            // A null list or a null array yields 0 without touching anything.
            if (list?.m_effectPrefabs == null) return 0;
            int swapped = 0;

            foreach (var data in list.m_effectPrefabs)
            {
                // Entries with no data or no prefab are skipped and not counted.
                if (data?.m_prefab == null)
                {
                    continue;
                }
                // Looks up by the current prefab's name: an entry whose prefab is named N is
                // replaced by the scene's prefab named N when one exists.
                var real = scene.GetPrefab(data.m_prefab.name);
                // Skipped when nothing is found or when the entry already holds the same object,
                // so the count reflects only actual replacements.
                if (real != null && real != data.m_prefab)
                {
                    // Assigning a field of the foreach variable compiles only for a reference
                    // type, so this updates the entry held in the list itself.
                    data.m_prefab = real;
                    swapped++;
                }
            }
            // Number of entries replaced in this one list, added by the caller to its running
            // total.
            return swapped;
        }
    }
}

// Stand-in for PieceManager, the library that puts a plugin's build pieces into the game: a small working
// replacement. It loads each piece's prefab from the plugin's embedded asset bundle and, at every world load, adds
// the piece to the scene, fills its Piece component and puts it into its tools' build menus.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace PieceManager
{
    public enum CraftingTable
    {
        Workbench,
        StoneCutter
    }

    /// <summary>
    /// A text in several languages; a language without its own text shows the English one.
    /// </summary>
    public class LocalizeKey
    {
        private readonly Dictionary<string, string> _texts = new();

        public LocalizeKey English(string text) => Set("English", text);
        public LocalizeKey French(string text) => Set("French", text);
        public LocalizeKey Spanish(string text) => Set("Spanish", text);

        internal string In(string language) =>
            _texts.TryGetValue(language, out string? text) ? text : _texts.GetValueOrDefault("English", "");

        private LocalizeKey Set(string language, string text)
        {
            _texts[language] = text;
            return this;
        }
    }

    internal readonly record struct Requirement(string Item, int Amount, bool Recover);

    public class RequiredItemList
    {
        internal readonly List<Requirement> Requirements = new();

        public void Add(string item, int amount, bool recover = false) => Requirements.Add(new(item, amount, recover));
    }

    public class BuildPieceCategory
    {
        internal string Category = "";

        public void Set(string category) => Category = category;
    }

    public class CraftingStationSetting
    {
        internal CraftingTable Table = CraftingTable.Workbench;

        public void Set(CraftingTable table) => Table = table;
    }

    public class ToolList
    {
        internal readonly List<string> Tools = new();

        public void Add(string tool) => Tools.Add(tool);
    }

    public class SpecialProperties
    {
        /// <summary>
        /// Leaves the piece out of the plugin's config: it keeps the costs and station set in code.
        /// </summary>
        public bool NoConfig;

        /// <summary>
        /// Leaves the piece out of the build menu of a player who is no admin, from the next world load on.
        /// </summary>
        public bool AdminOnly;
    }

    public class BuildPiece
    {
        /// <summary>
        /// When on, each piece without NoConfig gets its station and costs as settings in the plugin's config.
        /// </summary>
        public static bool ConfigurationEnabled;

        public static readonly List<BuildPiece> registeredPieces = new();

        /// <summary>
        /// Each bundle is loaded once, by its resource name, however many pieces it holds.
        /// </summary>
        private static readonly Dictionary<string, AssetBundle> _bundles = new();

        private readonly Assembly _pluginAssembly;
        private ConfigEntry<CraftingTable>? _craftingStationConfig;
        private ConfigEntry<string>? _craftingCostsConfig;

        public readonly GameObject Prefab;
        public readonly LocalizeKey Name = new();
        public readonly LocalizeKey Description = new();
        public readonly RequiredItemList RequiredItems = new();
        public readonly BuildPieceCategory Category = new();
        public readonly CraftingStationSetting Crafting = new();
        public readonly ToolList Tool = new();
        public readonly SpecialProperties SpecialProperties = new();

        /// <summary>
        /// Puts the pieces into each world as it loads: a postfix on ZNetScene.Awake at normal priority.
        /// </summary>
        static BuildPiece()
        {
            new Harmony("PieceManager").Patch(AccessTools.Method(typeof(ZNetScene), "Awake"),
                postfix: new HarmonyMethod(AccessTools.Method(typeof(BuildPiece), nameof(AddPiecesToWorld))));
        }

        /// <summary>
        /// The bundle is the calling plugin's embedded resource "assembly.folder.bundle". NoInlining keeps the
        /// plugin as the calling assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildPiece(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            _pluginAssembly = Assembly.GetCallingAssembly();
            string resource = _pluginAssembly.GetName().Name + "." + folderName + "." + assetBundleFileName;
            if (!_bundles.TryGetValue(resource, out AssetBundle? bundle))
            {
                bundle = AssetBundle.LoadFromStream(_pluginAssembly.GetManifestResourceStream(resource)
                    ?? throw new ArgumentException("The plugin embeds no asset bundle " + resource));
                _bundles[resource] = bundle;
            }
            Prefab = bundle.LoadAsset<GameObject>(prefabName)
                ?? throw new ArgumentException("Asset bundle " + assetBundleFileName + " holds no prefab " + prefabName);
            registeredPieces.Add(this);
        }

        /// <summary>
        /// Whether the piece's station and costs come from its settings rather than from code.
        /// </summary>
        private bool HasConfig => ConfigurationEnabled && !SpecialProperties.NoConfig;

        private static void AddPiecesToWorld(ZNetScene __instance)
        {
            BindConfigs();
            foreach (BuildPiece piece in registeredPieces)
            {
                piece.AddTo(__instance);
            }
        }

        /// <summary>
        /// Binds the settings of the pieces that have none yet, which is all of them at the first world load. Each
        /// plugin is looked up once and its file written once, not once a setting.
        /// </summary>
        private static void BindConfigs()
        {
            foreach (IGrouping<Assembly, BuildPiece> pieces in registeredPieces
                         .Where(piece => piece.HasConfig && piece._craftingStationConfig == null)
                         .GroupBy(piece => piece._pluginAssembly))
            {
                ConfigFile config = UnityEngine.Object.FindObjectsOfType<BaseUnityPlugin>()
                    .First(plugin => plugin.GetType().Assembly == pieces.Key).Config;
                bool saveOnConfigSet = config.SaveOnConfigSet;
                config.SaveOnConfigSet = false;
                foreach (BuildPiece piece in pieces)
                {
                    piece.BindConfig(config);
                }
                config.SaveOnConfigSet = saveOnConfigSet;
                if (saveOnConfigSet)
                {
                    config.Save();
                }
            }
        }

        private void AddTo(ZNetScene scene)
        {
            if (!scene.m_prefabs.Contains(Prefab))
            {
                scene.m_prefabs.Add(Prefab);
            }

            CraftingTable table = Crafting.Table;
            List<Requirement> requirements = RequiredItems.Requirements;
            if (HasConfig)
            {
                table = _craftingStationConfig!.Value;
                requirements = ParseCosts(_craftingCostsConfig!.Value);
            }

            Piece piece = Prefab.GetComponent<Piece>() ?? Prefab.AddComponent<Piece>();
            string token = "piece_" + Prefab.name.ToLowerInvariant();
            string language = Localization.instance.GetSelectedLanguage();
            Localization.instance.AddWord(token, Name.In(language));
            Localization.instance.AddWord(token + "_description", Description.In(language));
            piece.m_name = "$" + token;
            piece.m_description = "$" + token + "_description";
            piece.m_category = Category.Category;
            piece.m_craftingStation = scene.GetPrefab(table == CraftingTable.StoneCutter ? "piece_stonecutter" : "piece_workbench")
                ?.GetComponent<CraftingStation>();
            // An item the game does not know is left out rather than breaking the world load.
            piece.m_resources = requirements
                .Select(requirement => (Item: scene.GetPrefab(requirement.Item)?.GetComponent<ItemDrop>(), requirement))
                .Where(resource => resource.Item != null)
                .Select(resource => new Piece.Requirement
                {
                    m_resItem = resource.Item!, m_amount = resource.requirement.Amount, m_recover = resource.requirement.Recover
                })
                .ToArray();

            // Taken out first and put back only when allowed, so a piece made admin-only since the last world load
            // leaves a non-admin's menu.
            bool allowed = !SpecialProperties.AdminOnly || ZNet.instance.LocalPlayerIsAdminOrHost();
            foreach (string tool in Tool.Tools)
            {
                PieceTable? pieceTable = scene.GetPrefab(tool)?.GetComponent<ItemDrop>()?.m_itemData.m_shared.m_buildPieces;
                pieceTable?.m_pieces.Remove(Prefab);
                if (allowed)
                {
                    pieceTable?.m_pieces.Add(Prefab);
                }
            }
        }

        /// <summary>
        /// Binds "Crafting Station" and "Crafting Costs" in a section named by the prefab, with the piece's own
        /// values as defaults.
        /// </summary>
        private void BindConfig(ConfigFile config)
        {
            string costs = string.Join(",", RequiredItems.Requirements.Select(requirement =>
                requirement.Item + ":" + requirement.Amount + ":" + requirement.Recover));
            _craftingStationConfig = config.Bind(Prefab.name, "Crafting Station", Crafting.Table,
                new ConfigDescription("Crafting station where " + Prefab.name + " is available."));
            _craftingCostsConfig = config.Bind(Prefab.name, "Crafting Costs", costs,
                new ConfigDescription("Item costs to build " + Prefab.name + ", as Item:Amount:Recover, comma-separated."));
        }

        /// <summary>
        /// Reads "Item:Amount:Recover" entries; Recover may be left out, and an entry that does not parse is skipped.
        /// </summary>
        private static List<Requirement> ParseCosts(string costs)
        {
            List<Requirement> requirements = new();
            foreach (string entry in costs.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                string[] parts = entry.Split(':', StringSplitOptions.TrimEntries);
                bool recover = false;
                if (parts.Length >= 2 && int.TryParse(parts[1], out int amount) && (parts.Length == 2 || bool.TryParse(parts[2], out recover)))
                {
                    requirements.Add(new(parts[0], amount, recover));
                }
            }
            return requirements;
        }
    }
}

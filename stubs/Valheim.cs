// Stand-in for the game Valheim's own types (global namespace, as in the game), which do not run here: the
// fields the plugin and PieceManager use, and a ZNetScene holding the few game prefabs that the pieces name.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance = null!;

    /// <summary>
    /// The game's own prefabs, made once per process as the game loads them once, so a later world load finds
    /// the same objects an earlier one pointed at.
    /// </summary>
    private static readonly List<GameObject> _gamePrefabs = CreateGamePrefabs();

    public List<GameObject> m_prefabs = new(_gamePrefabs);

    public GameObject? GetPrefab(string name) => m_prefabs.Find(prefab => prefab.name == name);

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The items the pieces cost, the Hammer with its build menu, the two crafting stations and the effect
    /// prefabs that the pieces' effects are named after.
    /// </summary>
    private static List<GameObject> CreateGamePrefabs()
    {
        List<GameObject> prefabs = new();
        foreach (string item in new[] { "Wood", "FineWood", "Stone", "Coal", "RoundLog", "Hammer" })
        {
            GameObject prefab = new(item);
            prefab.AddComponent<ItemDrop>();
            prefabs.Add(prefab);
        }
        prefabs[^1].GetComponent<ItemDrop>()!.m_itemData.m_shared.m_buildPieces = new PieceTable();

        foreach (string station in new[] { "piece_workbench", "piece_stonecutter" })
        {
            GameObject prefab = new(station);
            prefab.AddComponent<CraftingStation>();
            prefabs.Add(prefab);
        }
        prefabs.Add(new GameObject("sfx_build_hammer_wood"));
        prefabs.Add(new GameObject("vfx_Place_wood"));
        return prefabs;
    }
}

public class ZNet : MonoBehaviour
{
    public static ZNet instance = null!;

    /// <summary>
    /// Set by the host: whether the player who joins is a server admin or hosts the world.
    /// </summary>
    public bool m_localPlayerIsAdmin;

    private void Awake()
    {
        instance = this;
    }

    public bool LocalPlayerIsAdminOrHost() => m_localPlayerIsAdmin;
}

public class Piece : MonoBehaviour
{
    public string m_name = "";
    public string m_description = "";
    public string m_category = "";
    public CraftingStation? m_craftingStation;
    public Requirement[] m_resources = Array.Empty<Requirement>();
    public EffectList m_placeEffect = new();

    public class Requirement
    {
        public ItemDrop m_resItem = null!;
        public int m_amount;
        public bool m_recover;
    }
}

public class WearNTear : MonoBehaviour
{
    public EffectList m_destroyedEffect = new();
    public EffectList m_hitEffect = new();
    public EffectList m_switchEffect = new();
}

public class Door : MonoBehaviour
{
    public EffectList m_openEffects = new();
    public EffectList m_closeEffects = new();
}

public class EffectList
{
    public EffectData?[]? m_effectPrefabs = Array.Empty<EffectData>();

    public class EffectData
    {
        public GameObject? m_prefab;
    }
}

public class CraftingStation : MonoBehaviour
{
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();

    public class ItemData
    {
        public SharedData m_shared = new();

        public class SharedData
        {
            public PieceTable? m_buildPieces;
        }
    }
}

public class PieceTable
{
    public List<GameObject> m_pieces = new();
}

public class Localization
{
    private static Localization? _instance;
    private readonly Dictionary<string, string> _words = new();
    private string _language = "English";

    public static Localization instance => _instance ??= new Localization();

    public string GetSelectedLanguage() => _language;

    public void SetLanguage(string language)
    {
        _language = language;
    }

    public void AddWord(string key, string value)
    {
        _words[key] = value;
    }

    /// <summary>
    /// Replaces each $key token that has a word; other text stays as it is.
    /// </summary>
    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", match => _words.TryGetValue(match.Groups[1].Value, out string? word) ? word : match.Value);
}

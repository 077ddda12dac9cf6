using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Medievalfantasypieces.Example
{
    /// <summary>
    /// Does what BepInEx and the game do around the plugin, and no more. The tests use it too.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// As BepInEx's chainloader does: the plugin becomes a component of a manager object, so Unity calls
        /// its Awake.
        /// </summary>
        public static MedievalfantasypiecesPlugin LoadPlugin()
        {
            BepInPlugin metadata = typeof(MedievalfantasypiecesPlugin).GetCustomAttribute<BepInPlugin>()!;
            Console.WriteLine($"[Info:BepInEx] Loading [{metadata.Name} {metadata.Version}]");
            return new GameObject("BepInEx_Manager").AddComponent<MedievalfantasypiecesPlugin>();
        }

        /// <summary>
        /// As the game does when a player joins a world: the network object first, then the scene, whose Awake
        /// runs the Harmony postfixes on it.
        /// </summary>
        public static GameObject JoinWorld(bool admin)
        {
            GameObject world = new("_NetScene");
            world.AddComponent<ZNet>().m_localPlayerIsAdmin = admin;
            world.AddComponent<ZNetScene>();
            return world;
        }

        /// <summary>
        /// The pieces in the Hammer's build menu after the last world load.
        /// </summary>
        public static List<Piece> HammerPieces() =>
            ZNetScene.instance.GetPrefab("Hammer")!.GetComponent<ItemDrop>()!.m_itemData.m_shared.m_buildPieces!.m_pieces
                .Select(prefab => prefab.GetComponent<Piece>()!)
                .ToList();

        public static void PrintHammerMenu()
        {
            List<Piece> pieces = HammerPieces();
            foreach (Piece piece in pieces)
            {
                string costs = string.Join(", ", piece.m_resources.Select(requirement =>
                    requirement.m_amount + " " + requirement.m_resItem.gameObject.name + (requirement.m_recover ? " (recovered)" : "")));
                Console.WriteLine($"  {Localization.instance.Localize(piece.m_name)} [{piece.m_category}] at " +
                    $"{piece.m_craftingStation?.gameObject.name}: {costs}");
            }
            Console.WriteLine($"The Hammer's menu holds {pieces.Count} pieces.");
        }
    }

    public static class Program
    {
        /// <summary>
        /// Arguments: a language (English, French or Spanish) and "admin" for a player who is an admin.
        /// </summary>
        public static void Main(string[] args)
        {
            bool admin = args.Contains("admin", StringComparer.OrdinalIgnoreCase);
            Localization.instance.SetLanguage(args.FirstOrDefault(arg => !arg.Equals("admin", StringComparison.OrdinalIgnoreCase)) ?? "English");

            MedievalfantasypiecesPlugin plugin = Host.LoadPlugin();
            GameObject world = Host.JoinWorld(admin);
            Host.PrintHammerMenu();
            Console.WriteLine($"Config: {plugin.Config.ConfigFilePath}");
            Console.WriteLine("Edit it and type Enter to reconnect; end the input (Ctrl+D) to quit.");
            while (Console.ReadLine() != null)
            {
                Object.Destroy(world);
                world = Host.JoinWorld(admin);
                Host.PrintHammerMenu();
            }
            Object.Destroy(world);
            Object.Destroy(plugin.gameObject);
        }
    }
}

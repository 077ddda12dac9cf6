using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Medievalfantasypieces.Example;
using PieceManager;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Toggle = Medievalfantasypieces.MedievalfantasypiecesPlugin.Toggle;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Medievalfantasypieces.Tests
{
    /// <summary>
    /// Each test is a fresh game start: no config file, and no pieces or plugin patch left from an earlier
    /// plugin. The plugin is loaded and the world joined through the example's host, and its log is captured.
    /// </summary>
    public abstract class PluginTest : IDisposable
    {
        protected const string Guid = "ValriLio.Medievalfantasypieces";
        protected static readonly string ConfigPath = Path.Combine(Paths.ConfigPath, Guid + ".cfg");

        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _log = new();
        private readonly TextWriter _syncedLog;
        private GameObject? _world;

        protected PluginTest()
        {
            Directory.CreateDirectory(Paths.ConfigPath);
            File.Delete(ConfigPath);
            BuildPiece.registeredPieces.Clear();
            new Harmony(Guid).UnpatchAll(Guid);
            _syncedLog = TextWriter.Synchronized(_log);
            Console.SetOut(_syncedLog);
        }

        protected MedievalfantasypiecesPlugin Plugin { get; private set; } = null!;

        /// <summary>
        /// Lock on the synchronized writer, which the watcher's thread writes through.
        /// </summary>
        protected string Log
        {
            get
            {
                lock (_syncedLog)
                {
                    return _log.ToString();
                }
            }
        }

        protected int Reloads => Regex.Matches(Log, Regex.Escape("[Info:Medievalfantasypieces] Configuration reload complete.")).Count;

        protected void Load() => Plugin = Host.LoadPlugin();

        protected void Unload() => Object.Destroy(Plugin.gameObject);

        /// <summary>
        /// Leaves the last world, if any, and joins a new one.
        /// </summary>
        protected void Join(bool admin = false)
        {
            if (_world != null)
            {
                Object.Destroy(_world);
            }
            _world = Host.JoinWorld(admin);
        }

        protected ConfigEntry<Toggle> Entry(string section, string key) => Plugin.Config.Bind(section, key, Toggle.Off);

        protected static BuildPiece Registered(string prefabName) =>
            BuildPiece.registeredPieces.Single(piece => piece.Prefab.name == prefabName);

        /// <summary>
        /// The watcher's first reload rewrites the file on its own thread: reads the file once that is done.
        /// </summary>
        protected string ConfigText()
        {
            WaitFor(() => Reloads > 0);
            return File.ReadAllText(ConfigPath);
        }

        /// <summary>
        /// The watcher reloads at most once a second, and it sees the plugin's own first save at load: waits for
        /// that reload, then past the second, so the next edit is taken.
        /// </summary>
        protected void WaitPastDebounce()
        {
            WaitFor(() => Reloads > 0);
            Thread.Sleep(1100);
        }

        /// <summary>
        /// Saves in place, as many editors do: the file is cut to nothing, then the whole new text is written into it.
        /// </summary>
        protected static void EditConfig(params (string Old, string New)[] edits)
        {
            string text = File.ReadAllText(ConfigPath);
            foreach ((string oldText, string newText) in edits)
            {
                Assert.Contains(oldText, text);
                text = text.Replace(oldText, newText);
            }
            File.WriteAllText(ConfigPath, text);
        }

        protected static void WaitFor(Func<bool> condition)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!condition() && stopwatch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        public void Dispose()
        {
            if (_world != null)
            {
                Object.Destroy(_world);
            }
            if (Plugin != null && Plugin.gameObject.GetComponent<MedievalfantasypiecesPlugin>() != null)
            {
                Unload();
            }
            // Watcher calls queued before the unload still run a frame later: waits for them, so none of them
            // reads or rewrites the next test's file.
            ISynchronizeInvoke mainThread = ThreadingHelper.SynchronizingObject;
            mainThread.EndInvoke(mainThread.BeginInvoke(new Action(() => { }), null));
            Localization.instance.SetLanguage("English");
            Console.SetOut(_console);
        }
    }
}

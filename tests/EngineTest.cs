/*
 * Base fixture that gives each test its own engine state and undoes it afterwards. The constructor
 * clears the engine loop, points Unity's persistent and data paths into a new temporary folder,
 * and installs a new GameSettings; Dispose clears the loop, restores the settings snapshot, turns
 * ShowFertility off and deletes the folder. Tests advance time with Frames and answer file dialogs
 * through standard input with Answer. Parallel runs are disabled because all tests share this
 * static state.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using ScriptHelpers;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts with no scene, temporary data folders and default settings, and leaves the
    /// same behind.
    /// </summary>
    public abstract class EngineTest : IDisposable
    {
        protected readonly string folder = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// Field initializers run before the constructor body, so this snapshot is taken before the
        /// constructor replaces GameSettings.Instance; Dispose restores it.
        /// </summary>
        private readonly JObject settings = SerializationHelper.SerializeSettings();

        protected EngineTest()
        {
            EngineLoop.Clear();
            Application.persistentDataPath = Path.Combine(folder, "persistent");
            Application.dataPath = Path.Combine(folder, "data");
            global::GameSettings.Instance = new global::GameSettings();
        }

        protected static void Frames(int count, float length = 1f / 60)
        {
            // Each step advances the loop by length seconds, so Frames(60) at the default length
            // simulates one second.
            for (var i = 0; i < count; i++) EngineLoop.Step(length);
        }

        protected static T Find<T>(string name)
        {
            return GameObject.Find(name).GetComponent<T>();
        }

        /// <summary>
        /// The line the next file dialog reads.
        /// </summary>
        protected static void Answer(string line)
        {
            // The newline completes the line for a line reader, and an empty answer gives an empty
            // line, which the dialogs treat as cancelled.
            Console.SetIn(new StringReader(line + "\n"));
        }

        public void Dispose()
        {
            EngineLoop.Clear();
            SerializationHelper.DeserializeSettings(settings);
            SettingScripts.UserSettings.ShowFertility.val = false;
            Directory.Delete(folder, true);
        }
    }
}

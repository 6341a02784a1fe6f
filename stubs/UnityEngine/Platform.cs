// Stand-in for the Unity engine's API (not the engine): Application, PlayerPrefs, Resources, Gizmos, attributes. No rendering, physics or editor.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EvolutionSimulation");
        public static string dataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data");
    }

    /// <summary>Integer preferences kept as "key=value" lines in PlayerPrefs.txt under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Load()
        {
            var d = new Dictionary<string, string>();
            if (!File.Exists(FilePath)) return d;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                int i = line.IndexOf('=');
                if (i > 0) d[line.Substring(0, i)] = line.Substring(i + 1);
            }
            return d;
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Load().TryGetValue(key, out var s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            var d = Load();
            d[key] = value.ToString(CultureInfo.InvariantCulture);
            Directory.CreateDirectory(Application.persistentDataPath);
            // Each SetInt rewrites the file at once, unlike Unity, which holds changes in memory
            // until PlayerPrefs.Save or quit.
            File.WriteAllLines(FilePath, d.Select(kv => kv.Key + "=" + kv.Value));
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Returns null and unloads nothing, unlike Unity, which returns an AsyncOperation.
        /// </summary>
        public static object UnloadUnusedAssets() => null;
    }

    public static class Gizmos
    {
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }
}

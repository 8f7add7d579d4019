// Stand-in for Unity's engine (not Unity): the static services the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static void LoadLevel(int index) { Engine.RequestLoad(index); }
        public static void LoadLevel(string name)
        {
            int index = Engine.BuildList.FindIndex(s => s.Name == name);
            if (index < 0) Engine.Error("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            else Engine.RequestLoad(index);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Ints kept in memory and written to a plain text file ("key=value" lines) on each change.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        internal static string path;

        public static int GetInt(string key) { return values.TryGetValue(key, out var v) ? v : 0; }
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(path, lines);
        }

        internal static void Load(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0 && int.TryParse(line.Substring(eq + 1), out var v)) values[line.Substring(0, eq)] = v;
            }
        }

        internal static IEnumerable<KeyValuePair<string, int>> All { get { return values; } }
    }

    /// <summary>Loads a Sprite or AudioClip named after a placeholder file under the Resources folder.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        internal static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.Name + ":" + path;
            if (loaded.TryGetValue(key, out var asset)) return asset;
            var dir = Path.Combine(root, Path.GetDirectoryName(path));
            var file = Path.GetFileName(path);
            if (!Directory.Exists(dir) || Directory.GetFiles(dir, file + ".*").Length == 0) return null;
            // Only Sprite and AudioClip are created; any other type gives null here, while Unity's
            // Resources.Load returns a found asset of any type.
            if (systemTypeInstance == typeof(Sprite)) asset = new Sprite(file);
            else if (systemTypeInstance == typeof(AudioClip)) asset = new AudioClip(file);
            else return null;
            loaded[key] = asset;
            return asset;
        }
    }
}

// Stand-in for Unity's UnityEngine.PlayerPrefs: typed values (int, float, string kept apart) in one
// file, written through on every change. The host and the tests choose the file with SetPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        /// <summary>Points the store at a file and loads what it holds.</summary>
        public static void SetPath(string file)
        {
            path = file;
            values.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                var parts = line.Split('\t');
                if (parts.Length != 3) continue;
                var key = Unescape(parts[1]);
                var text = Unescape(parts[2]);
                var inv = CultureInfo.InvariantCulture;
                switch (parts[0])
                {
                    case "i": values[key] = int.Parse(text, inv); break;
                    case "f": values[key] = float.Parse(text, inv); break;
                    case "l": values[key] = long.Parse(text, inv); break;
                    case "b": values[key] = text == "1"; break;
                    default: values[key] = text; break;
                }
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
        static string Unescape(string s) => s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

        /// <summary>
        /// Nothing is written while no path is set, so the store then lives only in memory, whereas
        /// Unity keeps prefs in its platform store.
        /// </summary>
        static void Save()
        {
            if (path == null) return;
            var inv = CultureInfo.InvariantCulture;
            File.WriteAllLines(path, values.Select(p =>
            {
                var (kind, text) = p.Value switch
                {
                    int i => ("i", i.ToString(inv)),
                    float f => ("f", f.ToString("R", inv)),
                    long l => ("l", l.ToString(inv)),
                    bool b => ("b", b ? "1" : "0"),
                    _ => ("s", p.Value.ToString()),
                };
                return kind + "\t" + Escape(p.Key) + "\t" + Escape(text);
            }));
        }

        internal static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        internal static void Set(string key, object value) { values[key] = value; Save(); }

        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) { values.Remove(key); Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }
    }
}

// Stand-in for UnityEngine's PlayerPrefs: kept in memory and in playerprefs.json under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
        // The file's shape: one table per value type; a key sits in one table only.
        private sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        private static readonly object gate = new object();
        private static Store store;

        /// <summary>
        /// Prefs are kept in a JSON file under persistentDataPath here, unlike Unity, which uses a
        /// platform store such as the Windows registry or a macOS plist file.
        /// </summary>
        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        private static Store Data
        {
            get
            {
                if (store == null) Load();
                return store;
            }
        }

        private static void Load()
        {
            store = new Store();
            string path = FilePath;
            if (!File.Exists(path)) return;
            try
            {
                Store read = JsonSerializer.Deserialize<Store>(File.ReadAllText(path));
                if (read != null)
                {
                    store.ints = read.ints ?? store.ints;
                    store.floats = read.floats ?? store.floats;
                    store.strings = read.strings ?? store.strings;
                }
            }
            catch (JsonException)
            {
                // A damaged file starts the prefs afresh, as a lost prefs store would.
            }
        }

        private static void Write()
        {
            string path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string temp = path + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(temp, path, true);
        }

        private static void Remove(string key)
        {
            Data.ints.Remove(key);
            Data.floats.Remove(key);
            Data.strings.Remove(key);
        }

        public static void SetInt(string key, int value)
        {
            // Every set, delete and DeleteAll writes the file at once here, unlike Unity, which
            // writes prefs to disk only on Save or when the application quits.
            lock (gate) { Remove(key); Data.ints[key] = value; Write(); }
        }

        public static void SetFloat(string key, float value)
        {
            lock (gate) { Remove(key); Data.floats[key] = value; Write(); }
        }

        public static void SetString(string key, string value)
        {
            lock (gate) { Remove(key); Data.strings[key] = value ?? ""; Write(); }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            lock (gate) { int v; return Data.ints.TryGetValue(key, out v) ? v : defaultValue; }
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            lock (gate) { float v; return Data.floats.TryGetValue(key, out v) ? v : defaultValue; }
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            lock (gate) { string v; return Data.strings.TryGetValue(key, out v) ? v : defaultValue; }
        }

        public static bool HasKey(string key)
        {
            lock (gate) { return Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key) || Data.strings.ContainsKey(key); }
        }

        public static void DeleteKey(string key)
        {
            lock (gate) { Remove(key); Write(); }
        }

        public static void DeleteAll()
        {
            lock (gate) { store = new Store(); Write(); }
        }

        public static void Save()
        {
            lock (gate) { if (store != null) Write(); }
        }

        // Stand-in only: re-reads the file, as a restart of the game would.
        public static void Reload()
        {
            lock (gate) { Load(); }
        }

        // Stand-in only: every key with its value as text, sorted by key (the host's `prefs` command).
        public static IEnumerable<KeyValuePair<string, string>> All()
        {
            lock (gate)
            {
                List<KeyValuePair<string, string>> all = new List<KeyValuePair<string, string>>();
                foreach (KeyValuePair<string, int> p in Data.ints)
                    all.Add(new KeyValuePair<string, string>(p.Key, p.Value.ToString(CultureInfo.InvariantCulture)));
                foreach (KeyValuePair<string, float> p in Data.floats)
                    all.Add(new KeyValuePair<string, string>(p.Key, p.Value.ToString(CultureInfo.InvariantCulture)));
                foreach (KeyValuePair<string, string> p in Data.strings)
                    all.Add(new KeyValuePair<string, string>(p.Key, p.Value));
                return all.OrderBy(p => p.Key, StringComparer.Ordinal).ToList();
            }
        }
    }
}

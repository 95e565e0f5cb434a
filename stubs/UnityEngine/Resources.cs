// Stand-in for UnityEngine's Resources and TextAsset: text files from the output's Resources folder, prefabs from the host, blank placeholders for media.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal string m_text;

        public TextAsset()
        {
        }

        public string text { get { return m_text; } }
    }

    public sealed class Resources
    {
        // Stand-in-only: answers a prefab for a Resources path (set by the host); null = missing.
        public static Func<string, GameObject> PrefabResolver;

        /// <summary>
        /// Only these extensions load as TextAsset here, unlike Unity, which also imports files
        /// such as .xml, .csv, .html and .yaml as text.
        /// </summary>
        static readonly string[] TextExtensions = { ".txt", ".json", ".bytes" };
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type t = systemTypeInstance ?? typeof(Object);
            if (t == typeof(Object) || t == typeof(TextAsset))
            {
                TextAsset text = LoadText(path);
                if (text != null || t == typeof(TextAsset)) return text;
            }
            if (t == typeof(Object) || t == typeof(GameObject))
                return PrefabResolver == null ? null : PrefabResolver(path);
            if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject go = PrefabResolver == null ? null : PrefabResolver(path);
                return go == null ? null : go.GetComponent(t);
            }
            // A blank object comes back for any path, whether a file exists or not, unlike Unity,
            // which answers null when no such asset is under Resources.
            if (t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(Texture2D) || t == typeof(Texture))
                return Placeholder(path, t == typeof(Texture) ? typeof(Texture2D) : t);
            return null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> found = new List<T>();
            string dir = Path.Combine(Root, path.Trim('/'));
            // Only text files are gathered, so LoadAll of other asset types gives an empty array
            // here, unlike Unity.
            if (typeof(T).IsAssignableFrom(typeof(TextAsset)) && Directory.Exists(dir))
            {
                List<string> files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                files.Sort(StringComparer.Ordinal);
                foreach (string file in files)
                {
                    if (Array.IndexOf(TextExtensions, Path.GetExtension(file).ToLowerInvariant()) < 0) continue;
                    string rel = Path.GetRelativePath(Root, file).Replace('\\', '/');
                    rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                    TextAsset asset = LoadText(rel);
                    if (asset != null) found.Add(asset as T);
                }
            }
            return found.ToArray();
        }

        static TextAsset LoadText(string path)
        {
            string key = "text:" + path;
            if (s_cache.TryGetValue(key, out Object cached)) return (TextAsset)cached;
            foreach (string ext in TextExtensions)
            {
                string file = Path.Combine(Root, path + ext);
                if (!File.Exists(file)) continue;
                TextAsset asset = new TextAsset();
                asset.m_text = File.ReadAllText(file);
                asset.m_name = LastPart(path);
                s_cache[key] = asset;
                return asset;
            }
            return null;
        }

        // A blank Sprite/AudioClip/Texture2D named after the path's last part, the same one per path.
        static Object Placeholder(string path, Type t)
        {
            string key = t.FullName + ":" + path;
            if (s_cache.TryGetValue(key, out Object cached)) return cached;
            Object o = (Object)Activator.CreateInstance(t);
            o.name = LastPart(path);
            s_cache[key] = o;
            return o;
        }

        static string LastPart(string path)
        {
            string trimmed = path.TrimEnd('/');
            int i = trimmed.LastIndexOf('/');
            return i < 0 ? trimmed : trimmed.Substring(i + 1);
        }
    }
}

// Stand-in for the Unity engine: Resources (prefabs built from the layout files in Resources/), blank
// placeholder assets, PlayerPrefs kept in a file, Debug and Application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public partial class Sprite : Object { }
    public partial class AudioClip : Object { }
    public partial class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public void SetFloat(string n, float f) => props[n] = f;
        public void SetVector(string n, Vector4 v) => props[n] = v;
        public float GetFloat(string n) => props.TryGetValue(n, out var v) ? (float)v : 0f;
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static string root;
        /// <summary>The folder holding the layout files; found upward from the working and program folders.</summary>
        public static string Root
        {
            get
            {
                if (root != null) return root;
                foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    {
                        if (d.Name == "Resources" && File.Exists(Path.Combine(d.Parent?.FullName ?? "", "Game.csproj"))) return root = d.FullName;
                        var r = Path.Combine(d.FullName, "Resources");
                        if (Directory.Exists(r) && File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return root = r;
                    }
                return root = "Resources";
            }
        }

        internal static void ClearCache() => cache.Clear();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, typeof(GameObject));
        public static Object Load(string path, Type type)
        {
            if (type == typeof(Object)) type = typeof(GameObject);
            string key = type.Name + ":" + path;
            if (cache.TryGetValue(key, out var hit)) return hit;
            Object result;
            if (typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type))
            {
                var go = LoadPrefab(path);
                result = go != null && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
            }
            else result = Placeholder(type, path);
            return cache[key] = result;
        }

        internal static Object Placeholder(Type type, string path)
        {
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = Path.GetFileName(path);
            return o;
        }

        static GameObject LoadPrefab(string path)
        {
            string file = Path.Combine(Root, path + ".json");
            if (!File.Exists(file)) return null;
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            bool was = World.BuildingAsset;
            World.BuildingAsset = true;
            try
            {
                var node = doc.RootElement;
                if (node.TryGetProperty("variant", out var v))
                {
                    var baseGo = LoadPrefab(v.GetString());
                    var copy = (GameObject)Object.Instantiate(baseGo);
                    MarkAsset(copy);
                    if (node.TryGetProperty("name", out var n)) copy.name = n.GetString();
                    ApplyComponents(node, copy, copy);
                    return copy;
                }
                var go = Build(node, null);
                ApplyFieldsTree(node, go, go);
                return go;
            }
            finally { World.BuildingAsset = was; }
        }

        static void MarkAsset(GameObject go)
        {
            foreach (var t in go.transform.SelfAndDescendants(true).ToList())
            {
                t.gameObject.isAsset = true;
                World.all.Remove(t.gameObject);
                foreach (var c in t.gameObject.components.OfType<MonoBehaviour>()) World.behaviours.Remove(c);
            }
        }

        static Type FindType(string name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = a.GetType(name) ?? a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                if (t != null) return t;
            }
            throw new InvalidOperationException("Unknown component type in layout: " + name);
        }

        static GameObject Build(JsonElement node, Transform parent)
        {
            var types = new List<Type>();
            if (node.TryGetProperty("components", out var comps))
                foreach (var c in comps.EnumerateArray()) types.Add(FindType(c.GetProperty("type").GetString()));
            int layer = node.TryGetProperty("layer", out var l) ? l.GetInt32() : 0;
            bool rect = layer == 5 || types.Any(t => typeof(RectTransform).IsAssignableFrom(t) || t.Namespace == "UnityEngine.UI");
            var go = new GameObject(node.TryGetProperty("name", out var n) ? n.GetString() : "GameObject", rect ? new[] { typeof(RectTransform) } : new Type[0]);
            go.layer = layer;
            if (node.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
            if (node.TryGetProperty("active", out var a)) go.activeSelfFlag = a.GetBoolean();
            foreach (var t in types) if (!typeof(Transform).IsAssignableFrom(t)) go.AddComponent(t);
            if (parent != null) go.transform.SetParent(parent, false);
            if (node.TryGetProperty("children", out var children))
                foreach (var c in children.EnumerateArray()) Build(c, go.transform);
            return go;
        }

        static void ApplyFieldsTree(JsonElement node, GameObject go, GameObject prefabRoot)
        {
            ApplyComponents(node, go, prefabRoot);
            if (node.TryGetProperty("children", out var children))
            {
                int i = 0;
                foreach (var c in children.EnumerateArray()) ApplyFieldsTree(c, go.transform.GetChild(i++).gameObject, prefabRoot);
            }
        }

        static void ApplyComponents(JsonElement node, GameObject go, GameObject prefabRoot)
        {
            if (!node.TryGetProperty("components", out var comps)) return;
            foreach (var c in comps.EnumerateArray())
            {
                if (!c.TryGetProperty("fields", out var fields)) continue;
                var type = FindType(c.GetProperty("type").GetString());
                var comp = go.GetComponent(type);
                foreach (var f in fields.EnumerateObject()) SetMember(comp, f.Name, f.Value, prefabRoot);
            }
        }

        static void SetMember(object target, string member, JsonElement value, GameObject prefabRoot)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                var f = t.GetField(member, flags);
                if (f != null) { f.SetValue(target, Convert(value, f.FieldType, prefabRoot)); return; }
                var p = t.GetProperty(member, flags);
                if (p != null && p.CanWrite) { p.SetValue(target, Convert(value, p.PropertyType, prefabRoot)); return; }
            }
            throw new InvalidOperationException($"{target.GetType().Name} has no member {member}");
        }

        static object Convert(JsonElement v, Type type, GameObject prefabRoot)
        {
            if (type == typeof(string)) return v.GetString();
            if (type == typeof(bool)) return v.GetBoolean();
            if (type == typeof(int)) return v.GetInt32();
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color))
            {
                var n = v.EnumerateArray().Select(e => e.GetSingle()).ToArray();
                if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
                if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
                return new Vector2(n[0], n[1]);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                string s = v.GetString();
                if (typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type))
                {
                    GameObject go;
                    if (s.StartsWith("@")) go = (GameObject)Load(s.Substring(1));
                    else go = s == "" || s == "." ? prefabRoot : prefabRoot.transform.Find(s)?.gameObject;
                    if (go == null) throw new InvalidOperationException("Layout path not found: " + s);
                    return type == typeof(GameObject) ? go : (object)go.GetComponent(type);
                }
                return Load(s, type);
            }
            return JsonSerializer.Deserialize(v.GetRawText(), type);
        }
    }

    public static partial class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values != null) return values;
                values = File.Exists(FilePath)
                    ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                    : new Dictionary<string, JsonElement>();
                return values;
            }
        }
        internal static void Forget() => values = null;

        static void Set(string key, object v) => Values[key] = JsonSerializer.SerializeToElement(v);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") =>
            Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }

    public static partial class Application
    {
        /// <summary>
        /// Unity picks a per-platform folder; this stub uses the GAME_DATA_PATH environment
        /// variable when it is set, and otherwise a game-data folder under the system temp path.
        /// </summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "game-data");
        /// <summary>
        /// A settable value that starts as reachable over a local network, while Unity's property
        /// is read-only and reports the device's actual network. This enum also lacks Unity's
        /// carrier-data value, which is 1.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public interface ILogger { bool logEnabled { get; set; } }
    class Logger : ILogger { public bool logEnabled { get; set; } = true; }

    public static partial class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();
        static void Write(string level, object message)
        {
            if (unityLogger.logEnabled) Console.WriteLine(level + message);
        }
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        /// <summary>
        /// Draws nothing here, unlike Unity, which shows the ray in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}

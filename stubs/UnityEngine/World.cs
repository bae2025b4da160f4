// Stand-in for the Unity engine: the object world behind the life cycle, cloning, destroying and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    internal static class World
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<(float at, Object obj)> timedDestroy = new List<(float, Object)>();
        internal static bool BuildingAsset;
        static bool suspend;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static IEnumerable<GameObject> Live() => all.Where(g => !g.destroyed).ToList();
        internal static void Register(GameObject go) => all.Add(go);

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.gameObject.isAsset) return;
            behaviours.Add(mb);
            if (!suspend && c.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; CallMessage(mb, "Awake", null, false); }
            if (mb && mb.enabled && !mb.onEnableState && mb.gameObject.activeInHierarchy)
            {
                mb.onEnableState = true;
                CallMessage(mb, "OnEnable", null, false);
            }
        }

        static void Deactivate(MonoBehaviour mb)
        {
            mb.StopAllCoroutines();
            if (!mb.onEnableState) return;
            mb.onEnableState = false;
            CallMessage(mb, "OnDisable", null, false);
        }

        internal static void SetEnabledState(MonoBehaviour mb, bool on)
        {
            if (on) Activate(mb);
            else if (mb.onEnableState) { mb.onEnableState = false; CallMessage(mb, "OnDisable", null, false); }
        }

        internal static HashSet<GameObject> ActiveSet(GameObject go) =>
            new HashSet<GameObject>(go.transform.SelfAndDescendants(true).Select(t => t.gameObject).Where(g => g.activeInHierarchy));

        internal static void ApplyActivation(HashSet<GameObject> before, GameObject go)
        {
            if (go.isAsset) return;
            foreach (var t in go.transform.SelfAndDescendants(true).ToList())
            {
                var g = t.gameObject;
                bool now = g.activeInHierarchy, was = before.Contains(g);
                if (now == was) continue;
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!mb) continue;
                    if (now) Activate(mb); else Deactivate(mb);
                }
            }
        }

        internal static object CallMessage(MonoBehaviour mb, string name, object arg, bool withArg)
        {
            var m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            var ps = m.GetParameters();
            try
            {
                return m.Invoke(mb, ps.Length == 0 ? null : new[] { withArg || arg != null ? arg : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
            }
            catch (TargetInvocationException e)
            {
                Engine.Report(e.InnerException);
                return null;
            }
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethod)
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                if (found != null) break;
            }
            return methods[(type, name)] = found;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            var srcGo = original is GameObject g ? g : ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            suspend = true;
            GameObject copy;
            try { copy = CloneTree(srcGo, map); }
            finally { suspend = false; }
            foreach (var pair in map.ToList())
                if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            var t = copy.transform;
            if (parent != null)
            {
                t.parentT = parent; parent.children.Add(t);
                if (worldPositionStays) { t.position = srcGo.transform.position; t.rotation = srcGo.transform.rotation; }
            }
            else { t.localPosition = srcGo.transform.position; t.localRotation = srcGo.transform.rotation; }
            foreach (var d in t.SelfAndDescendants(true).ToList())
                if (d.gameObject.activeInHierarchy)
                    foreach (var mb in d.gameObject.components.OfType<MonoBehaviour>().ToList())
                        if (mb) Activate(mb);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            // The clone keeps the source's name here, while Unity's Instantiate names it with a
            // "(Clone)" suffix.
            var go = new GameObject(src.name) { layer = src.layer, tag = src.tag };
            go.activeSelfFlag = src.activeSelfFlag;
            if (src.transform is RectTransform srt)
            {
                // Only sizeDelta and pivot carry over to a cloned RectTransform here, while Unity
                // copies all of its values, anchors included.
                go.AddComponent<RectTransform>();
                var rt = (RectTransform)go.transform;
                rt.sizeDelta = srt.sizeDelta; rt.pivot = srt.pivot;
            }
            var t = go.transform;
            t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
            map[src] = go; map[src.transform] = t;
            foreach (var c in src.components)
            {
                if (c is Transform || !c) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = go;
                go.components.Add(nc);
                map[c] = nc;
                ComponentAdded(nc);
            }
            foreach (var child in src.transform.children)
            {
                var cc = CloneTree(child.gameObject, map).transform;
                cc.parentT = t; t.children.Add(cc);
            }
            return go;
        }

        static readonly Assembly engineAssembly = typeof(World).Assembly;

        internal static IEnumerable<FieldInfo> CopiedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (t.Assembly == engineAssembly || (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField)))))
                        yield return f;
                }
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            foreach (var f in CopiedFields(src.GetType()))
            {
                // UnityEvent fields keep the new component's defaults here, while Unity copies
                // their serialized listeners to the clone.
                if (typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType)) continue;
                f.SetValue(dst, MapValue(f.GetValue(src), map));
            }
        }

        static object MapValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(MapValue(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in l) nl.Add(MapValue(e, map));
                    return nl;
                default: return v;
            }
        }

        // ---- Destroy ----
        internal static void QueueDestroy(Object obj, float delay)
        {
            if (delay > 0) { timedDestroy.Add((Time.time + delay, obj)); return; }
            if (obj.destroyQueued) return;
            obj.destroyQueued = true;
            pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                if (go.isAsset) return;
                var tree = go.transform.SelfAndDescendants(true).Select(t => t.gameObject).ToList();
                foreach (var g in tree)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) if (mb) Deactivate(mb);
                foreach (var g in tree)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                        if (mb && mb.awoken) CallMessage(mb, "OnDestroy", null, false);
                var p = go.transform.parentT;
                if (p != null) { p.children.Remove(go.transform); go.transform.parentT = null; }
                foreach (var g in tree)
                {
                    foreach (var c in g.components) c.destroyed = true;
                    g.destroyed = true;
                    all.Remove(g);
                }
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb)
                {
                    Deactivate(mb);
                    if (mb.awoken) CallMessage(mb, "OnDestroy", null, false);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else if (!(obj is Component)) obj.destroyed = true;
        }

        internal static void FlushDestroys()
        {
            foreach (var d in timedDestroy.Where(d => d.at <= Time.time).ToList()) { timedDestroy.Remove(d); QueueDestroy(d.obj, 0); }
            while (pendingDestroy.Count > 0)
            {
                var list = pendingDestroy.ToList();
                pendingDestroy.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            behaviours.RemoveAll(b => b.destroyed);
        }

        internal static void Clear()
        {
            foreach (var g in all.Where(g => g.transform.parentT == null).ToList()) DestroyNow(g);
            all.Clear(); behaviours.Clear(); pendingDestroy.Clear(); timedDestroy.Clear();
        }
    }
}

// Stands in for the Unity engine: the player loop (lifecycle messages, coroutines, destroys, placeholder scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly Dictionary<string, Type> levels = new Dictionary<string, Type>();
        internal static readonly List<KeyValuePair<AsyncOperation, Action>> loads = new List<KeyValuePair<AsyncOperation, Action>>();

        // ---- messages ----
        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            methods[key] = m;
            return m;
        }

        internal static bool Receives(Component c, string name) { return Find(c.GetType(), name) != null; }

        // Calls a message method by name; a coroutine-shaped message (IEnumerator) is started unless raw.
        internal static object Call(Component c, string name, bool raw = false, object value = null)
        {
            MethodInfo m = Find(c.GetType(), name);
            if (m == null) return null;
            try
            {
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
                object r = m.Invoke(c, args);
                if (!raw && r is IEnumerator && c is MonoBehaviour) StartRoutine((MonoBehaviour)c, (IEnumerator)r, name);
                return r;
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static void Send(GameObject go, string name, object value = null)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) Call(c, name, false, value);
        }

        // ---- components and activation ----
        internal static Type FindType(string name, Type baseType)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type t in types) if (t.Name == name && baseType.IsAssignableFrom(t) && !t.IsAbstract) return t;
            }
            return null;
        }

        internal static Component Add(GameObject go, Type type, bool fill, int depth = 0, List<Type> chain = null)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(rc.m_Type0) == null) Add(go, rc.m_Type0, fill, depth, chain);
            if (type == typeof(Transform)) return go.transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_go = go;
            go.components.Add(c);
            if (c is Behaviour) behaviours.Add((Behaviour)c);
            s_filling++;
            try { if (fill) Fill(c, depth, chain ?? new List<Type>()); }
            finally { s_filling--; }
            if (fill) foreach (FieldInfo f in type.GetFields()) if (wiredValues.TryGetValue(type.Name + "." + f.Name + "@" + go.name, out object v)) f.SetValue(c, v);
            // a placeholder's animation holds a blank clip, as a model's would
            if (fill && c is Animation) ((Animation)c).clip = new AnimationClip { name = "clip" };
            if (go.activeInHierarchy) s_unwoken.Add(c);
            WakeBuilt();
            return c;
        }

        // As a scene's objects wake once the whole scene is read, the parts a fill adds wake (in the
        // order they were added) when the outermost fill is done, so each one finds all its siblings.
        static int s_filling;
        static readonly List<Component> s_unwoken = new List<Component>();
        static void WakeBuilt()
        {
            if (s_filling > 0) return;
            Component[] built = s_unwoken.ToArray();
            s_unwoken.Clear();
            foreach (Component b in built) if (b.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
            if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (was == now) return;
            foreach (Transform t in go.transform.Walk().ToArray())
            {
                GameObject g = t.gameObject;
                if (g != go && !g.activeSelfFlag) continue;
                if (g != go && !IsActiveAbove(g, go)) continue;
                foreach (Component c in g.components.ToArray())
                {
                    if (now) Wake(c);
                    else if (c is Behaviour && c.awoken && ((Behaviour)c).enabled) Call(c, "OnDisable");
                    if (!now && c is MonoBehaviour) foreach (Routine r in ((MonoBehaviour)c).routines.ToArray()) r.Stop();
                }
            }
        }
        // true when every object between g and top (exclusive) is active itself
        static bool IsActiveAbove(GameObject g, GameObject top)
        {
            for (Transform t = g.transform.parent; t != null && t.gameObject != top; t = t.parent)
                if (!t.gameObject.activeSelfFlag) return false;
            return true;
        }

        // ---- placeholder lookups: a placeholder scene or prefab holds what the scripts look up in it ----
        internal const int Several = 6;
        internal static bool peeking;
        static int s_materializing;
        static bool Materializable(GameObject go)
        {
            return go.placeholder && !go.destroyed && !peeking && s_materializing < 8;
        }
        // A missing component of the kind asked: on the object itself, or on new children (count of them).
        internal static Component Materialize(GameObject go, Type type, bool child, int count = 1)
        {
            // Where Unity gives null for a component that is not there, this stub makes one on a
            // placeholder object instead. It adds a new filled component of the asked type, or
            // makes count new placeholder children that each hold one, and returns the first. It
            // still gives null for abstract types, Transform, a type of the level root's own kind,
            // iTween, a type that a scripted component on an ancestor already holds, lookups made
            // while peeking, and calls nested eight deep.
            if (!Materializable(go) || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform)) return null;
            // a level's root holds its own script: asking it for another level's kind (a window, a scene) asks which level it is
            if (go.levelKind != null && go.levelKind.IsAssignableFrom(type)) return null;
            // a running tween is only ever started by iTween's own calls: asking for one asks whether one runs
            if (type.Name == "iTween") return null;
            s_materializing++;
            try
            {
                // a part of a unit does not get the component that a script gave the unit (a weapon looks it up in its parents)
                if (!child) return HeldAbove(go, type) ? null : Add(go, type, true, 1);
                Component first = null;
                s_filling++;
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        GameObject c = new GameObject(count > 1 ? type.Name + i : type.Name, go.asset) { placeholder = true };
                        c.transform.SetParent(go.transform, false);
                        Component added = Add(c, type, true, 1);
                        if (first == null) first = added;
                    }
                }
                finally { s_filling--; }
                WakeBuilt();
                return first;
            }
            finally { s_materializing--; }
        }
        static bool HeldAbove(GameObject go, Type type)
        {
            for (Transform t = go.transform.parent; t != null; t = t.parent)
            {
                Component c = t.gameObject.Peek(type);
                if (c != null && c.scripted) return true;
            }
            return false;
        }
        // A child looked up by name that the placeholder does not hold yet.
        internal static Transform MaterializeChild(GameObject go, string name)
        {
            if (!Materializable(go) || name.Length == 0 || name == "..") return null;
            GameObject c = new GameObject(name, go.asset) { placeholder = true };
            c.transform.SetParent(go.transform, false);
            return c.transform;
        }

        // ---- placeholder wiring: null Object fields get blank children ----
        const int MaxFillDepth = 5, FillCount = Several;
        // Arrays that the host's scenes wire with another count than FillCount (type.field -> count).
        internal static readonly Dictionary<string, int> wiredCounts = new Dictionary<string, int>();
        // Values that the host's scenes give a field of the component on an object of that name (type.field@name -> value).
        internal static readonly Dictionary<string, object> wiredValues = new Dictionary<string, object>();
        /// <summary>
        /// Unity leaves a serialized object reference that no scene wired as null. This stub fills
        /// each null Object field, and each null array or List of Objects, with blank placeholder
        /// objects. A collection gets FillCount (6) of them unless wiredCounts names another count.
        /// Filling stops MaxFillDepth (5) levels of nested components down, and a type already
        /// twice in the chain is skipped.
        /// </summary>
        static void Fill(Component c, int depth, List<Type> chain)
        {
            if (depth >= MaxFillDepth) return;
            FillFields(c, c, depth, new List<Type>(chain) { c.GetType() });
        }
        // target is the component or a [Serializable] class inside it, which a scene serializes inline.
        static void FillFields(object target, Component c, int depth, List<Type> chain)
        {
            // [HideInInspector] fields are set by scripts, not wired in a scene
            FieldInfo[] fields = SerializedFields(target.GetType()).Where(x => !x.IsDefined(typeof(HideInInspector), true)).ToArray();
            Dictionary<string, IEnumerable> made = new Dictionary<string, IEnumerable>();
            foreach (FieldInfo f in fields)
            {
                Type ft = f.FieldType, et = ft.IsArray ? ft.GetElementType()
                    : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
                Type t = et ?? ft;
                object cur = f.GetValue(target);
                if (Inline(t) && et == null)
                {
                    if (cur == null) f.SetValue(target, cur = Activator.CreateInstance(t, true));
                    FillFields(cur, c, depth, chain);
                    continue;
                }
                if (!typeof(Object).IsAssignableFrom(t) || chain.Count(x => x == t) >= 2) continue;
                if (et == null ? cur as Object != null : cur != null) continue;
                if (et == null)
                {
                    Object o = Blank(c, f.Name, t, depth, chain);
                    f.SetValue(target, o);
                    made[f.Name] = new[] { o };
                    continue;
                }
                int n = wiredCounts.GetValueOrDefault(f.DeclaringType.Name + "." + f.Name, FillCount);
                IList list = ft.IsArray ? Array.CreateInstance(et, n) : (IList)Activator.CreateInstance(ft);
                for (int i = 0; i < n; i++)
                {
                    Object o = Blank(c, f.Name + i, t, depth, chain);
                    if (ft.IsArray) list[i] = o; else list.Add(o);
                }
                f.SetValue(target, list);
                made[f.Name] = list;
            }
            // A container holds its controls: a part's fields sit in its MainParent, a field X in the field XParent.
            foreach (KeyValuePair<string, IEnumerable> kv in made)
            {
                Object p = fields.FirstOrDefault(x => x.Name == kv.Key + "Parent")?.GetValue(target) as Object
                    ?? (target != c ? fields.FirstOrDefault(x => x.Name == "MainParent")?.GetValue(target) as Object : null);
                Transform pt = (p as GameObject)?.transform ?? (p as Component)?.transform;
                if (pt == null) continue;
                foreach (Object o in kv.Value)
                {
                    Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
                    if (t != null && t != pt && t.parent == c.transform) t.SetParent(pt, false);
                }
            }
        }
        static bool Inline(Type t)
        {
            return t.IsClass && t.IsSerializable && !typeof(Object).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly
                && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }
        static Object Blank(Component owner, string name, Type t, int depth, List<Type> chain)
        {
            if (t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                // A field named as a prefab holds an asset, which is not live in the scene.
                bool prefab = name.Contains("Prefab");
                GameObject go = new GameObject(name, owner.gameObject.asset || prefab) { placeholder = true };
                // A panel of its own (it requires a UIPanel) that a part of a window opens sits beside that part, not in it.
                bool panel = owner.transform.parent != null && t.GetCustomAttributes(typeof(RequireComponent), true).Any(a => ((RequireComponent)a).m_Type0?.Name == "UIPanel");
                if (!prefab) go.transform.SetParent(panel ? owner.transform.parent : owner.transform, false);
                if (t == typeof(Object) || t == typeof(GameObject)) return go;
                Type ct = t.IsAbstract ? null : t;
                return ct == null ? null : ct == typeof(Transform) ? go.transform : Add(go, ct, true, depth + 1, chain);
            }
            return t.IsAbstract ? null : Asset(t, name);
        }
        internal static Object Asset(Type t, string name)
        {
            ConstructorInfo ci = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ci == null) return null;
            Object o = (Object)ci.Invoke(null);
            o.name = name;
            return o;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized && !f.IsInitOnly) yield return f;
        }

        // ---- Instantiate: deep copy of the tree, references into the tree rewired ----
        internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
        {
            if (original is GameObject || original is Component)
            {
                GameObject src = original as GameObject ?? ((Component)original).gameObject;
                Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefEq());
                GameObject copy = CopyTree(src, null, map);
                copy.name = src.name + "(Clone)";
                if (position != null) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
                foreach (KeyValuePair<Object, Object> kv in map.ToArray())
                    if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
                bool active = copy.activeSelfFlag;
                copy.activeSelfFlag = false;
                copy.SetActive(active);
                return map[original];
            }
            Object o = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, o, null);
            o.name = original.name + "(Clone)";
            return o;
        }
        class RefEq : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name);
            go.activeSelfFlag = parent == null ? src.activeSelfFlag : false;
            go.layer = src.layer;
            go.placeholder = src.placeholder;
            Transform s = src.transform, d = go.transform;
            if (parent != null) d.SetParent(parent, false);
            d.localPosition = s.localPosition; d.localRotation = s.localRotation; d.localScale = s.localScale;
            map[src] = go; map[s] = d;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_go = go;
                if (n is Behaviour) { ((Behaviour)n).enabledRaw = ((Behaviour)c).enabled; behaviours.Add((Behaviour)n); }
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform ch in s.children) CopyTree(ch.gameObject, d, map);
            go.activeSelfFlag = src.activeSelfFlag;
            return go;
        }
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            IEnumerable<FieldInfo> fields = from.GetType().Assembly == typeof(Object).Assembly
                ? AllFields(from.GetType()) : SerializedFields(from.GetType());
            foreach (FieldInfo f in fields) f.SetValue(to, Remap(f.GetValue(from), map));
        }
        static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (Type t = type; t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly) yield return f;
        }
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object, r;
            if ((object)o != null) return map != null && map.TryGetValue(o, out r) ? r : o;
            if (v is Array)
            {
                Array a = (Array)((Array)v).Clone();
                if (a.Rank == 1) for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
                return a;
            }
            if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in (IList)v) l.Add(Remap(x, map));
                return l;
            }
            return v;
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object o, float t) { pendingDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            GameObject go = o as GameObject;
            // Unity refuses to destroy a Transform on its own and logs an error; here destroying a
            // Transform destroys its whole GameObject and subtree.
            if (go == null && o is Transform) go = ((Transform)o).gameObject;
            if (go != null)
            {
                bool was = go.activeInHierarchy;
                if (was) { go.activeSelfFlag = false; ActiveChanged(go, true); }
                foreach (Transform t in go.transform.Walk().ToArray())
                {
                    foreach (Component c in t.gameObject.components.ToArray()) Kill(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                go.transform.Detach();
                return;
            }
            Component comp = o as Component;
            if (comp != null)
            {
                if (comp is Behaviour && comp.awoken && ((Behaviour)comp).enabled && comp.gameObject.activeInHierarchy) Call(comp, "OnDisable");
                if (comp is MonoBehaviour) foreach (Routine r in ((MonoBehaviour)comp).routines.ToArray()) r.Stop();
                Kill(comp);
                comp.gameObject.components.Remove(comp);
                return;
            }
            o.destroyed = true;
        }
        static void Kill(Component c)
        {
            if (c.destroyed) return;
            if (c.awoken) Call(c, "OnDestroy");
            c.destroyed = true;
            if (c is Behaviour) behaviours.Remove((Behaviour)c);
        }

        // ---- levels ----
        internal static AsyncOperation LoadLevel(string name, bool additive)
        {
            AsyncOperation op = new AsyncOperation();
            loads.Add(new KeyValuePair<AsyncOperation, Action>(op, () => BuildLevel(name, additive)));
            return op;
        }
        static void BuildLevel(string name, bool additive)
        {
            if (!additive)
            {
                foreach (GameObject go in objects.ToArray())
                    if (!go.destroyed && go.transform.parent == null && !go.keep) DestroyNow(go);
            }
            Type t;
            // Unity loads the saved scene of that name. This stub builds no saved objects; it
            // makes only a placeholder root holding the MonoBehaviour registered in levels for the
            // name, or else any non-abstract MonoBehaviour type with exactly that name. That root
            // is then filled like any placeholder.
            if (!levels.TryGetValue(name, out t)) t = FindType(name, typeof(MonoBehaviour));
            GameObject root = new GameObject(name) { placeholder = true };
            for (Type k = t; k != null && k != typeof(MonoBehaviour); k = k.BaseType) root.levelKind = k;
            if (t != null) Add(root, t, true);
            else Debug.LogWarning("LoadLevel: no MonoBehaviour for level " + name);
        }

        // ---- coroutines ----
        internal class Routine
        {
            public MonoBehaviour owner;
            public string method;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object waiting;
            public float until;
            public bool done;
            public int frame;
            public void Stop() { done = true; owner.routines.Remove(this); }
        }
        static readonly List<Routine> routines = new List<Routine>();

        internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator e, string method)
        {
            if (e == null) return null;
            if (!mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine { owner = mb, method = method };
            r.stack.Push(e);
            mb.routines.Add(r);
            routines.Add(r);
            Step(r);
            return new Coroutine { routine = r };
        }

        static bool Ready(Routine r, bool endOfFrame)
        {
            object w = r.waiting;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || r.frame == Time.frameCount) return false;
            if (w is WaitForSeconds) return Time.time >= r.until;
            if (w is Coroutine) return ((Coroutine)w).routine == null || ((Coroutine)w).routine.done;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is WWW) return ((WWW)w).isDone;
            return true;
        }

        static void Step(Routine r)
        {
            r.frame = Time.frameCount;
            while (!r.done)
            {
                IEnumerator e = r.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); r.Stop(); return; }
                if (!more)
                {
                    r.stack.Pop();
                    if (r.stack.Count == 0) { r.Stop(); Resume(r); return; }
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
                r.waiting = y;
                if (y is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
        }

        // As in Unity, a coroutine that waits on one that ends goes on in the same frame.
        static void Resume(Routine ended)
        {
            foreach (Routine w in routines.ToArray())
                if (!w.done && !w.owner.destroyed && w.waiting is Coroutine && ((Coroutine)w.waiting).routine == ended) Step(w);
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.done || r.owner.destroyed) { routines.Remove(r); r.done = true; continue; }
                if (Ready(r, endOfFrame)) Step(r);
            }
            routines.RemoveAll(r => r.done);
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
            pendingDestroy.Clear(); loads.Clear(); routines.Clear();
        }

        // ---- one frame ----
        // destroyed already (say in its Awake) and gone at the end of this frame: it does not start
        static bool Doomed(Behaviour b)
        {
            return pendingDestroy.Exists(d => d.Value <= Time.time && (ReferenceEquals(d.Key, b) || ReferenceEquals(d.Key, b.gameObject)));
        }
        static bool Live(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        /// <summary>
        /// Unity's player loop also runs FixedUpdate, physics, rendering and OnGUI. This frame runs
        /// only due destroys, queued level loads, Start, Update, coroutines, LateUpdate and
        /// end-of-frame coroutines, so FixedUpdate is never called.
        /// </summary>
        internal static void RunFrame()
        {
            // what the host's taps destroyed goes before a level load, as it would inside a frame
            DestroyDue();
            foreach (KeyValuePair<AsyncOperation, Action> l in loads.ToArray())
            {
                loads.Remove(l);
                l.Value();
                l.Key.isDone = true;
            }
            for (bool any = true; any;)
            {
                any = false;
                foreach (Behaviour b in behaviours.ToArray())
                    if (!b.started && b.awoken && Live(b) && !Doomed(b)) { b.started = true; any = true; Call(b, "Start"); }
            }
            foreach (Behaviour b in behaviours.ToArray()) if (b.started && Live(b)) Call(b, "Update");
            RunRoutines(false);
            foreach (Behaviour b in behaviours.ToArray()) if (b.started && Live(b)) Call(b, "LateUpdate");
            RunRoutines(true);
            DestroyDue();
            Time.Advance();
        }
        static void DestroyDue()
        {
            foreach (KeyValuePair<Object, float> d in pendingDestroy.ToArray())
                if (d.Value <= Time.time) { pendingDestroy.Remove(d); DestroyNow(d.Key); }
        }
    }
}

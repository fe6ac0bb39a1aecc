// Stands in for the Unity engine: Object, Component, Behaviour, MonoBehaviour.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_name = "";
        internal bool destroyed;
        public virtual string name { get { return m_name; } set { m_name = value; } }

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original) { return Scene.Clone(original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Scene.Clone(original, position, rotation); }
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (obj != null) Scene.ScheduleDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
            // The root of the target's hierarchy is marked to be kept even when the target is a
            // child, unlike Unity, which applies DontDestroyOnLoad only to root GameObjects or
            // components on them and just logs a warning for others.
            if (go != null) go.transform.root.gameObject.keep = true;
        }
    }

    public class Component : Object
    {
        internal GameObject m_go;
        internal bool awoken, started, scripted;
        public GameObject gameObject { get { return m_go; } }
        public Transform transform { get { return m_go.transform; } }
        public override string name { get { return m_go.name; } set { m_go.name = value; } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public T GetComponent<T>() where T : class { return m_go.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_go.GetComponent(type); }
        public T GetComponentInChildren<T>() where T : class { return m_go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class { return m_go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() where T : class { return m_go.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_go != null && m_go.activeInHierarchy && awoken) Scene.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
        internal bool enabledRaw { set { m_enabled = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Scene.Routine> routines = new List<Scene.Routine>();

        public Coroutine StartCoroutine(IEnumerator routine) { return Scene.StartRoutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            object r = Scene.Call(this, methodName, true);
            return r is IEnumerator ? Scene.StartRoutine(this, (IEnumerator)r, methodName) : null;
        }
        public void StopCoroutine(string methodName) { foreach (Scene.Routine r in routines.ToArray()) if (r.method == methodName) r.Stop(); }
    }
}

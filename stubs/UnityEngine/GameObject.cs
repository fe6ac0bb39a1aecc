// Stands in for the Unity engine: GameObject.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        // placeholder: made by the stand-in for a scene or prefab, so lookups in it find what they ask (Scene.Materialize)
        internal bool activeSelfFlag = true, keep, asset, placeholder;
        internal Type levelKind; // on a level's root: the base of its script just below MonoBehaviour
        Transform m_transform;
        public int layer;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            m_transform = new Transform();
            m_transform.m_go = this;
            components.Add(m_transform);
            if (!asset) Scene.objects.Add(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && !asset && activeSelfFlag && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            Scene.ActiveChanged(this, was);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string rootName = i < 0 ? path : path.Substring(0, i);
                foreach (GameObject go in Scene.objects)
                {
                    if (go.transform.parent != null || go.name != rootName || !go.activeInHierarchy) continue;
                    Transform t = i < 0 ? go.transform : go.transform.Find(path.Substring(i + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Scene.objects) if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = Scene.Add(this, type, false);
            c.scripted = true;
            return c;
        }
        public Component AddComponent(string className)
        {
            Type t = Scene.FindType(className, typeof(Component));
            if (t == null) { Debug.LogError("AddComponent: no component type named " + className); return null; }
            return AddComponent(t);
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return Scene.Materialize(this, type, false);
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>() where T : class { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() where T : class { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component GetComponentInChildren(Type type)
        {
            foreach (Transform t in m_transform.Walk())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component c = t.gameObject.Peek(type);
                if (c != null) return c;
            }
            return Scene.Materialize(this, type, true);
        }
        internal Component Peek(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            T[] found = m_transform.Walk().Where(t => includeInactive || t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.GetComponents<T>()).ToArray();
            if (found.Length == 0 && Scene.Materialize(this, typeof(T), true, Scene.Several) != null) return GetComponentsInChildren<T>(includeInactive);
            return found;
        }
        // A placeholder scene holds the component asked for at its root.
        public T GetComponentInParent<T>() where T : class
        {
            for (Transform t = m_transform; t != null; t = t.parent)
            {
                T c = t.gameObject.Peek(typeof(T)) as T;
                if (c != null) return c;
            }
            return Scene.Materialize(m_transform.root.gameObject, typeof(T), false) as T;
        }

        public void SendMessage(string methodName, SendMessageOptions options) { Scene.Send(this, methodName); }
        public void SendMessage(string methodName, object value) { Scene.Send(this, methodName, value); }
    }

    public enum SendMessageOptions { DontRequireReceiver = 1 }
}

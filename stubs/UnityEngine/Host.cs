// Stands in for the Unity engine: what the host program (player/, tests) calls to drive the stand-in.
// RunFrame runs one frame of 1/30 s: pending level loads, Start, Update, coroutines, LateUpdate,
// end-of-frame coroutines, destroys; then time advances. RegisterLevel names the MonoBehaviour that
// Application.LoadLevel*(name) puts on the placeholder scene's root; AddSceneComponent adds a component
// as a scene would (null Object fields get blank children). RegisterResourceFolder names the kind of
// asset that Resources.Load(path) without a type finds in a folder (a GameObject elsewhere; for a component, a GameObject carrying it). ResourcesPath / PersistentDataPath set the folders.
// Reset destroys every object at once (kept ones too) and drops pending loads, destroys and coroutines.
// PressKey holds a key down for one frame, Touch the screen (no object on it); QuitRequested tells whether the game called Application.Quit.
using System;

namespace UnityEngine
{
    public static class Host
    {
        public static void RunFrame() { Scene.RunFrame(); }
        // Runs a look at the scene that adds nothing to placeholders (what the host shows the user).
        public static T Peek<T>(Func<T> look)
        {
            Scene.peeking = true;
            try { return look(); } finally { Scene.peeking = false; }
        }
        public static void Reset() { Scene.Reset(); Application.quit = false; }
        // Holds key down for the next frame only.
        public static void PressKey(KeyCode key) { Input.pressed = key; Input.pressedFrame = Time.frameCount; }
        // The pointer is released at screen point pos while act runs (a tap's click).
        public static void Release(Vector3 pos, Action act)
        {
            Input.pointer = pos;
            Input.released = true;
            try { act(); } finally { Input.released = false; Input.pointer = Vector3.zero; }
        }
        public static void Touch() { Input.touchedFrame = Time.frameCount; }
        public static bool QuitRequested { get { return Application.quit; } }
        // The scenes wire the array field typeName.field with count parts (others get six).
        public static void WireCount(string typeAndField, int count) { Scene.wiredCounts[typeAndField] = count; }
        // The scenes set typeName.field of the component on the object of that name to value.
        public static void WireValue(string typeAndField, string objectName, object value) { Scene.wiredValues[typeAndField + "@" + objectName] = value; }
        public static void RegisterLevel(string name, Type monoBehaviour) { Scene.levels[name] = monoBehaviour; }
        public static void RegisterResourceFolder(string folder, Type assetType) { Resources.folders[folder] = assetType; }
        public static Component AddSceneComponent(GameObject go, Type type) { return Scene.Add(go, type, true); }
        // A scene's object under parent, answering lookups as a placeholder does.
        public static GameObject AddSceneObject(Transform parent, string name)
        {
            GameObject go = new GameObject(name) { placeholder = true };
            go.transform.SetParent(parent, false);
            return go;
        }
        public static GameObject[] Objects() { return Scene.objects.ToArray(); }
        // Whether a script on the object takes the message.
        public static bool Receives(GameObject go, string message) { return go.components.Exists(c => c is MonoBehaviour && Scene.Receives(c, message)); }
        public static string ResourcesPath { get { return Application.resources; } set { Application.resources = value; } }
        public static string PersistentDataPath { get { return Application.persistent; } set { Application.persistent = value; } }
    }
}

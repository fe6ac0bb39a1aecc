// Stands in for the Unity engine: physics, camera, rendering, audio and animation keep their values; nothing is hit or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }
    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
    }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Below = 4 }

    // Casts test the bounds of the active, enabled colliders on the layers of the mask; the nearest hit counts.
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return Cast(ray, 0f, distance, layerMask, out hit); }
        public static bool Raycast(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { RaycastHit hit; return Cast(ray, 0f, distance, layerMask, out hit); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return Raycast(new Ray(origin, direction), distance, layerMask); }
        public static bool SphereCast(Ray ray, float radius, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { RaycastHit hit; return Cast(ray, radius, distance, layerMask, out hit); }
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return Cast(new Ray(origin, direction), radius, distance, layerMask, out hit); }
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Colliders(layerMask))
            {
                float t;
                if (Enter(ray, c.bounds, radius, out t) && t <= distance) hits.Add(new RaycastHit { collider = c, point = ray.GetPoint(t), distance = t });
            }
            return hits.ToArray();
        }

        static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (GameObject go in Scene.objects.ToArray())
                if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
                    foreach (Component c in go.components)
                        if (c is Collider && !c.destroyed && ((Collider)c).enabled) yield return (Collider)c;
        }
        static bool Cast(Ray ray, float radius, float distance, int layerMask, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            float best = distance;
            foreach (Collider c in Colliders(layerMask))
            {
                float t;
                if (Enter(ray, c.bounds, radius, out t) && t <= best) { best = t; hit = new RaycastHit { collider = c, point = ray.GetPoint(t), distance = t }; }
            }
            return hit.collider != null;
        }
        // Where the ray enters the box grown by radius (slab test); from inside the box, at 0.
        static bool Enter(Ray ray, Bounds b, float radius, out float t)
        {
            Vector3 min = b.min - Vector3.one * radius, max = b.max + Vector3.one * radius;
            float near = 0f, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Math.Abs(d) < 1e-6f) { if (o < min[i] || o > max[i]) { t = 0; return false; } continue; }
                float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            t = near;
            return near <= far;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }
    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2f;
        public bool detectCollisions = true;
        public Vector3 center;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), new Vector3(radius * 2, height, radius * 2)); } }
        // Nothing blocks the move.
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; return CollisionFlags.None; }
    }
    public class Rigidbody : Component
    {
        public void AddForce(Vector3 force) { }
    }

    public enum CameraClearFlags { Skybox = 1, Depth = 3 }
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // every scene has a main camera: a placeholder scene gets one on first use
                if (s_main == null) s_main = new GameObject("Main Camera").AddComponent<Camera>();
                return s_main.enabled && s_main.gameObject.activeInHierarchy ? s_main : null;
            }
        }
        static Camera s_main;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public RenderTexture targetTexture;
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        // The view is orthographic, a pixel to a unit, centred on the camera: the inverse of WorldToScreenPoint.
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.TransformPoint(new Vector3(p.x - pixelWidth / 2f, p.y - pixelHeight / 2f, 0f)), transform.forward); }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = transform.InverseTransformPoint(p);
            return new Vector3(pixelWidth / 2f + l.x, pixelHeight / 2f + l.y, l.z);
        }
        public void Render() { }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }
    public enum TextureFormat { RGB24 = 3 }
    public class Texture2D : Texture
    {
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        // A blank 1x1 picture, so a saved screenshot is a valid PNG file.
        public byte[] EncodeToPNG() { return Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="); }
    }
    public enum RenderTextureFormat { ARGB32 = 0 }
    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture() { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
    }
    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }
    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public void SetColor(string propertyName, Color c) { }
    }
    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
    }
    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }
    public class Renderer : Component
    {
        Material m_material;
        public bool enabled = true, castShadows = true, receiveShadows = true;
        public Material material { get { return m_material ?? (m_material = new Material()); } set { m_material = value; } }
    }
    public class MeshRenderer : Renderer { }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor;
    }
    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool playOnAwake = true;
        public void Play() { }
        public void Stop() { }
    }
    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public class AnimationClip : Object
    {
        public float length;
    }
    // Holds its clip; no time passes in an animation.
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public AnimationClip GetClip(string name) { return clip != null && clip.name == name ? clip : null; }
        public bool Play(PlayMode mode = PlayMode.StopSameLayer) { return clip != null && Play(clip.name, mode); }
        public bool Play(string name, PlayMode mode = PlayMode.StopSameLayer) { return GetClip(name) != null; }
        public void CrossFade(string name) { Play(name); }
        public void Stop() { }
    }
}

// Stand-in for the Unity engine's cameras, renderers, materials, physics and audio: values are held, nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        public Rect rect;
        public Bounds bounds;

        /// <summary>Host side: a blank placeholder of the given pixel size.</summary>
        public Sprite(string name, float width, float height, float pixelsPerUnit = 100f)
        {
            this.name = name;
            rect = new Rect(0, 0, width, height);
            bounds = new Bounds { size = new Vector3(width / pixelsPerUnit, height / pixelsPerUnit, 0) };
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> loaded = new Dictionary<string, Shader>();
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>Host side: loads a shader, which Find then finds.</summary>
        public Shader(string name)
        {
            this.name = name;
            loaded[name] = this;
        }

        public static Shader Find(string name) => loaded.TryGetValue(name, out var s) ? s : null;

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats;
        readonly Shader shader;

        public Material(Shader shader)
        {
            this.shader = shader;
            floats = new Dictionary<int, float>();
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            floats = new Dictionary<int, float>(source.floats);
        }

        public void SetFloat(int nameID, float value) => floats[nameID] = value;
        public float GetFloat(int nameID) => floats.TryGetValue(nameID, out float v) ? v : 0f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material sharedMaterial;
        [NonSerialized] bool own_Material;

        /// <summary>The first read gives this renderer its own copy.</summary>
        public Material material
        {
            get
            {
                // The copy keeps the source's name unchanged; Unity adds " (Instance)" to the name
                // of a material it instances this way.
                if (!own_Material && sharedMaterial != null) sharedMaterial = new Material(sharedMaterial);
                own_Material = true;
                return sharedMaterial;
            }
            set { sharedMaterial = value; own_Material = true; }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public sealed class ParticleSystemRenderer : Renderer { }

    public sealed class AudioClip : Object
    {
        /// <summary>Host side: a silent placeholder.</summary>
        public AudioClip(string name) { this.name = name; }
    }

    public sealed class AudioSource : Behaviour
    {
        /// <summary>
        /// Only prints the clip's name to the console; no sound plays and volumeScale is ignored.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine("[audio] " + (clip == null ? "(none)" : clip.name));
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>
        /// The camera is treated as orthographic, unrotated and looking along +z, with its view
        /// filling the screen; Unity also applies the camera's projection type, rotation and
        /// viewport rect.
        /// </summary>
        float Units_Per_Pixel => 2f * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            transform.position.x + (p.x - Screen.width / 2f) * Units_Per_Pixel,
            transform.position.y + (p.y - Screen.height / 2f) * Units_Per_Pixel,
            transform.position.z + p.z);

        /// <summary>Host side: where a world point shows on the screen, in pixels.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            (p.x - transform.position.x) / Units_Per_Pixel + Screen.width / 2f,
            (p.y - transform.position.y) / Units_Per_Pixel + Screen.height / 2f,
            p.z - transform.position.z);

        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(p), Vector3.forward);
    }

    public enum ForceMode { VelocityChange }

    public sealed class Rigidbody : Component
    {
        public float maxAngularVelocity = 7f;
        public Vector3 angularVelocity;

        /// <summary>VelocityChange adds to the angular velocity, whose length is capped.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            // The torque is added as given, not turned by the body's rotation as Unity does for a
            // relative torque.
            var v = angularVelocity + torque;
            float length = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
            angularVelocity = length > maxAngularVelocity ? v * (maxAngularVelocity / length) : v;
        }
    }

    public class Collider2D : Behaviour { }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>Whether the box (size times scale, turned with the object) holds the point.</summary>
        internal bool Holds(Vector2 point)
        {
            Vector2 d = point - (Vector2)transform.position;
            float a = -transform.eulerAngles.z * Mathf.PI / 180f;
            float x = d.x * (float)Math.Cos(a) - d.y * (float)Math.Sin(a);
            float y = d.x * (float)Math.Sin(a) + d.y * (float)Math.Cos(a);
            return Math.Abs(x) <= size.x * Math.Abs(transform.localScale.x) / 2f && Math.Abs(y) <= size.y * Math.Abs(transform.localScale.y) / 2f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>A ray along Vector2.zero: the collider at the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (var go in Host.Active_Objects())
                foreach (var c in go.components)
                    if (c is BoxCollider2D box && box.enabled && box.Holds(origin)) return new RaycastHit2D { collider = box };
            return default;
        }

        /// <summary>
        /// The distance is ignored and only the ray's origin is tested.
        /// </summary>
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance) => Raycast(ray.origin, Vector2.zero);
    }
}

// Stand-in for the Unity engine, not Unity itself: a plain replacement for the part of its API
// that the game's scripts, the example and the tests call. There is no frame loop: the host (the
// example) builds the objects, sends the engine's messages and sets the input for one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        internal static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    /// <summary>The stand-in's one scene: every GameObject made since the last Clear.</summary>
    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static void Clear() { objects.Clear(); }
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            // Unity names the copy with (Clone) added and sends it Awake; this stub keeps the name
            // unchanged and sends no message.
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component one in original.components.Skip(1))
            {
                Component clone = (Component)one.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform)
            {
                Instantiate(child.gameObject).transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Unity also sends OnEnable or OnDisable when this changes the state; this stub only sets
        /// the flag.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            components.OfType<T>().Concat(transform.children
                .Where(child => includeInactive || child.gameObject.activeSelf)
                .SelectMany(child => child.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();

        public void SendMessage(string methodName)
        {
            foreach (Component one in components.ToArray())
            {
                // Unity's SendMessage logs an error when no component has the method; this stub
                // skips such a message silently.
                one.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(one, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    /// <summary>Position and scale through the parent chain; no rotation.</summary>
    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                // Unity keeps the world position when the parent is set; this stub keeps
                // localPosition, so the world position moves with the new parent.
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
            set
            {
                if (parent == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 offset = value - parent.position, scale = parent.lossyScale;
                localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
            }
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public static class Screen
    {
        public static int width { get; private set; } = 640;
        public static int height { get; private set; } = 480;
        public static bool fullScreen { get; private set; }

        public static void SetResolution(int width, int height, bool fullScreen)
        {
            Screen.width = width;
            Screen.height = height;
            Screen.fullScreen = fullScreen;
        }
    }

    public static class Input
    {
        /// <summary>Set by the host for one frame: the mouse button pressed down in it, else -1.</summary>
        public static int buttonDown = -1;
        public static Vector3 mousePosition;
        public static bool GetMouseButtonDown(int button) => button == buttonDown;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
        /// <summary>
        /// Unity's Camera.main takes only an enabled camera; this stub takes the first object
        /// tagged MainCamera, even if it is inactive.
        /// </summary>
        public static Camera main => Scene.objects.FirstOrDefault(one => one.tag == "MainCamera")?.GetComponent<Camera>();

        /// <summary>Orthographic: the screen's centre is the camera's position, its height 2 x orthographicSize.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (point.x - Screen.width / 2f) * unit, centre.y + (point.y - Screen.height / 2f) * unit, centre.z + point.z);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    /// <summary>
    /// By default Unity's 2D queries also hit trigger colliders, and Raycast gives the nearest hit;
    /// this stub skips triggers and takes the first collider in Scene order.
    /// </summary>
    public static class Physics2D
    {
        /// <summary>Tests the origin point alone, as the game's zero direction asks.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
        {
            collider = Scene.objects.Where(one => one.activeInHierarchy).SelectMany(one => one.components.OfType<Collider2D>())
                .FirstOrDefault(one => !one.isTrigger && one.OverlapPoint(origin))
        };
    }

    public abstract class Collider2D : Component
    {
        public bool isTrigger;
        public abstract bool OverlapPoint(Vector2 point);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        public override bool OverlapPoint(Vector2 point)
        {
            Vector3 centre = transform.position, scale = transform.lossyScale;
            float worldRadius = radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
            float dx = point.x - centre.x, dy = point.y - centre.y;
            return dx * dx + dy * dy <= worldRadius * worldRadius;
        }
    }

    public class SpriteRenderer : Component
    {
        public int sortingLayerID;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class TextMesh : Component
    {
        public string text;
    }
}

// Stand-in for the Unity engine: game objects and the components that the game's scripts use.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public string name;

        /// <summary>The new object joins the scene being built.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                SceneManager.behaviours.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => SceneManager.objects.Find(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public void Translate(Vector3 translation) => position += translation;
    }

    public class Behaviour : Component { }

    /// <summary>Its private Start and Update are called by the player loop.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Material
    {
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class MeshRenderer : Renderer { }

    /// <summary>A blank placeholder: it has a name and no picture.</summary>
    public class Sprite
    {
        public string name { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public enum RigidbodyConstraints { None, FreezePositionX }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints { get; set; }
    }

    /// <summary>Empty: the engine's physics is not rebuilt, so OnCollisionEnter is never raised.</summary>
    public class Collision { }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>How far along the ray it enters this box around its object's position, or infinity
        /// when it misses.</summary>
        internal float Distance(Ray ray)
        {
            float near = 0, far = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float low = transform.position[axis] - size[axis] / 2, high = low + size[axis];
                float origin = ray.origin[axis], direction = ray.direction[axis];
                if (direction == 0)
                {
                    if (origin < low || origin > high)
                    {
                        return float.PositiveInfinity;
                    }
                    continue;
                }
                float enter = (low - origin) / direction, leave = (high - origin) / direction;
                near = System.Math.Max(near, System.Math.Min(enter, leave));
                far = System.Math.Min(far, System.Math.Max(enter, leave));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }

    public static class Physics
    {
        /// <summary>Finds the nearest box collider that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            foreach (var box in SceneManager.Components<BoxCollider>())
            {
                float distance = box.Distance(ray);
                if (distance <= maxDistance)
                {
                    maxDistance = distance;
                    hit.collider = box;
                }
            }
            return hit.collider != null;
        }
    }

    /// <summary>Orthographic, on a screen of 480 x 800 pixels with its origin at the bottom left.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>The scene's first camera.</summary>
        public static Camera main => SceneManager.Components<Camera>().FirstOrDefault();

        /// <summary>A ray along +z through the world point under the pixel.</summary>
        public Ray ScreenPointToRay(Vector3 pixel)
        {
            float unit = 2 * orthographicSize / 800;
            var eye = transform.position;
            return new Ray(new Vector3(eye.x + (pixel.x - 240) * unit, eye.y + (pixel.y - 400) * unit, eye.z), Vector3.forward);
        }
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>What the host hands in holds for the next frame alone.</summary>
    public static class Input
    {
        static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
        static readonly List<Touch> current = new List<Touch>();

        /// <summary>For the host: a key, named as Unity names it ("p", "escape"), goes down.</summary>
        public static void PressKey(string name) => down.Add(name);

        /// <summary>For the host: a key comes up.</summary>
        public static void ReleaseKey(string name) => up.Add(name);

        /// <summary>For the host: a touch in one phase.</summary>
        public static void AddTouch(Touch touch) => current.Add(touch);

        internal static void Clear()
        {
            down.Clear();
            up.Clear();
            current.Clear();
        }

        public static bool GetKeyDown(string name) => down.Contains(name);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString().ToLowerInvariant());

        public static bool GetKeyUp(string name) => up.Contains(name);

        public static Touch[] touches => current.ToArray();

        public static Touch GetTouch(int index) => current[index];
    }

    /// <summary>The frames, as Unity's player runs them; the host calls RunFrame.</summary>
    public static class PlayerLoop
    {
        internal static bool inFrame;

        /// <summary>Start once on each behaviour not yet started, then Update on each, in the order
        /// they were added; a scene asked for during the frame loads at its end.</summary>
        public static void RunFrame()
        {
            inFrame = true;
            try
            {
                foreach (var behaviour in SceneManager.behaviours.ToArray().Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                foreach (var behaviour in SceneManager.behaviours.ToArray())
                {
                    Call(behaviour, "Update");
                }
            }
            finally
            {
                inFrame = false;
                Input.Clear();
            }
            SceneManager.LoadPending();
        }

        static void Call(MonoBehaviour behaviour, string message) =>
            behaviour.GetType()
                .GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, System.Type.EmptyTypes)
                ?.Invoke(behaviour, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static Scene active;
        static string pending;

        /// <summary>For the host: the code that builds the scene of this name.</summary>
        public static void Register(string name, System.Action build) => builders[name] = build;

        /// <summary>Takes effect at the end of the frame, or at once between frames.</summary>
        public static void LoadScene(string name)
        {
            if (!builders.ContainsKey(name))
            {
                throw new System.ArgumentException("No scene is registered under the name \"" + name + "\"");
            }
            pending = name;
            if (!PlayerLoop.inFrame)
            {
                LoadPending();
            }
        }

        public static Scene GetActiveScene() => active;

        /// <summary>The scene's components of this type, object by object.</summary>
        internal static IEnumerable<T> Components<T>() where T : Component => objects.Select(o => o.GetComponent<T>()).Where(component => component != null);

        /// <summary>The old scene's objects go and the new scene's builder makes its own.</summary>
        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            objects.Clear();
            behaviours.Clear();
            active = new Scene { name = pending };
            pending = null;
            builders[active.name]();
        }
    }
}

// Stand-in for the Unity engine (objects, components, screen, input, time, application), written
// from what the scripts in src/ call. Unity can't run here; this is a plain replacement so that the
// project's own code runs for real. PlayerLoop.cs does the engine's frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Every GameObject made since the last PlayerLoop.Reset: the open scene.</summary>
        internal static readonly List<GameObject> Scene = new List<GameObject>();

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return (T[])FindObjectsOfType(typeof(T));
        }

        /// <summary>The components of that type on active objects, in an array of that type.</summary>
        public static Object[] FindObjectsOfType(System.Type type)
        {
            List<Component> found = Scene.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.Components).Where(type.IsInstanceOfType).ToList();
            Object[] result = (Object[])System.Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++)
            {
                result[i] = found[i];
            }
            return result;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();

        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>As in Unity, the component is made first and its constructor (field
        /// initialisers included) then runs on it; an exception there is logged and the component
        /// stays attached with the fields it had set.</summary>
        public Component AddComponent(System.Type type)
        {
            Component component = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            Screen.constructing = true;
            try
            {
                type.GetConstructor(System.Type.EmptyTypes).Invoke(component, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Debug.Log(type.Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            finally
            {
                Screen.constructing = false;
            }
            Attach(component);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            Components.Add(component);
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>This object's components of type T, then those of its active descendants.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = Components.OfType<T>().ToList();
            foreach (Transform child in transform)
            {
                if (child.gameObject.activeSelf)
                {
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>());
                }
            }
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>The direct child of that name, active or not, or null.</summary>
        public Transform Find(string childName)
        {
            return children.FirstOrDefault(child => child.name == childName);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(routine);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Canvas : Component
    {
    }

    /// <summary>Yielded by a coroutine to resume once the frame has ended.</summary>
    public class WaitForEndOfFrame
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }
        public static Color cyan { get { return new Color(0, 1, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
    }

    public static class ColorUtility
    {
        /// <summary>Reads #RGB, #RRGGBB or #RRGGBBAA; anything else gives false and a zero colour.</summary>
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color();
            if (htmlString == null || !htmlString.StartsWith("#")
                || !htmlString.Skip(1).All(System.Uri.IsHexDigit))
            {
                return false;
            }
            string hex = htmlString.Substring(1);
            if (hex.Length == 3)
            {
                hex = string.Concat(hex.Select(digit => new string(digit, 2)));
            }
            if (hex.Length == 6)
            {
                hex += "FF";
            }
            if (hex.Length != 8)
            {
                return false;
            }
            float[] channels = new float[4];
            for (int i = 0; i < 4; i++)
            {
                channels[i] = System.Convert.ToInt32(hex.Substring(i * 2, 2), 16) / 255f;
            }
            color = new Color(channels[0], channels[1], channels[2], channels[3]);
            return true;
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        AutoRotation
    }

    /// <summary>The host sets width and height before it creates scripts. As in Unity, a script may
    /// not read the width while it is constructed: in Awake or Start it may.</summary>
    public static class Screen
    {
        static int screenWidth = 1280;
        internal static bool constructing;

        public static int width
        {
            get
            {
                if (constructing)
                {
                    throw new UnityException("Screen.width can't be read from a constructor or field initialiser; read it in Awake or Start");
                }
                return screenWidth;
            }
            set { screenWidth = value; }
        }
        public static int height { get; set; } = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.AutoRotation;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> Up = new HashSet<KeyCode>();

        /// <summary>True only in the frame in which the key went down.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Down.Contains(key);
        }

        /// <summary>True only in the frame in which the key went up.</summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return Up.Contains(key);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        LinuxPlayer,
        WindowsEditor
    }

    public static class Application
    {
        /// <summary>The platform the app is built for; a host may set another.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        /// <summary>True once the app has asked to quit.</summary>
        public static bool QuitRequested { get; internal set; }

        public static void Quit()
        {
            QuitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    public class UnityException : System.Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The last scene asked for, or null.</summary>
        public static string RequestedScene { get; internal set; }

        public static void LoadScene(string sceneName)
        {
            RequestedScene = sceneName;
        }
    }
}

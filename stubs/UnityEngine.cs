// Stand-in for Unity's UnityEngine (Unity 4 API), which no registry serves: only the members that the
// scripts in src/ and the player call. Engine state is static, as in Unity; the player (player/) runs
// the frames, the mouse and the scene switches, and sets the input and screen fields marked for it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        // False for null or a destroyed object, as `if (!obj)` reads it in Unity.
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        // The open scene's objects, active or not.
        public static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        bool self = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public bool activeSelf { get { return self; } }
        public bool active { get { return self && (!transform.parent || transform.parent.gameObject.active); } set { SetActive(value); } }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // OnEnable reaches every object that this makes active, the children of a shown menu too.
        public void SetActive(bool value)
        {
            var before = scene.Where(o => o.active).ToList();
            self = value;
            foreach (var o in scene.Where(o => o.active).Except(before).ToList())
            {
                o.SendMessage("OnEnable", SendMessageOptions.DontRequireReceiver);
            }
        }

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            var received = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                var method = script.GetType().GetMethod(methodName, Type.EmptyTypes);
                if (method != null)
                {
                    received = true;
                    // As in Unity, a script's exception is logged and the frame goes on.
                    try
                    {
                        method.Invoke(script, null);
                    }
                    catch (System.Reflection.TargetInvocationException e)
                    {
                        Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                    }
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.active && o.name == name);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class AudioClip : Object
    {
    }

    // There is no sound device: a played clip prints its name.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Application
    {
        public static string[] levels = new string[0];
        public static int loadedLevel = -1;
        public static string loadedLevelName;
        // Set by LoadLevel; the player switches to loadedLevel and clears it at the frame's end.
        public static bool isLoadingLevel;
        public static bool quitRequested;

        public static void LoadLevel(string name)
        {
            var index = Array.FindIndex(levels, level => string.Equals(level, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                Debug.Log("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            LoadLevel(index);
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= levels.Length)
            {
                Debug.Log("Level '' (" + index + ") couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            loadedLevel = index;
            loadedLevelName = levels[index];
            isLoadingLevel = true;
        }

        // Opens nothing: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum KeyCode { None, Escape }

    // The player sets the fields for one frame: a key pressed or released, the mouse button released,
    // and where, from the bottom left as in Unity.
    public static class Input
    {
        public static KeyCode keyDown, keyUp;
        public static bool mouseUp;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keyUp == key;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int height = 800;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class GUI
    {
        // True in the frame the mouse is released inside the rectangle, measured from the top left.
        public static bool Button(Rect position, string text)
        {
            var x = Input.mousePosition.x;
            var y = Screen.height - Input.mousePosition.y;
            return Input.GetMouseButtonUp(0) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }
}

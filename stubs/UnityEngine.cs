// Stand-in for the Unity engine, which is not rebuilt here: the engine members that the game's
// scripts call, and Engine, the host's loop (scenes, frames, coroutines, key presses, quit).
// Each OpenURL, Debug.Log, print, Quit, scene switch, active-state change and text change prints
// one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine("print: " + message);
        }

        /// <summary>
        /// Returns nothing here, where Unity returns a Coroutine that can be stopped or yielded.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Call(methodName));
        }

        internal object Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return method == null ? null : Engine.Invoke(method, this, null);
        }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf;
        public Transform transform;

        /// <summary>
        /// Unity's GameObject has no constructor taking an active state or a parent; here both are
        /// set at creation and the object is added to the parent's children.
        /// </summary>
        public GameObject(string name, bool active = true, Transform parent = null)
        {
            this.name = name;
            activeSelf = active;
            transform = new Transform { gameObject = this, parent = parent };
            if (parent != null)
            {
                parent.children.Add(transform);
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                activeSelf = value;
                Console.WriteLine(transform.Path() + (value ? " active" : " inactive"));
            }
        }

        /// <summary>
        /// Adds the component and calls its Awake at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                Engine.behaviours.Add(behaviour);
                // Awake runs even when the object is inactive, while Unity delays Awake until the
                // object first becomes active.
                behaviour.Call("Awake");
            }
            return component;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public List<Transform> children = new List<Transform>();

        /// <summary>
        /// Only direct children with exactly this name match; Unity's Transform.Find also accepts a
        /// path with slashes.
        /// </summary>
        public Transform Find(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }

        public string Path()
        {
            return parent == null ? gameObject.name : parent.Path() + "/" + gameObject.name;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only, so they are lost when the process ends, while Unity saves
        /// PlayerPrefs to disk.
        /// </summary>
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// Wi-Fi unless the host sets another state.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void Quit()
        {
            // Unlike Unity, this does not end the process: it sets Engine.quit, and Frame and
            // Program's loop stop on that flag.
            Console.WriteLine("Application.Quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    /// <summary>
    /// A key pressed by the host is down and up for one frame.
    /// </summary>
    public static class Input
    {
        /// <summary>
        /// Down and up report true in the same frame for the host's key, where Unity reports them
        /// in separate frames.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return key == Engine.key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key == Engine.key;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("Debug.Log: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Debug.LogError: " + message);
        }
    }

    /// <summary>
    /// The host's side: the registered scenes, the current scene's objects and the frame loop.
    /// </summary>
    public static class Engine
    {
        public const float deltaTime = 0.1f;
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static string scene, nextScene;
        public static KeyCode key;
        public static bool quit;
        static double time;
        static List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator body;
            public double resumeAt;
        }

        /// <summary>
        /// Switches to the scene registered under the name; any other name gives an empty scene.
        /// </summary>
        public static void Load(string name)
        {
            behaviours.Clear();
            routines.Clear();
            nextScene = null;
            scene = name;
            Action build;
            if (scenes.TryGetValue(name, out build))
            {
                Console.WriteLine("Scene loaded: " + name);
                build();
            }
            else
            {
                Console.WriteLine("Scene loaded: " + name + " (no scene is registered under this name: empty scene)");
            }
        }

        /// <summary>
        /// One frame: Start where due, Update on active components, due coroutines, then a
        /// requested scene switch. The key press ends with the frame.
        /// </summary>
        public static void Frame()
        {
            if (quit)
            {
                return;
            }
            time += deltaTime * Time.timeScale;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (time + 1e-6 >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
            key = KeyCode.None;
            if (nextScene != null)
            {
                Load(nextScene);
            }
        }

        /// <summary>
        /// Runs frames for the given scaled seconds.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / deltaTime); i++)
            {
                Frame();
            }
        }

        public static MonoBehaviour Find(Type type)
        {
            return behaviours.Find(type.IsInstanceOfType);
        }

        /// <summary>
        /// Calls a script's method; an exception is printed and the frame goes on, as in Unity.
        /// </summary>
        public static object Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Report(e);
                return null;
            }
        }

        static void Report(Exception e)
        {
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message);
        }

        internal static void StartCoroutine(IEnumerator body)
        {
            Routine routine = new Routine { body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = wait == null ? 0 : time + wait.seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string value = "";

        public string text
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    Console.WriteLine(transform.Path() + " text: " + value);
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The switch happens at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }
    }
}

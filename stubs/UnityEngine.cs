// Stand-in for the Unity engine, which can't be had here: only the parts of UnityEngine,
// UnityEngine.UI and UnityEngine.SceneManagement that src/ calls, and, in Engine, the clock, the
// objects of the loaded scene and the frame loop that the example host drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls this component's method of that name once that much game time has passed, even if
        // its object was hidden meanwhile; loading another scene drops it.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Engine.time + time });
        }
    }

    public class Collider2D : Component
    {
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public GameObject parent;
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();

        // Makes an object of the loaded scene, a child of parent when one is given.
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (parent == null || parent.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        // Calls the method of that name on every component of this object that has one.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }

        // Finds only objects that are active in the hierarchy.
        public static GameObject Find(string name)
        {
            foreach (GameObject found in Engine.objects)
            {
                if (found.name == name && found.activeInHierarchy)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        // max is excluded.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
        public static bool fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    // Not part of Unity's surface: what the engine itself does between the scripts.
    public static class Engine
    {
        public class Pending
        {
            public MonoBehaviour target;
            public string method;
            public double due;
        }

        public static double time;
        public static string scene;
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static List<Pending> invokes = new List<Pending>();

        // One frame: Start once on each component newly shown, then Update on every shown one (one
        // shown meanwhile starts first), then the Invokes that are due.
        public static void Frame(double seconds)
        {
            time += seconds;
            GameObject[] built = objects.ToArray();
            foreach (GameObject shown in built)
            {
                foreach (Component component in shown.components.ToArray())
                {
                    if (component is MonoBehaviour script && shown.activeInHierarchy)
                    {
                        Start(script);
                    }
                }
            }
            foreach (GameObject shown in built)
            {
                foreach (Component component in shown.components.ToArray())
                {
                    if (component is MonoBehaviour script && shown.activeInHierarchy)
                    {
                        Start(script);
                        Call(script, "Update", null);
                    }
                }
            }
            for (int i = 0; i < invokes.Count; i++)
            {
                Pending pending = invokes[i];
                if (pending.due <= time + 0.0001)
                {
                    invokes.RemoveAt(i);
                    i--;
                    Call(pending.target, pending.method, null);
                }
            }
        }

        static void Start(MonoBehaviour script)
        {
            if (!script.started)
            {
                script.started = true;
                Call(script, "Start", null);
            }
        }

        // Reaches a script's method by name, private or not, as Unity does.
        public static void Call(Component target, string method, object argument)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
            {
                found.Invoke(target, found.GetParameters().Length == 0 ? null : new object[] { argument });
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The old scene's objects and pending Invokes go; the host builds the new one.
        public static void LoadScene(string sceneName)
        {
            Engine.objects.Clear();
            Engine.invokes.Clear();
            Engine.scene = sceneName;
            Engine.scenes[sceneName]();
        }
    }
}

// Stand-in for the Unity engine's player loop and its small services: scenes, frames, input,
// time, Application and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// What the engine does that has no script API: the scene table, and frames of 1/60 s with
    /// their input.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        /// <summary>Builders of the scenes, by name.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static KeyCode key;
        private static string pending;

        /// <summary>Starts the engine afresh in the named scene.</summary>
        public static void Boot(string name)
        {
            Time.timeScale = 1;
            quit = false;
            Build(name);
        }

        internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy);

        internal static void Load(string name)
        {
            if (scenes.ContainsKey(name))
            {
                pending = name;
            }
            else
            {
                Console.WriteLine("no scene " + name);
            }
        }

        private static void Build(string name)
        {
            objects.Clear();
            pending = null;
            scene = name;
            Console.WriteLine("scene " + name);
            scenes[name]();
        }

        /// <summary>
        /// One frame: Start for each newly active behaviour, then the mouse going down and up on the
        /// named object, then Update, then a UI button's click on up, then physics. Returns false
        /// when the named object is not on screen.
        /// </summary>
        public static bool Frame(string down = null, string up = null, KeyCode key = KeyCode.None)
        {
            if (pending != null)
            {
                Build(pending);
            }
            Engine.key = key;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }

            string name = down ?? up;
            GameObject target = name == null ? null : GameObject.Find(name);
            if (down != null)
            {
                target?.SendMessage("OnMouseDown");
            }
            Button button = up == null ? null : target?.GetComponent<Button>();
            if (up != null && button == null)
            {
                target?.SendMessage("OnMouseUp");
            }

            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            // Unity's UI takes a click in its event system's own Update: here, after the others.
            button?.onClick.Invoke();
            Physics2D.Step();
            Engine.key = KeyCode.None;
            return target != null || name == null;
        }

        private static List<MonoBehaviour> Behaviours() =>
            Active().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        internal static void Call(MonoBehaviour behaviour, string method, object value = null)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] arguments = info?.GetParameters().Length == 1 ? new[] { value } : null;
            info?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }

    public static class Application
    {
        /// <summary>Takes effect before the next frame.</summary>
        public static void LoadLevel(string name) => Engine.Load(name);

        public static void Quit() => Engine.quit = true;
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime => Engine.FrameTime * timeScale;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == Engine.key;
    }

    /// <summary>Kept in a file, one "key=value" a line, so that values outlive the program.</summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";

        private static Dictionary<string, float> Read() => !File.Exists(path) ? new Dictionary<string, float>()
            : File.ReadAllLines(path).Select(line => line.Split('='))
                .ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture));

        public static bool HasKey(string key) => Read().ContainsKey(key);

        public static float GetFloat(string key) => Read().TryGetValue(key, out float value) ? value : 0f;

        public static void SetFloat(string key, float value)
        {
            Dictionary<string, float> values = Read();
            values[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value.ToString("R", CultureInfo.InvariantCulture)));
        }
    }
}

// Stand-in for the Unity engine: the part a host program drives, namely what each scene holds,
// the frame loop, and scene loading. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
        private static readonly HashSet<Component> _started = new HashSet<Component>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pendingScene;

        public static string ActiveScene { get; private set; } = "";

        /// <summary>Says what a scene holds: build makes its objects, as a scene file would.</summary>
        public static void Scene(string name, Action build) => _scenes[name] = build;

        /// <summary>Makes an object kept out of the scene, as an asset such as a prefab is.</summary>
        public static GameObject Asset(string name)
        {
            GameObject asset = new GameObject(name);
            objects.Remove(asset);
            return asset;
        }

        /// <summary>Sets a [SerializeField] field, as the editor does.</summary>
        public static void SetField(Component component, string field, object value) =>
            component.GetType().GetField(field, Members).SetValue(component, value);

        /// <summary>One frame: Start where not run yet, Update on each started one, then a pending scene load.</summary>
        public static void Frame()
        {
            foreach (Component component in Components())
                if (_started.Add(component)) Call(component, "Start");
            foreach (Component component in Components())
                if (_started.Contains(component)) Call(component, "Update");
            if (pendingScene != null) Load();
        }

        private static void Load()
        {
            objects.ToList().ForEach(Object.Destroy);
            _started.Clear();
            ActiveScene = pendingScene;
            pendingScene = null;
            _scenes[ActiveScene]();
            objects.ToList().ForEach(Wake);
        }

        internal static void Wake(GameObject gameObject)
        {
            foreach (Component component in gameObject.components)
            {
                Call(component, "Awake");
                Call(component, "OnEnable");
            }
        }

        private static List<Component> Components() => objects.SelectMany(o => o.components).ToList();

        private static void Call(Component component, string method)
        {
            if (component) component.GetType().GetMethod(method, Members)?.Invoke(component, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}

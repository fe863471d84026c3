// Stand-in for the Unity engine: the part that loads scenes and runs frames, driven by the host
// program in example/ in place of the engine's player loop and input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pendingScene;

        /// <summary>The name of the loaded scene.</summary>
        public static string scene { get; private set; }

        /// <summary>Registers the code that builds a scene's objects and prefabs.</summary>
        public static void RegisterScene(string name, Action build) => builders[name] = build;

        /// <summary>
        /// Destroys every object of the scene and builds the named one; then every new object's
        /// Awake runs, in the order the objects were made. Static fields keep their values.
        /// </summary>
        public static void Load(string name)
        {
            foreach (GameObject gameObject in objects)
                gameObject.removed = true;
            objects.Clear();
            destroyed.Clear();
            pendingScene = null;
            scene = name;
            builders[name]();
            Awake(objects);
        }

        /// <summary>
        /// Runs one frame: pending Start, FixedUpdate, Update, then the end-of-frame destroys and
        /// scene load. Answers whether a scene was loaded.
        /// </summary>
        public static bool Frame()
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
                Send(behaviour, "FixedUpdate");
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
                Send(behaviour, "Update");

            foreach (GameObject gameObject in destroyed)
                Remove(gameObject);
            destroyed.Clear();
            if (pendingScene == null)
                return false;
            Load(pendingScene);
            return true;
        }

        /// <summary>A player's tap: calls a public method on the scene's component of that type.</summary>
        public static void Tap(string type, string method)
        {
            MonoBehaviour target = Behaviours().FirstOrDefault(b => b.GetType().Name == type);
            MethodInfo handler = target?.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if (handler == null)
                Console.WriteLine("Nothing to tap: " + type + "." + method + " is not in this scene.");
            else
                Invoke(target, handler);
        }

        /// <summary>Marks an object as a prefab: no look-up returns it or its children.</summary>
        public static GameObject Prefab(GameObject root)
        {
            root.prefab = true;
            return root;
        }

        /// <summary>The objects at the root of the scene, in the order they were made.</summary>
        public static IEnumerable<GameObject> Roots() => Scene().Where(o => o.transform.parent == null);

        internal static List<GameObject> Scene() => objects.Where(o => o.InScene).ToList();

        internal static void Awake(IEnumerable<GameObject> gameObjects)
        {
            foreach (GameObject gameObject in gameObjects.ToList())
                foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
                    Send(behaviour, "Awake");
        }

        static List<MonoBehaviour> Behaviours() => Scene().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
                Invoke(behaviour, method);
        }

        /// <summary>An exception is printed and the frame goes on, as the engine does.</summary>
        static void Invoke(MonoBehaviour behaviour, MethodInfo method)
        {
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + " in " + behaviour.GetType().Name + "." + method.Name + ": " + e.InnerException.Message);
            }
        }

        static void Remove(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform)
                Remove(child.gameObject);
            gameObject.transform.SetParent(null, false);
            gameObject.removed = true;
            objects.Remove(gameObject);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}

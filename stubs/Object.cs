// Stand-in for the Unity engine: its objects, components and transforms, with only the members
// that the scripts in src/ call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies a GameObject with its children and components into the scene. Arrays are copied
        /// too, and references that point inside the original point at the copies. The copy's
        /// Awake runs at once, its Start before its first update.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy((GameObject)(Object)original, copies);
            foreach (var pair in copies)
            {
                if (!(pair.Key is Component) || pair.Key is Transform)
                    continue;
                for (Type type = pair.Key.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(pair.Value, Map(field.GetValue(pair.Key), copies));
            }
            copy.transform.position = position;
            Engine.Awake(copies.Values.OfType<GameObject>());
            return (T)(Object)copy;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.position = original.transform.position;
            foreach (Component component in original.components)
                copies[component] = copy.AddComponent(component.GetType());
            foreach (Transform child in original.transform)
                Copy(child.gameObject, copies).transform.SetParent(copy.transform, false);
            return copy;
        }

        static object Map(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object reference && copies.TryGetValue(reference, out Object copy))
                return copy;
            if (value is Array array)
            {
                var mapped = (Array)array.Clone();
                for (int i = 0; i < mapped.Length; i++)
                    mapped.SetValue(Map(mapped.GetValue(i), copies), i);
                return mapped;
            }
            return value;
        }

        /// <summary>
        /// Null is ignored. The object and its children leave the scene at the end of the frame, so
        /// Find still sees them until then.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.destroyed.Add(gameObject);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        internal bool removed;

        /// <summary>A new object stands at the root of the scene, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        internal bool InScene
        {
            get
            {
                Transform root = transform;
                while (root.parent != null)
                    root = root.parent;
                return !removed && !root.gameObject.prefab;
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Engine.Scene().FirstOrDefault(o => o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.Scene().FirstOrDefault(o => o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Scene().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }

        public Transform parent { get; private set; }

        /// <summary>The object becomes the parent's child.</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}

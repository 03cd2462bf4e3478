// Stand-in for the Unity engine: objects, components and the hierarchy. It draws nothing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>False for null and for a destroyed object.</summary>
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>
        /// Copies the object with its components under parent, points references between the
        /// original's own components at the copy's, then wakes the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = original.transform.position;
            var copies = new Dictionary<Object, Object> { [original] = copy, [original.transform] = copy.transform };
            foreach (Component component in original.components.Where(c => c is not Transform))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (Component clone in copy.components)
                for (System.Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(clone) is Object value && copies.TryGetValue(value, out Object own))
                            field.SetValue(clone, own);
            copy.transform.SetParent(parent);
            Engine.Wake(copy);
            return copy;
        }

        /// <summary>Takes a GameObject out of its parent and out of the scene.</summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null);
                Engine.objects.Remove(gameObject);
                gameObject.components.ForEach(c => c.destroyed = true);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        /// <summary>Makes an object in the active scene; nothing runs until the engine wakes it.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        private readonly List<Transform> _children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position { get; set; }

        public int childCount => _children.Count;

        public Transform GetChild(int index) => _children[index];

        /// <summary>Puts this last under parent; null makes it a root. A destroyed object stays out of the scene.</summary>
        public void SetParent(Transform parent)
        {
            this.parent?._children.Remove(this);
            this.parent = gameObject ? parent : null;
            this.parent?._children.Add(this);
        }
    }
}

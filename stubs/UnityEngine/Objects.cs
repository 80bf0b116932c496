// Stand-in for the Unity engine (not the real thing): objects, components and transforms, only
// what the game's scripts call, in a flat world with no hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // The object's GameObject is not removed when a scene loads.
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        /// <summary>
        /// Only a GameObject is removed, and at once; a component passed here stays, unlike Unity,
        /// which removes it and destroys after the current frame's updates.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.objects.Remove(gameObject);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // As the engine does, the components that T's RequireComponent names come first.
        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponentAttribute required in typeof(T).GetCustomAttributes(typeof(RequireComponentAttribute), true))
                if (!components.Exists(required.type.IsInstanceOfType))
                    Attach((Component)Activator.CreateInstance(required.type));
            return (T)Attach(new T());
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform added)
            {
                // A RectTransform takes the place of the plain Transform.
                if (transform != null)
                {
                    added.position = transform.position;
                    components.Remove(transform);
                }
                transform = added;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default;
        }

        // The oldest active object with that tag.
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null in this stub, unlike Unity, which throws.
            return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers)
        {
            // Angles add as they are, so -90 stays -90; Unity keeps eulerAngles between 0 and 360.
            eulerAngles = eulerAngles + eulers;
        }
    }

    public class RectTransform : Transform { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponentAttribute : Attribute
    {
        public readonly Type type;

        public RequireComponentAttribute(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}

// Stand-in for the Unity engine, not Unity's code (see README).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A named object of the scene with its components; its transform is components[0].
    /// </summary>
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public Transform transform { get; }

        /// <summary>
        /// Joins the loaded scene. Of the component types only RectTransform is taken: it makes a UI
        /// object, whose transform is a RectTransform.
        /// </summary>
        public GameObject(string name, params System.Type[] components) : this(name, components.Contains(typeof(RectTransform)))
        {
            Engine.objects.Add(this);
        }

        /// <summary>
        /// An object outside the scene, such as a prefab that Resources loads.
        /// </summary>
        internal GameObject(string name, bool ui)
        {
            this.name = name;
            transform = Add(ui ? new RectTransform() : new Transform());
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A behaviour's Awake runs at once and its Start before the next frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => Add(new T());

        T Add<T>(T part) where T : Component
        {
            part.gameObject = this;
            components.Add(part);
            if (part is MonoBehaviour behaviour)
            {
                Engine.Awaken(behaviour);
            }
            return part;
        }

        internal GameObject Clone(string cloneName)
        {
            var copy = new GameObject(cloneName, transform is RectTransform);
            Engine.objects.Add(copy);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component part in components.Skip(1))
            {
                copy.Add(part.Copy());
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(child.name).transform.SetParent(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Finds a scene object by name; a name with '/' walks down through children by name.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            GameObject found = Engine.objects.FirstOrDefault(o => o.name == parts[0]);
            foreach (string part in parts.Skip(1))
            {
                found = found?.transform.children.FirstOrDefault(c => c.name == part)?.gameObject;
            }
            return found;
        }
    }
}

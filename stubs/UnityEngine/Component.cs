// Stand-in for the Unity engine, not Unity's code (see README).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject owner;

        /// <summary>
        /// Throws once the component is destroyed, as Unity does.
        /// </summary>
        public GameObject gameObject
        {
            get => destroyed ? throw new System.InvalidOperationException($"The {GetType().Name} has been destroyed.") : owner;
            internal set => owner = value;
        }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// This object's components first, then its descendants' in hierarchy order.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>(gameObject.components.OfType<T>());
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        internal Component Copy() => (Component)MemberwiseClone();
    }
}

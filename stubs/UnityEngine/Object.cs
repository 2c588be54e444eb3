// Stand-in for the Unity engine, not Unity's code (see README).
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. A destroyed object compares equal to null, as in Unity.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        static Object Live(Object obj) => obj is null || obj.destroyed ? null : obj;

        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Clones a GameObject with its components and children into the loaded scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original) => original.Clone(original.name + "(Clone)");

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject copy = Instantiate(original);
            copy.transform.SetParent(parent);
            copy.transform.localPosition = position;
            return copy;
        }

        /// <summary>
        /// A GameObject goes with its components and children; coroutines and repeating invokes of
        /// its behaviours stop, since the frame passes over routines whose owner is destroyed.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList())
                {
                    DestroyImmediate(child.gameObject);
                }
                go.transform.SetParent(null);
                Engine.objects.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
            obj.destroyed = true;
        }

        /// <summary>
        /// Keeps a root GameObject when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        public static T FindObjectOfType<T>() where T : Object => Engine.Components<T>().FirstOrDefault();
    }
}

// Stand-in for the Unity engine, not Unity's code (see README).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Place in the hierarchy. Positions are local only: nothing is rendered, so the stand-in keeps
    /// no world space and worldPositionStays changes nothing.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get; private set; }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }
}

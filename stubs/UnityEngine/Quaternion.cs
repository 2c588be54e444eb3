// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    /// <summary>
    /// A rotation; nothing is rendered, so only the identity is kept.
    /// </summary>
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }
}

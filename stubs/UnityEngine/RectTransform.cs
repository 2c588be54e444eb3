// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    /// <summary>
    /// The transform of a UI object.
    /// </summary>
    public class RectTransform : Transform
    {
    }
}

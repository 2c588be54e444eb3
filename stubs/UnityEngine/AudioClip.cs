// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    /// <summary>
    /// A sound, known here by its name alone.
    /// </summary>
    public class AudioClip : Object
    {
    }
}

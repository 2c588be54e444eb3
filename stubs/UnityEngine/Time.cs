// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Seconds of the current frame, as the host's Engine.Frame sets them.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }
}

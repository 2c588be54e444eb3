// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// From a to b by t, with t clamped to 0..1.
        /// </summary>
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);

        public static int CeilToInt(float f) => (int)System.Math.Ceiling(f);
    }
}

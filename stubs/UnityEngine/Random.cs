// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random source = new System.Random();

        /// <summary>
        /// A whole number from min up to but not including max; min where the two are equal.
        /// </summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }
}

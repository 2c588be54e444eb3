// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    /// <summary>
    /// Writes to the console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);

        public static void LogWarning(object message) => System.Console.WriteLine("Warning: " + message);
    }
}

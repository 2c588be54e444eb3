// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// Sends OnApplicationQuit to every live behaviour; the host then ends the program.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Engine.Components<MonoBehaviour>())
            {
                behaviour.Send("OnApplicationQuit");
            }
        }
    }
}

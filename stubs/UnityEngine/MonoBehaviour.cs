// Stand-in for the Unity engine, not Unity's code (see README).
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A script on a GameObject. Awake, Start and OnApplicationQuit are called by name, as Unity
    /// calls its messages.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal void Send(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        /// <summary>
        /// Runs the routine to its first yield at once, then each frame as its waits allow.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate));

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Send(methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }

        public static void print(object message) => Debug.Log(message);
    }
}

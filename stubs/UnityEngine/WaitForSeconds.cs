// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

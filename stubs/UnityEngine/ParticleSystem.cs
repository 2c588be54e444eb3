// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    /// <summary>
    /// A particle effect; nothing is rendered, so playing it shows nothing.
    /// </summary>
    public class ParticleSystem : Component
    {
        public void Play()
        {
        }
    }
}

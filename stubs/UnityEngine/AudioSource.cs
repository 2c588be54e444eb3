// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    /// <summary>
    /// The stand-in's speaker: it prints what it plays.
    /// </summary>
    public class AudioSource : Component
    {
        public float pitch = 1;

        public void PlayOneShot(AudioClip clip, float volumeScale) => Debug.Log($"Sound: {clip.name} at volume {volumeScale}, pitch {pitch}");
    }
}

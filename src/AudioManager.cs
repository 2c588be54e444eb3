using UnityEngine;

/// <summary>
/// Plays the game's sound effects; made on first use and kept across scene loads.
/// </summary>
public class AudioManager : MonoBehaviour
{
    static AudioManager instance;
    AudioSource sfxSource;

    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                var managerObj = new GameObject("AudioManager");
                DontDestroyOnLoad(managerObj);
                instance = managerObj.AddComponent<AudioManager>();
            }
            return instance;
        }
    }

    void Awake()
    {
        sfxSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySFXClip(AudioClip clip, float volume, float pitch)
    {
        sfxSource.pitch = pitch;
        sfxSource.PlayOneShot(clip, volume);
    }
}

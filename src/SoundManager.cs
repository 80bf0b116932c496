using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance; // The single music player kept across scenes.
    public AudioSource musicSource;
    public AudioSource efxSource;

    void Awake()
    {
        // The home scene is loaded again on every return home; only the first copy is kept and
        // any later copy destroys its own object.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void PlayBackgroundMusic(AudioClip clip)
    {
        musicSource.clip = clip;
        musicSource.Play();
    }

    public void StopBackgroundMusic(AudioClip clip)
    {
        musicSource.Stop();
    }

    public void PlaySingle(AudioClip clip)
    {
        efxSource.clip = clip;
        efxSource.Play();
    }
}

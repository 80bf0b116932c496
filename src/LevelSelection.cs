/*
 * Keeps one instance across scenes to carry the chosen level and to start or stop background music
 * from it.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
    public static LevelSelection ls; // The single instance kept across scenes.
    public int level;
    public AudioClip m_bgm;
    public bool playbgm = false;
 

    // Use this for initialization
    void Start()
    {
        if (ls == null)
        {
            ls = this;
            DontDestroyOnLoad(ls);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (level > 0)
        {
            // playbgm stops the track from restarting each frame; clearing it when level is zero
            // or below lets a later selection play it again.
            if (!playbgm)
            {
                SoundManager.instance.PlayBackgroundMusic(m_bgm);
                Debug.Log("play");
                playbgm = true;
            }
        }
        else
        {
           SoundManager.instance.StopBackgroundMusic(m_bgm);
            playbgm = false;
            
        }
    }
}

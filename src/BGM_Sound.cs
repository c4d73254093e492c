using UnityEngine;

/// <summary>
/// Music channel singleton: loops the named clip on its own AudioSource.
/// Switched off it stops; switched on it resumes the last clip asked for.
/// </summary>
public class BGM_Sound : Singleton<BGM_Sound>
{
    private AudioSource m_AudioSource;
    private bool m_bSoundOn = true;

    private AudioSource Source
    {
        get
        {
            if (m_AudioSource == null)
            {
                m_AudioSource = gameObject.AddComponent<AudioSource>();
                m_AudioSource.loop = true;
            }
            return m_AudioSource;
        }
    }

    public void SOUNDBGM_ON()
    {
        m_bSoundOn = true;
        if (Source.clip != null && !Source.isPlaying)
            Source.Play();
    }

    public void SOUNDBGM_OFF()
    {
        m_bSoundOn = false;
        Source.Stop();
    }

    /// <summary>
    /// _name is the music file's name; the clip is a blank placeholder of that name.
    /// </summary>
    public void SOUNDPLAY_BGM(string _name)
    {
        Source.clip = AudioClip.Create(_name, 1, 1, 44100, false);
        if (m_bSoundOn)
            Source.Play();
    }
}

using UnityEngine;

/// <summary>
/// One effect channel, the code shared by Sound_Effect ... Sound_Effect_Five: a singleton that
/// plays named clips on its own AudioSource while switched on, so the five channels can overlap.
/// </summary>
public class SoundEffectPlayer<T> : Singleton<T> where T : SoundEffectPlayer<T>
{
    private AudioSource m_AudioSource;
    private bool m_bSoundOn = true;

    public void SOUNDEFFECT_ON()
    {
        m_bSoundOn = true;
    }

    public void SOUNDEFFECT_OFF()
    {
        m_bSoundOn = false;
    }

    /// <summary>
    /// _name is the sound file's name; the clip is a blank placeholder of that name.
    /// </summary>
    public void SOUNDPLAY_EFFECT(string _name)
    {
        if (!m_bSoundOn)
            return;
        if (m_AudioSource == null)
            m_AudioSource = gameObject.AddComponent<AudioSource>();
        m_AudioSource.PlayOneShot(AudioClip.Create(_name, 1, 1, 44100, false));
    }
}

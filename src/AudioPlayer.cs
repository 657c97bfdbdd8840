/*
 * Each AUDIO_TYPE gets its own AudioSource, added on first use to one shared object. A new Play on
 * a type replaces that type's clip and settings, while sources of other types keep playing. Stop
 * does nothing for a type that has never played.
 */
using UnityEngine;
using System.Collections.Generic;

public enum AUDIO_TYPE
{
    AT_Login,
}

/// <summary>
/// Plays clips from Resources "Audio/", one AudioSource a type, on an object kept over level
/// changes.
/// </summary>
public class AudioPlayer : Singleton<AudioPlayer>
{
    private GameObject m_kObject;
    private Dictionary<AUDIO_TYPE, AudioSource> m_kSources = new Dictionary<AUDIO_TYPE, AudioSource>();

    public AudioPlayer()
    {
        m_kObject = new GameObject("AudioPlayer");
        Object.DontDestroyOnLoad(m_kObject);
    }

    public void Play(AUDIO_TYPE eType, string strClip, bool bLoop = false, float fVolume = 1)
    {
        AudioSource kSource;
        if (!m_kSources.TryGetValue(eType, out kSource))
        {
            // The source is created lazily, the first time Play is called for that type.
            kSource = m_kObject.AddComponent<AudioSource>();
            m_kSources[eType] = kSource;
        }

        // The clip is loaded again on every Play call, even when it is the same clip as before.
        kSource.clip = Resources.Load<AudioClip>("Audio/" + strClip);
        kSource.loop = bLoop;
        kSource.volume = fVolume;
        kSource.Play();
    }

    public void Stop(AUDIO_TYPE eType)
    {
        AudioSource kSource;
        if (m_kSources.TryGetValue(eType, out kSource))
        {
            kSource.Stop();
        }
    }
}

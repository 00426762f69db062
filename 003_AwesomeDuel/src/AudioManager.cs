using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the game's sounds through AudioSources on its own object: one for the background music,
/// one for the "common" sounds (voices, countdowns), and a pool for effects. Clips come from
/// Sound/ in the custom assets (effects "Sound/effect/..", voices "Sound/voice/..", songs
/// "Sound/music/.."). The sound, music and key-sound switches are the PlayerPrefs the settings
/// panel shows ("soundTog", "musicTog", "belroRaSoundTog": 0 on); volumes come from GameSetting.
/// </summary>
public class AudioManager : SingletonBehaviour<AudioManager>
{
    public const string SoundPath = "Sound/";
    public const string MusicPath = "Sound/music/";
    public const string BGPath = "Sound/bg/";

    /// <summary>
    /// Set while the background music is paused (PauseBG until ResumeBG).
    /// </summary>
    public bool bPauseMusic = false;

    private AudioSource bgSource;
    private AudioSource commonSource;
    private List<AudioSource> effectSources = new List<AudioSource>();

    protected override void Awake()
    {
        base.Awake();
        bgSource = gameObject.AddComponent<AudioSource>();
        commonSource = gameObject.AddComponent<AudioSource>();
        bgSource.mute = !IsOn("musicTog");
        commonSource.mute = !IsOn("soundTog");
        bgSource.volume = GameSetting.GetBGVolume();
        GameSetting.OnSetBGVolume.Add(SetBGVolume);
    }

    private static bool IsOn(string key)
    {
        return PlayerPrefs.GetInt(key, 0) == 0;
    }

    private static bool Toggle(string key)
    {
        bool on = !IsOn(key);
        PlayerPrefs.SetInt(key, on ? 0 : 1);
        return on;
    }

    public static string GetMusicFilePath(string fileName)
    {
        return MusicPath + fileName;
    }

    private static AudioClip LoadClip(string path)
    {
        return Singleton<ResourceManager>.instance.LoadForFile<AudioClip>("assets/customassets/" + path, Path.GetFileNameWithoutExtension(path));
    }

    private AudioSource GetEffectSource()
    {
        foreach (AudioSource source in effectSources)
        {
            if (!source.isPlaying)
            {
                return source;
            }
        }
        AudioSource added = gameObject.AddComponent<AudioSource>();
        effectSources.Add(added);
        return added;
    }

    /// <summary>
    /// Plays an effect; volume 0 (as several callers pass) means the effect volume setting.
    /// </summary>
    public void Play(string name, float volume = 0f)
    {
        Play(LoadClip(SoundPath + name), transform, volume, 1f);
    }

    /// <summary>
    /// Returns the index of the source it plays on (for StopSoundEffect), or -1.
    /// </summary>
    public int Play(AudioClip clip, Transform parent, float volume = 0f, float pitch = 1f)
    {
        if (clip == null)
        {
            return -1;
        }
        AudioSource source = GetEffectSource();
        source.clip = clip;
        source.loop = false;
        source.mute = !IsOn("soundTog");
        source.volume = volume > 0f ? volume : GameSetting.GetSEVolume();
        source.pitch = pitch;
        source.Play();
        return effectSources.IndexOf(source);
    }

    public void PlayEffectSound(string name)
    {
        Play("effect/" + name);
    }

    public void StopSoundEffect(int index)
    {
        if (index >= 0 && index < effectSources.Count)
        {
            effectSources[index].Stop();
        }
    }

    /// <summary>
    /// Plays on the common source; stopPrevious cuts what it is playing. onLoaded gets the clip's
    /// length in seconds (0 if it could not be loaded).
    /// </summary>
    public void PlayCommonSoundEffect(string name, bool stopPrevious = true, Action<float> onLoaded = null)
    {
        AudioClip clip = LoadClip(SoundPath + name);
        if (clip != null && (stopPrevious || !commonSource.isPlaying))
        {
            commonSource.Stop();
            commonSource.clip = clip;
            commonSource.volume = GameSetting.GetSEVolume();
            commonSource.Play();
        }
        if (onLoaded != null)
        {
            onLoaded(clip != null ? clip.length : 0f);
        }
    }

    public bool IsCommonSoundPlaying()
    {
        return commonSource.isPlaying;
    }

    /// <summary>
    /// A key sound of the play modes, on the source the mode gives, at the key-sound volume.
    /// </summary>
    public void BelroRaEffect(AudioSource source, AudioClip clip)
    {
        if (source == null || clip == null || !IsOn("belroRaSoundTog"))
        {
            return;
        }
        source.clip = clip;
        source.volume = GameSetting.GetBelroRaSEVolume();
        source.Play();
    }

    /// <summary>
    /// The key-sound volume the play modes set on their own sources: 0 while key sounds are off.
    /// </summary>
    public float BelroRaSEVolume
    {
        get { return IsOn("belroRaSoundTog") ? GameSetting.GetBelroRaSEVolume() : 0f; }
    }

    /// <summary>
    /// Seconds into the song on the music source (0 while none plays); the play modes time keys by it.
    /// </summary>
    public float MusicTime
    {
        get { return bgSource.time; }
    }

    public AudioClip LoadBG(string fileName)
    {
        return LoadClip(GetMusicFilePath(fileName));
    }

    public void PlayBG(AudioClip clip, bool loop)
    {
        bgSource.Stop();
        bgSource.clip = clip;
        bgSource.loop = loop;
        bPauseMusic = false;
        if (clip != null)
        {
            bgSource.Play();
        }
    }

    public void PlayBG(string fileName, bool loop)
    {
        PlayBG(LoadBG(fileName), loop);
    }

    public void PlayMusicBG(int musicId, bool loop)
    {
        SongInfo song = Singleton<MusicInfoManager>.instance.GetSongInfoByMusicId(musicId);
        if (song != null)
        {
            PlayBG(song.fileName, loop);
        }
    }

    public void PlayOtherBG(string name, bool loop)
    {
        PlayBG(LoadClip(BGPath + name), loop);
    }

    public void StopBG()
    {
        bgSource.Stop();
        bPauseMusic = false;
    }

    public void PauseBG()
    {
        bgSource.Stop();
        bPauseMusic = true;
    }

    public void ResumeBG()
    {
        if (bPauseMusic && bgSource.clip != null)
        {
            bgSource.Play();
        }
        bPauseMusic = false;
    }

    public bool IsBGPlaying()
    {
        return bgSource.isPlaying;
    }

    public void SetBGVolume(float volume)
    {
        bgSource.volume = volume;
    }

    public void ToggleSound()
    {
        bool on = Toggle("soundTog");
        commonSource.mute = !on;
        foreach (AudioSource source in effectSources)
        {
            source.mute = !on;
        }
    }

    public void ToggleMusic()
    {
        bgSource.mute = !Toggle("musicTog");
    }

    public void ToggleBelroRaSound()
    {
        Toggle("belroRaSoundTog");
    }
}

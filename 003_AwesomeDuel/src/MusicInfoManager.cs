using UnityEngine;
using System.Collections.Generic;

public class MusicInfoManager : Singleton<MusicInfoManager>, InitDataLoaderInterface
{

    public static readonly uint Tag_New = 1 << 0;
    public static readonly uint Tag_Hot = 1 << 1;
    public static readonly uint Tag_None = 1 << 3;

    public static readonly uint Language_Chinese = 1;
    public static readonly uint Language_Korea = 2;
    public static readonly uint Language_English = 3;
    public static readonly uint Language_Japanese = 4;

    
    private SongInfo[] allMusics;
    private Dictionary<int, SongInfo> m_allSoundInfo = new Dictionary<int, SongInfo>();
    private Dictionary<int, SongInfo> musicInfo = new Dictionary<int,SongInfo>();

    public void LoadMusicXML()
    {
        List<SongInfo> list = new List<SongInfo>();

        List<KeyValuePair<MusicTableReader.TKey, MusicTableReader.TInfo>> songs = new List<KeyValuePair<MusicTableReader.TKey, MusicTableReader.TInfo>>(Singleton<MusicTableReader>.instance.datas);

        foreach (KeyValuePair<MusicTableReader.TKey, MusicTableReader.TInfo> kp in songs)
        {
            SongInfo song = new SongInfo();
            song.songID = kp.Key.id;
            song.fileName = kp.Value.fileName;
            song.songName = kp.Value.songName;
            song.singerName = kp.Value.singer;

            song.language =  kp.Value.language;

            song.duration = kp.Value.duration;
            song.bpm = kp.Value.bpm;

            song.type = kp.Value.type;
            
            song.level = kp.Value.level;
            song.roundCount = kp.Value.roundCount;
            song.firstaccent = kp.Value.firstaccent;
            song.close = kp.Value.close;
            m_allSoundInfo.Add(song.songID, song);

            // info distribution by musicID
            if (musicInfo.ContainsKey(song.musicId))
            {
#if DEBUG
                Debug.Log("Music ID already exists: " + song.musicId);
#endif
            }
            else
            {
                musicInfo.Add(song.musicId, song);
                if (!song.close)
                {
                    list.Add(song);
                }
            }


            allMusics = list.ToArray();
        }
    }

    public SongInfo[] getSoundByTypeAndDif(PlayType type, SongDifficulty dif,bool excludeClose = false)
    {
        List<SongInfo> detainSong = new List<SongInfo>();
        foreach (KeyValuePair<int, SongInfo> kv in m_allSoundInfo)
        {
            if (kv.Value.playType == type && kv.Value.difficulty == dif)
            {
                if (excludeClose || (!excludeClose && !kv.Value.close))
                {
                    detainSong.Add(kv.Value);
                }
            }
        }
        return detainSong.ToArray();
    }

    public SongInfo[] GetAllMusics()
    {
        return allMusics;
    }

    public SongInfo GetSongInfoByMusicId(int musicId)
    {
        if (musicInfo.ContainsKey(musicId))
            {
                return musicInfo[musicId];
            }
            return null;
    }

    public SongInfo GetSongInfo(int songID)
    {
        if(m_allSoundInfo.ContainsKey(songID))
        {
            return m_allSoundInfo[songID];
        }
        else
        {
            return null;
        }
    }

    public static bool IsNew(SongInfo song)
    {
        return IsNew(GetTag(song));
    }

    public static bool IsNew(uint uTag)
    {
        return (uTag & Tag_New) != 0;
    }

    public static bool IsHot(SongInfo song)
    {
        return IsHot(GetTag(song));
    }

    public static bool IsHot(uint uTag)
    {
        return (uTag & Tag_Hot) != 0;
    }

    public static uint GetTag(SongInfo song)
    {
        return ((uint)(song.type & 0xF000000) >> 24);
    }

    public static uint GetLanguage(SongInfo song)
    {
        return ((uint)(song.type & (0xF << 16)) >> 16);
    }


    public void PreInit()
    {
        _loaded = false;
    }

    public void Load()
    {
        LoadMusicXML();
        _loaded = true;
    }

    public int GetCurrent()
    {
        return _loaded ? 1: 0;
    }

    public int GetAllCount()
    {
        return 1;
    }
    private bool _loaded = false;
}

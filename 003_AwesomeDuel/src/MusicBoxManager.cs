/*
 * Chooses which background track AudioManager plays and moves on when a track ends. PlayBG records
 * the id, starts the track and launches the PlayNextBg coroutine. That coroutine waits until the
 * music is neither playing, paused nor taken over, then picks the next track according to
 * LoopType. Random and order modes only consider GetAllLocalSongs: MusicInfoManager entries that
 * have a local file, deduplicated by musicId, excluding Practice difficulty. TakeOverControl lets
 * other code silence the background music; while taken over, PlayBG only records the id, and
 * releasing control replays it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class MusicBoxManager : SingletonMonoBehaviour<MusicBoxManager>
{
	public enum SoundLoopType
	{
		Random = 0,
		Order, 
		Single,
	}
	
	public SoundLoopType LoopType = SoundLoopType.Order;
	
    /// <summary>
    /// Every entry is executed through WeakAction.Execute each time PlayBG actually starts a track.
    /// </summary>
    public List<Action> OnBackgroundMusicChangeAction = new List<Action>();

	private SongInfo[] allMusics;

	/// <summary>
	/// -1 means no track has been chosen yet; TakeOverControl(false) skips replay in that case.
	/// </summary>
	private int mMusicId = -1;

    public bool PauseState
    {
        get
        {
            return mPauseState;
        }
    }

    public bool TakeOverState
    {
        get
        {
            return mTakeOverState;
        }
    }

    public int currentMusicId
    {
        get
        {
            return mMusicId;
        }
    }
    /// <summary>
    /// Loads the song table lazily, then plays its first entry.
    /// </summary>
    public void StartBgLoop()
    {
        if (null == allMusics)
        {
            allMusics = Singleton<MusicInfoManager>.instance.GetAllMusics();
        }
        if (null != allMusics)
        {
            StartBgLoop(allMusics[0].musicId);
        }
    }

    public void StartBgLoop(int musicId)
    {
        PlayBG(musicId);
    }

	private  List<SongInfo> GetAllLocalSongs()
	{
		List<SongInfo> list = new List<SongInfo>();
		if (null == allMusics)
		{
			allMusics = Singleton<MusicInfoManager>.instance.GetAllMusics();
		}

		if (null != allMusics)
		{
			// Tracks ids already added, so a second entry with the same musicId is skipped.
			var idDic = new Dictionary<int,bool>();
			foreach(var info in allMusics)
			{
				if (LocalHasSongFile(info.musicId) && !idDic.ContainsKey(info.musicId) && info.difficulty != SongDifficulty.Practice)
				{
					Util.TryAddValue(idDic, info.musicId, true);
                    list.Add(info);
				}
			}
			
		}
		return list;
	}
	
	/// <summary>
	/// 随机播放本地的音乐列表
	/// </summary>
	public void RandomMusic()
	{
		List<SongInfo> list = GetAllLocalSongs();
        if (list.Count <= 0)
        {
            alvatro.DebugerLog.LogError("本地没有音乐");
            return;
        }
        int randomMusicId;
        if (list.Count == 1)
        {
            randomMusicId = list[0].musicId;
            StartBgLoop(randomMusicId);
        }
        else
        {
            randomMusicId = list[UnityEngine.Random.Range(0, list.Count)].musicId;
            if (randomMusicId == currentMusicId)
            {
                RandomMusic();
            }
            else
            {
                StartBgLoop(randomMusicId);
            }
        }
	}
	
	/// <summary>
	/// 顺序播放本地的音乐列表
	/// </summary>
	public void OrderMusic(int next = 1)
	{
        List<SongInfo> list = GetAllLocalSongs();
        if (list.Count <= 0)
        {
            alvatro.DebugerLog.LogError("本地没有音乐");
            return;
        }
        int tempMusicId = 0;
        SongInfo songInfo = Singleton<MusicInfoManager>.instance.GetSongInfoByMusicId(currentMusicId);
        int index = list.IndexOf(songInfo) + next;
        if (index < 0)
		{
			index = list.Count - 1;
		}
        if (index >= list.Count)
		{
			index = 0;
		}

        tempMusicId = list[index].musicId;
        // mMusicId is updated before the file check, so the recursive call below steps forward
        // from this song, not the old one.
        mMusicId = tempMusicId;
        if (LocalHasSongFile(mMusicId))
        { 
            StartBgLoop(mMusicId);
        }
        else
        {
            OrderMusic(1);
        }
	}	

	public void PlayNextMusic()
	{
        OrderMusic();
    }

    public void PlayPreMusic()
    {
        OrderMusic(-1);
    }

    public bool LocalHasSongFile(int musicId)
    {
        return SingletonMonoBehaviour<PreLoadManager>.instance.CheckMusicFileInLocal(musicId, false);
    }

    /// <summary>
    /// Polls once per frame; the next track is chosen only after every blocking condition has
    /// cleared.
    /// </summary>
    IEnumerator PlayNextBg()
    {
        while (AudioManager.instance.bPauseMusic || AudioManager.instance.IsBGPlaying() || mTakeOverState || mPauseState)
        {
            yield return null;
        }
        int nextMusicId = 0;
        switch (LoopType)
        {
            case SoundLoopType.Order:
                OrderMusic();
                break;
            case SoundLoopType.Random:
                RandomMusic();
                break;
            case SoundLoopType.Single:
                // Single mode replays the current id.
                nextMusicId = currentMusicId;
                StartBgLoop(nextMusicId);
                break;

        }
    }
    public void PlayBG(int musicId, bool loop = false)
    {
        // Stored before the takeover check, so TakeOverControl(false) can later resume this track.
        mMusicId = musicId; 
        
        if (mTakeOverState)
        {
            return;
        }
        // Cancels any earlier PlayNextBg, so only one watcher decides the next track.
        StopAllCoroutines();
        AudioManager.instance.PlayMusicBG(musicId, loop);

        // A paused player stays paused: a new track is paused right after it starts.
        if (mPauseState)
        {
            PauseBG();
        }
        StartCoroutine(PlayNextBg());
        WeakAction.Execute(OnBackgroundMusicChangeAction);
        
    }

    public void PauseBG()
    {
        AudioManager.instance.PauseBG();
        mPauseState = true;
    }

    public void ResumeBG()
    {
        AudioManager.instance.ResumeBG();
        mPauseState = false;
    }
    
    /// <summary>
    /// Calls that repeat the current state return at once, so the music is not stopped or restarted
    /// twice.
    /// </summary>
    public void TakeOverControl(bool takeOver)
    {
        if (mTakeOverState == takeOver)
        {
            return;
        }

        mTakeOverState = takeOver;

        if (takeOver)
        {
            // Only stops playback; mMusicId is kept for when control is released.
            AudioManager.instance.StopBG();
        }
        else
        {
            if (currentMusicId != -1)
            {
                PlayBG(currentMusicId);
            }
            if (PauseState)
            {
                this.PauseBG();
            }
        }
    }

    /// <summary>
    /// Read by PlayNextBg every frame, so setting either one holds off automatic advancing.
    /// </summary>
    bool mPauseState = false;
    bool mTakeOverState = false;
}

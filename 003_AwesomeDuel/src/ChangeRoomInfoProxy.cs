/*
 * Backs the change-room dialog: it holds the scene, play type, difficulty, song and mode being
 * picked, and seeds them from the waiting room's current room. It keeps the view's song list
 * matching the chosen play type and difficulty, and ChangeInfo sends the final choice to
 * WaitingRoomManager. The room type is pushed to the view from Update, once after each change
 * flagged by currentTypeChanged.
 */
using RALSAVO;
using UnityEngine;

public class ChangeRoomInfoProxy : BaseProxy<IChangeRoomInfoProxy>
{
    private int curScene = 0;
    private ChangeRoomType currentType = ChangeRoomType.ChangePlayType;
    private int currentMusicId = 0;
    private PlayType curPlayType = PlayType.Au;
    private SongDifficulty curDif = SongDifficulty.Easy;
    private GamePlayMode currentMode = GamePlayMode.Normal;
    /// <summary>
    /// Set wherever the type may need redrawing; Update clears it after pushing the type to the
    /// view, so the view is told once per change.
    /// </summary>
    private bool currentTypeChanged = false;
    private bool started = false;

    public bool InGuide
    {
        get
        {
            return Singleton<GuideProxy>.instance.curType == GuideType.CreateRoom;
        }
    }

    public SongDifficulty currentSelectedDifficulty
    {
        get
        {
            return curDif;
        }
    }

    public PlayType currentPlayType
    {
        get
        {
            return curPlayType;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        currentTypeChanged = true;
    }

    private void InitData(UIData<ChangeRoomType> data)
    {
        currentType = data.data;
        currentTypeChanged = true;
    }

    private void Start()
    {
        SetDefault();
        started = true;
    }

    private void OnEnable()
    {
        currentTypeChanged = true;
        // Unity calls OnEnable before Start on first activation, so the started flag keeps
        // SetDefault from running twice; later re-enables reset the choices from the room.
        if (started)
        {
            SetDefault();
        }
    }

    private void Update()
    {
        if (currentTypeChanged)
        {
            currentTypeChanged = false;
            view.SetChangeRoomType(currentType);
        }
    }

    private void SetDefault()
    {
        // Without a room the previous picks stay, and the view still gets the scene, play type and
        // mode lists.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null)
        {
            curScene = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nSceneID;
            curPlayType = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.playType;
            curDif = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nDifficulty;
            currentMusicId = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nMusicId;
        }
        view.SetScenes(SingletonMonoBehaviour<WaitingRoomManager>.instance.sceneShowList);
        view.SetPlayType(SingletonMonoBehaviour<WaitingRoomManager>.instance.modeshowList);
        SetCurrentMusics();

        SongInfo si = null;
        // Music id 0 means no song is chosen, so no SongInfo is looked up and null goes to the
        // view.
        if (currentMusicId != 0)
        {
            si = Singleton<MusicInfoManager>.instance.GetSongInfo(SongInfo.GetSongId(currentMusicId, curDif, curPlayType));
        }
        view.SetPlayMode(SingletonMonoBehaviour<WaitingRoomManager>.instance.allPlayModes);
        view.SetCurrent(si, curScene, curPlayType, curDif, currentMode);
    }

    private void SetCurrentMusics()
    {
        SongDifficulty dif = curDif;
        // Practice is looked up with the Normal difficulty's song list.
        if (dif == SongDifficulty.Practice)
            dif = SongDifficulty.Normal;
        SongInfo[] infos = Singleton<MusicInfoManager>.instance.getSoundByTypeAndDif(curPlayType, dif, false);
        view.SetMusics(infos);
    }

    public void SetMode(GamePlayMode mode)
    {
        currentMode = mode;
    }

    public void SetPlayType(PlayType type)
    {
        // The songs listed are the new type's: the song picked before is none of them (Random).
        curPlayType = type;
        currentMusicId = 0;
        SetCurrentMusics();
    }

    public void SetMusicId(int musicId)
    {
        currentMusicId = musicId;
    }

    public void SetSongDifficulty(SongDifficulty diff)
    {
        // Picking the same difficulty again returns early, so the list is not reloaded.
        if (curDif == diff)
            return;
        curDif = diff;
        SetCurrentMusics();
    }

    public void SetSceneId(int sceneId)
    {
        curScene = sceneId;
    }

    public void ChangeInfo()
    {
        if (InGuide)
        {
            // During the create-room guide the difficulty is forced to Practice, whatever was
            // picked.
            curDif = SongDifficulty.Practice;
        }
        SingletonMonoBehaviour<WaitingRoomManager>.instance.ChangeGameInfo(currentMusicId, curScene, curPlayType, curDif, currentMode);
    }
}

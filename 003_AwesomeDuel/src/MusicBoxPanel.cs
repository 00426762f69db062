using UnityEngine;

/// <summary>
/// The music box (the left menu's, at its MusicBoxPos, and the wedding waiting room's): the view of
/// MusicBoxManager. It shows the background song's name, its previous and next buttons move along the
/// local songs, and its play button starts the loop, then pauses and resumes it.
/// </summary>
public class MusicBoxPanel : MonoBehaviour
{
    public UILabel musicName;
    public GameObject preBtn;
    public GameObject nextBtn;
    public GameObject playBtn;

    void Start()
    {
        MusicBoxManager box = SingletonMonoBehaviour<MusicBoxManager>.instance;
        UIEventListener.Get(preBtn).onClick = go => box.PlayPreMusic();
        UIEventListener.Get(nextBtn).onClick = go => box.PlayNextMusic();
        UIEventListener.Get(playBtn).onClick = OnPlayClick;
        WeakAction.Add(box.OnBackgroundMusicChangeAction, ShowMusic);
        ShowMusic();
    }

    void OnPlayClick(GameObject go)
    {
        MusicBoxManager box = SingletonMonoBehaviour<MusicBoxManager>.instance;
        if (box.currentMusicId == -1)
            box.StartBgLoop();
        else if (box.PauseState)
            box.ResumeBG();
        else
            box.PauseBG();
    }

    void ShowMusic()
    {
        SongInfo song = Singleton<MusicInfoManager>.instance.GetSongInfoByMusicId(SingletonMonoBehaviour<MusicBoxManager>.instance.currentMusicId);
        musicName.text = song != null ? song.songName : string.Empty;
    }
}

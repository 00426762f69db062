using UnityEngine;

/// <summary>The play panel's song caption: the song's name and singer.</summary>
public class MusicUI : MonoBehaviour
{
    public UILabel songNameLabel;
    public UILabel singerLabel;

    public void PlaySong(SongInfo song)
    {
        if (song == null)
        {
            return;
        }
        if (songNameLabel != null)
        {
            songNameLabel.text = song.songName;
        }
        if (singerLabel != null)
        {
            singerLabel.text = song.singerName;
        }
    }
}

using UnityEngine;

/// <summary>
/// One row of the song table. The song id carries the play type, the difficulty and the music:
/// playType * 10000 + difficulty * 1000 + musicId (61022: AuNew, Easy, music 22, file "0022").
/// </summary>
public class SongInfo
{
    public int songID;
    public string fileName;
    public string songName;
    public string singerName;
    public string language;
    public int duration;
    public float bpm;
    public int type;
    public int level;
    public int roundCount;
    public int firstaccent;
    public bool close;

    public int musicId
    {
        get { return GetMusicIdBySongId(songID); }
    }

    public PlayType playType
    {
        get { return GetPlayTypeBySongId(songID); }
    }

    public SongDifficulty difficulty
    {
        get { return GetSongDifficultyBySongId(songID); }
    }

    public string difficultyStr
    {
        get { return GetDifficultyHumanStr(difficulty); }
    }

    /// <summary>The dance script under game/dance/ is named after the song's file.</summary>
    public string luaFile
    {
        get { return fileName; }
    }

    public static int GetSongId(int musicId, SongDifficulty dif, PlayType playType)
    {
        return (int)playType * 10000 + (int)dif * 1000 + musicId;
    }

    public static PlayType GetPlayTypeBySongId(int songId)
    {
        return (PlayType)(songId / 10000);
    }

    public static SongDifficulty GetSongDifficultyBySongId(int songId)
    {
        return (SongDifficulty)(songId % 10000 / 1000);
    }

    public static int GetMusicIdBySongId(int songId)
    {
        return songId % 1000;
    }

    public static string GetDifficultyHumanStr(SongDifficulty dif)
    {
        return LanguageManager.Get(dif.ToString());
    }
}

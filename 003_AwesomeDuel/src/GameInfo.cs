using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// A song session as the start-loading notice gives it: song, scene, play type, mode, the
/// server's round goals (null when the song's own chart is played) and where the game came from.
/// </summary>
public class GameInfo : BaseGameInfo
{
    public int nSongID;
    public int nSceneID;
    public PlayType playType;
    public GamePlayMode gameMode;
    public GameSource source;
    public int stageId;
    public List<RoundGoal> round;
    public MatchStartInfo startInfo;

    public int GamePlayRoleCount
    {
        get { return playerInfos == null ? 0 : playerInfos.Length; }
    }
}

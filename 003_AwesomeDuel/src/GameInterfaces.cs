/*
 * Contracts that separate each play mode's logic from its on-screen view, and that let panels
 * receive data. Cores and viewers refer to each other: IAUViewer and IAUNewViewer take a concrete
 * core in setCore, while ITaikoPlayCore and ITaikoViewer link in both directions through setView
 * and setCore. Every member of the Proxy interfaces returns void and takes the data to show.
 * IGameEvent exposes play progress as Action events, and IWrapContentExItem<T> is an item of a
 * UIScrollView that gets data along with its real and row index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Repeats every IAUViewer member plus showTimeOverHandler, with setCore taking AuNewMainCore;
/// neither interface extends the other, so a view serving both cores implements both.
/// </summary>
public interface IAUNewViewer
{
    void setCore(AuNewMainCore core);
    void layout(RoundCollector rounds);
    void leftTimeProcess(float time, float total);
    void keyReset();
    void Miss();
    void clear();
    void hide();
    void setKeyState(int index, KEYState state, AUKeyTypeEnum ate, object sample);
    void hitResults(RoundHitState state, AuRound round, float leftTime);
    void playSound(SoundEffectEnum value);
    void ready(float count);
    void time(float value);
    void showtime(int time);
    void showTimeOverHandler();
    void showFirstUI(float count);
}

public interface IAUViewer
{
    void setCore(AuMainCore core);
    void layout(RoundCollector rounds);
    void leftTimeProcess(float time, float total);
    void keyReset();
    void Miss();
    void clear();
    void hide();
    void setKeyState(int index, KEYState state, AUKeyTypeEnum ate, object sample);
    void hitResults(RoundHitState state, AuRound round, float leftTime);
    void playSound(SoundEffectEnum value);
    void ready(float count);
    void time(float value);
    void showtime(int time);
    void showFirstUI(float count);
}

public interface IAvatarShowProxy
{
    void SetAvatar(List<uint> avaList);
}

public interface IChangeRoomInfoProxy
{
    void SetScenes(int[] sceneIds);
    void SetPlayType(PlayType[] playTyps);
    void SetPlayMode(GamePlayMode[] playModes);
    void SetMusics(SongInfo[] songs);
    void SetCurrent(SongInfo song, int sceneId, PlayType type, SongDifficulty dif, GamePlayMode mode);
    void SetChangeRoomType(ChangeRoomType type);
}

public interface IChatProxy
{
    void SetUnReadMessage(int count);
    void AddChat(ChatVO chat);
    void SetType(ChatTabType type);
    void Clear();
}

public interface IFriendProxy
{
    void AddFriend(RelationVO friend);
    void UpdateFriend(RelationVO friend);
    void DeleteFriend(RelationVO friend);
    void ShowChatFriend();
    void AddChat(ChatVO chat);
    void ClearChats();
    void ClearMails();
    void AddMail(MailVO mail);
    void ShowMail(MailVO mail);
}

public interface IGameEvent
{
    event Action ReayGo;
    event Action<bool> BonusShow;
    event Action<bool> ShowTime;
    event Action<bool> FeverTime;
    event Action<int> ScoreChange;
    event Action<int> ComboChange;
    event Action<CheckType, int> PlayerResult;
    event Action<RoundResult> RoundEnd;
}

public interface IGamePlay
{
    void LoadGame(GameInfo game);
    void StopGame();
    void StartGame();
    void SetAccuracyRate(float rate);
    void SetIgnoreCombo(bool ingore);
    void SetCheatType(CheatType cheatType);
    int GetComboEffectId(int combo);
    /// <summary>
    /// cheatType can only be read here; SetCheatType is the one member that changes it.
    /// </summary>
    string UIName { get; }
    string HumanName { get; }
    CheatType cheatType { get; }
}

public interface IGamePlayProxy
{
    void ReadyGo();
    void ShowTime(bool visable);
    void FeverTime(bool visiable);
    void BonusShow(bool visable);
    void announceMusicInfoAction();
    void gameStartAction();
    void SetSongInfo(SongInfo song);
    void ReStart(int coutDown);
    void SetPlayType(PlayType type);
}

public interface IGuideImpl
{
    /// <summary>
    /// step is passed by ref, so whatever value the implementer leaves in it is what the caller's
    /// variable holds afterwards.
    /// </summary>
    void Next2(ref int step, bool autoStep);
}

public interface IHallProxy
{
    void UpdateRoomInfos(RALSAVO.RoomListInfo[] info);
}

public interface INetwork
{
    bool SendMessage();
    bool ReceiveMessage();
}

public interface IOSUCore
{
    void hit(OSUNormalKeyData keydata);
    void setState(OSUNormalKeyData keydata);
    bool isRunning();
    /// <summary>
    /// Update is a plain interface method: Unity calls it each frame only when the implementer is
    /// an enabled MonoBehaviour; otherwise its owner must call it.
    /// </summary>
    void Update();
}

public interface IOSUViewer
{
    void updateCombo();
    void showTime(float duration);
    void feverTime();
    void addKey(OSUNormalKeyData keydata);
    void startKey(OSUNormalKeyData keydata);
    void setKeyState(OSUKeyState state, int frame);
    void gameEnd();
}

public interface IPKGamePlayProxy
{
    void SetHeath(int red, int blue, int neutral, int maxHealth);
    void SetMana(float red, float blue);
    void SetSp(float sp);
    void ShowSpTip(bool visable);
}

public interface IRankProxy
{
    void getRankResp(RALSAVO.RASGetRankResp resp);
    void getRankAllResp(RALSAVO.RASGetAllRankResp resp);
    void getFriendRankResp_Role(RALSAVO.RankType type, RALSAVO.PDBGetRoleRankInfoResp resp);
    void getFriendRankResp_Lover(RALSAVO.RankType type, RALSAVO.RLSGetLoverRankInfoResp resp);
    void getFriendRankResp_Guild(RALSAVO.RankType type, RALSAVO.RLSGetGuildRankInfoResp resp);
}

public interface IRoleAssetsProxy
{
    void UpdateMyAssets();
}

/// <summary>
/// Because it extends IAvatarShowProxy, an implementer must also supply SetAvatar, so role info and
/// the avatar list arrive through one object.
/// </summary>
public interface IRoleInfoProxy : IAvatarShowProxy
{
    void SetRoleInfo(PlayerPublicInfo info);
    void Clear();
}

public interface IRoom3DProxy
{
    void SitDown(bool sit);
}

public interface ISearchRoleProxy
{
    void AddResult(PlayerPublicInfo[] results);
}

public interface ISetRoleInfoProxy
{
    void SetRoleInfo(PlayerData info);
}

public interface ITaikoPlayCore
{
    /// <summary>
    /// setView and ITaikoViewer.setCore link a core and a view in both directions; each side gets
    /// its reference to the other only through its own call.
    /// </summary>
    void setView(ITaikoViewer _view);
    void startUp();
    void FingerEvent(TaikoWayManager.TaikoDir dir, TaikoWayManager.TaikFingerType fingerType);
    void Update();
    int getComboDouble();
    void SpeedUpRateChanged();
}

public interface ITaikoViewer
{
    void setCore(ITaikoPlayCore core);
    void addKey(TaikoKeyData key);
    void transformPos(List<TaikoKeyData> list);
    void keyOn(TaikoKeyData data, bool destroy);
    void onBtnPress(GameObject btn, bool onPress);
    void showTime();
    void feverTime(bool bFever);
    void RefreshDataList(List<TaikoKeyData> list);
    void ready(float time);
    void show4321(float time);
    void showComble(int combo, int doubleCount, bool bCheckInterval);
    void PlayLongPressSound(bool b, TaikoKeyData data);
    void showLabel(float keyTime, float pressTime, int keypos, float curTime);
    void showTimeLabel(float keyTime);
    void showPerfect(SoundEffectEnum type);
    void end(float time);
    void showBonusFun(bool b);
    void sendRoundKey(uint roundIndex);
    bool getIsComboCoolDowning();
    void showComboCountCircle(int comboCount);
    void RefreshKeyDate(TaikoKeyData d, bool bRefres);
}

public interface IWaitingRoomProxy
{
    /// <summary>
    /// One overload also passes the song and the scene's name and icon; the other passes only the
    /// RoomInfo.
    /// </summary>
    void SetRoomInfo(RoomInfo roomInfo, SongInfo song, string sceneName, string sceneIcon);
    void SetRoomInfo(RoomInfo roomInfo);
    void SetDetail(long roleId, RoleRoomDetail detail);
    void SetReadyState(long roldId, bool ready);
    void SetReadyState(bool ready);
    void SetStartState(bool start);
    void StartGame(bool state);
    void SetChanged();
}

public interface IWrapContentExItem<T>
{
    /// <summary>
    /// realIndex and rowIndex come in through SetData, while RealIndex and RowIndex are also
    /// settable directly, so the indices can be set by either route.
    /// </summary>
    void SetData(T data, int realIndex, int rowIndex);
    UIScrollView ParentScroll { get; set; }
    int RealIndex { get; set; }
    int RowIndex { get; set; }
}

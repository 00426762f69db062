/*
 * Tracks the current channel, that channel's room list and the room the local role is in, and
 * turns player actions into server requests. It also applies server notifications to that state.
 * Requests run as coroutines around WaitForResp; some paths apply the change locally when the
 * response error is Standalone. The private handlers named after message types update mRoomInfo or
 * roomList, then fire the matching public listener list through WeakAction.Execute. Starting a
 * game builds a BaseGameInfo from the room and hands it to GamePlayManager and GameManager. The
 * nested ChageStateControl loads and shows the waiting-room scene and panels for the WaitingRoom
 * state.
 */
using System.Collections.Generic;
using alvatro;
using System;
using System.Linq;
using RALSAVO;
using UnityEngine;


/// <summary>
/// Methods here read and write state both through this and through
/// SingletonMonoBehaviour&lt;WaitingRoomManager&gt;.instance, including private members such as
/// roomList and removePlayer.
/// </summary>
public class WaitingRoomManager : NetSingletonMonoBehaviour<WaitingRoomManager>
{
    /// <summary>
    /// The room the local role is in, or null once EExitRoom has run. CreateRoomInfo and
    /// COSFixupResultNoti replace it. Most notification handlers return early when it is null, but
    /// KickPlayer, ChangeGameInfo and GASRoomInfoUpdatedNoti read it without a check.
    /// </summary>
    RoomInfo mRoomInfo;

    /// <summary>
    /// The current channel id. Its hundreds digit group is the realm, so 305 is realm 3.
    /// EnterChannel writes it twice, first from the channel status and then from the role channel
    /// info, so the second value wins.
    /// </summary>
    int mChannelId;

    /// <summary>
    /// Fired after SetChanelDetailInfo has applied a non-null channel detail and refreshed the room
    /// list.
    /// </summary>
    public List<Action> ChannelChangeAciton = new List<Action>();
    /// <summary>
    /// Fired at the very start of GASStartLoadingNoti, before the game info is built.
    /// </summary>
    public List<Action> StartGameNoti = new List<Action>();
    /// <summary>
    /// Fired whenever roomList is replaced or patched by a create, update or delete notification.
    /// </summary>
    public List<Action> UpDateRoomList = new List<Action>();
    /// <summary>
    /// Receives the role id of a member whose ready state, game means or host flag has just
    /// changed.
    /// </summary>
    public List<Action<long>> ReadyChangeNoti = new List<Action<long>>();
    /// <summary>
    /// Fired after the room password and name are replaced by GASSetRoomBaseInfoNoti.
    /// </summary>
    public List<Action> RoomBaseInfoNoti = new List<Action>();
    /// <summary>
    /// Fired after room-level fields change: game parameters, wedding time limit or luxury, a
    /// detail refresh or a host change.
    /// </summary>
    public List<Action> RoomInfoChange = new List<Action>();

    /// <summary>
    /// Receives a member whose team, game means, lover info or guild info was updated in place.
    /// </summary>
    public List<Action<RoleRoomDetail>> UpdateRoomRoleInfoAction = new List<Action<RoleRoomDetail>>();

    /// <summary>
    /// RoleRoomAddAction receives a member who just joined. RoleRoomRemoveAction receives a member
    /// who was just removed by a kick or exit.
    /// </summary>
    public List<Action<RoleRoomDetail>> RoleRoomAddAction = new List<Action<RoleRoomDetail>>();
    public List<Action<RoleRoomDetail>> RoleRoomRemoveAction = new List<Action<RoleRoomDetail>>();
    public List<Action<long>> RolePersionUpdateAction = new List<Action<long>>();

    /// <summary>
    /// The rooms of the current channel. A channel detail or the local role's exit notification
    /// replaces the whole list. Create, update and delete notifications patch single entries,
    /// always matched on nRoomIndex.
    /// </summary>
    List<RALSAVO.RoomListInfo> roomList = new List<RALSAVO.RoomListInfo>();
    string mChannelName = string.Empty;
    /// <summary>
    /// The play types that modeshowList exposes, in display order.
    /// </summary>
    static readonly PlayType[] _modeshowList = 
    {
        PlayType.OSUpiapia, 
        PlayType.AuNew,
        PlayType.Taiko 
    };

    /// <summary>
    /// The play modes that allPlayModes exposes, Normal first.
    /// </summary>
    static readonly GamePlayMode[] gameplaymodes = { GamePlayMode.Normal, GamePlayMode.Team };

    public int ChannelId { get { return mChannelId; } }

    public string ChannelName { get { return mChannelName; } }

    public RALSAVO.RealmType currentRealm
    {
        get
        {
            // Derived on every read from mChannelId, so it changes as soon as the channel id is
            // rewritten.
            return GetChannelRealmType(mChannelId);
        }
    }

    /// <summary>
    /// Realm is the channel id divided by 100 with integer division. For example, 305 gives 3 and
    /// 1201 gives 12, each cast to RealmType. Any negative id maps to none.
    /// </summary>
    public static RALSAVO.RealmType GetChannelRealmType(int channelId)
    {
        if (channelId <= -1)
        {
            return RealmType.none;
        }
        else
        {
            return (RealmType)(channelId / 100);
        }
    }

    public RoomInfo roomInfo { get { return mRoomInfo; } }


    public PlayType[] modeshowList { get { return _modeshowList; } }

    public int[] sceneShowList
    {
        // Returns a new array on every read, copied from the scene manager's GameSceneList.
        get { return SingletonMonoBehaviour<RalsavoSceneManager>.instance.GameSceneList.ToArray(); }
    }

    public GamePlayMode[] allPlayModes { get { return gameplaymodes; } }

    /// <summary>
    /// The array is new, so adding or removing rooms later does not change it. Its elements are the
    /// same RoomListInfo objects held in roomList.
    /// </summary>
    public RALSAVO.RoomListInfo[] GetAllRoomInfos()
    {
        return roomList.ToArray();
    }

    /// <summary>
    /// Converts a zero-based room id to a one-based label padded to at least three digits. For
    /// example, 0 gives "001", 41 gives "042" and 999 gives "1000".
    /// </summary>
    public static string GetRoomIdString(int roomId)
    {
        return (roomId + 1).ToString("D3");
    }

    /// <summary>
    /// Keeps list order and returns an empty array when no room has the type.
    /// </summary>
    public RALSAVO.RoomListInfo[] GetAllRoomInfos(RALSAVO.RoomType type)
    {
        List<RALSAVO.RoomListInfo> rList = new List<RALSAVO.RoomListInfo>();
        foreach (var rinfo in roomList)
        {
            if (rinfo.roomType == type)
            {
                rList.Add(rinfo);
            }
        }
        return rList.ToArray();
    }

    /// <summary>
    /// Linear search for the first room with this index. It returns null when none is found. The
    /// notification handlers key rooms on this index, not on nRoomID.
    /// </summary>
    public RALSAVO.RoomListInfo GetRoomInfoByRoomIndex(int roomIndex)
    {
        foreach (var rinfo in roomList)
        {
            if (rinfo.nRoomIndex == roomIndex)
            {
                return rinfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Same linear search keyed on nRoomID instead of the room index.
    /// </summary>
    public RALSAVO.RoomListInfo GetRoomInfoByRoomId(int roomId)
    {
        foreach (var rinfo in roomList)
        {
            if (rinfo.nRoomID == roomId)
            {
                return rinfo;
            }
        }
        return null;
    }


    /// <summary>
    /// Asks the server to move the local role into channelId, with the realm taken from the id
    /// itself. On success it applies the channel detail first and the role channel info second.
    /// Because of that order, the role info's channel id overwrites the one from the status.
    /// </summary>
    public System.Collections.IEnumerator EnterChannel(int channelId)
    {
        var net = new
                WaitForResp<COSEnterChannelReq,
                    COSEnterChannelResp>
                (
                new COSEnterChannelReq
                {
                    realm = GetChannelRealmType(channelId),
                    nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
                    nChannelID = channelId
                }, true);

        // Suspends this coroutine until the response or an error is available on net.
        yield return StartCoroutine(net);

        // Any error leaves channel, name and room list unchanged and shows nothing.
        if (net.error == null)
        {
            // Captured before SetChanelDetailInfo rewrites mChannelId; otherwise the comparison
            // below would always see the new id.
            int oldChanelId = mChannelId;
            SetChanelDetailInfo(net.resp.stChannelDetailInfo);

            SetRoleChanelInfo(net.resp.stRoleChannelInfo);

            // Re-entering the channel already held shows no success message.
            if (oldChanelId != channelId)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("EnterChannelSucc",
                    net.resp.stChannelDetailInfo.stChannelStatus.szChannelName));
            }
        }
    }

    /// <summary>
    /// Moves to the first channel of a realm: realm 3 becomes channel 301, and none becomes -1. It
    /// does nothing when the target's realm equals the current realm. For example, sitting in 305
    /// and asking for realm 3 gives 301 / 100 = 3 and stops here.
    /// </summary>
    public System.Collections.IEnumerator EnterChannel(RALSAVO.RealmType type)
    {
        int channelId = -1;
        if (type == RALSAVO.RealmType.none)
        {
            channelId = -1;
        }
        else
        {
            // Every realm is entered through its channel 01.
            channelId = (int)type * 100 + 1;
        }
        // For none, channelId is -1 and C# integer division truncates toward zero, so -1 / 100 is
        // 0. The check then compares 0 with the current realm's value.
        if (channelId / 100 == (int)currentRealm)
        {
            yield break;
        }

        // A request to leave for no realm is ignored while the role sits in a wedding or leisure
        // realm channel.
        if (type == RALSAVO.RealmType.none)
        {
            // This uses mChannelId / 100 directly, so a negative channel id yields 0 here instead
            // of the none returned by GetChannelRealmType.
            var currentRealmtype = (RALSAVO.RealmType)(mChannelId / 100);
            if (currentRealmtype == RALSAVO.RealmType.wedding || currentRealmtype == RALSAVO.RealmType.leisure)
            {
                yield break;
            }
        }
        yield return StartCoroutine(EnterChannel(channelId));
    }

    public void EnterDefaultChannel()
    {
        // Starts the coroutine and does not wait for it, so the channel change completes later.
        StartCoroutine(EnterChannel(GetDefaultRealmType()));

    }

    protected override void Awake()
    {
        base.Awake();

        // After every completed package load, the default channel is entered again. The package id
        // passed in is ignored.
        WeakAction.Add<int>(SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction, (packageid) =>
        {
            EnterDefaultChannel();
        });
    }


    /// <summary>
    /// A null detail is ignored entirely. A detail without status replaces only the room list.
    /// Listeners run in a fixed order: the room-list listeners first, then the channel-change
    /// listeners.
    /// </summary>
    public void SetChanelDetailInfo(RALSAVO.ChannelDetailInfo detailInfo)
    {
        if (detailInfo != null)
        {
            if (detailInfo.stChannelStatus != null)
            {
                mChannelId = detailInfo.stChannelStatus.nChannelID;
                mChannelName = detailInfo.stChannelStatus.szChannelName;
            }
            // Replaces the list reference with the detail's own list rather than copying its
            // elements.
            SingletonMonoBehaviour<WaitingRoomManager>.instance.roomList = detailInfo.arrRoomList;
            UpDateRoomListHandler();
            WeakAction.Execute(ChannelChangeAciton);
        }
    }

    /// <summary>
    /// When the Song package is missing, this re-enters the default channel, which is the wedding
    /// realm. If the server already placed the role in a wedding channel, EnterChannel(RealmType)
    /// stops at its same-realm check. That check keeps EnterChannel and SetRoleChanelInfo from
    /// calling each other repeatedly.
    /// </summary>
    public void SetRoleChanelInfo(RALSAVO.RoleChannelInfo roleChannelInfo)
    {
        if (roleChannelInfo != null)
        {
            mChannelId = roleChannelInfo.nChannelID;
        }
        
        // This check runs even when roleChannelInfo is null.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
        {
            EnterDefaultChannel();
        }
    }

    /// <summary>
    /// Without the Song package the role is steered to the wedding realm; otherwise no realm is
    /// requested.
    /// </summary>
    public RALSAVO.RealmType GetDefaultRealmType()
    {
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Song))
        {
            return RALSAVO.RealmType.wedding;
        }

        return RALSAVO.RealmType.none;
    }

    /// <summary>
    /// Discards the previous room object; any member lists it held are no longer reachable through
    /// roomInfo.
    /// </summary>
    public RoomInfo CreateRoomInfo()
    {
        mRoomInfo = new RoomInfo();
        return mRoomInfo;
    }

    /// <summary>
    /// Wedding rooms need the WeddingRoomInfo subclass, because SetRoomData, GetGameInfo,
    /// StartCGGame and CollectNeedAssets all branch on an is-WeddingRoomInfo test. Every other
    /// type, including unknown ones, gets a plain RoomInfo.
    /// </summary>
    public RoomInfo CreateRoomInfo(RALSAVO.RoomType type)
    {
        switch (type)
        {
            case RoomType.multi:
            case RoomType.realmParty:
                mRoomInfo = CreateRoomInfo();
                break;
            case RoomType.wedding:
                mRoomInfo = new WeddingRoomInfo();
                break;
            default:
                mRoomInfo = CreateRoomInfo();
                break;
        }
        return mRoomInfo;
    }

    /// <summary>
    /// Guards run in a fixed order. The target must be in the room, an observing local role is
    /// refused with a message, and kicking oneself returns silently. Only then is the confirm box
    /// shown. On OK a kick request naming the local role and the victim is built.
    /// </summary>
    public void KickPlayer(long roleId)
    {
        var prd = mRoomInfo.GetRoleRoomDetailByRoleId(roleId);
        if (prd == null)
        {
            return;
        }

        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.MyRoleRoomDetail.generalInfo.gameMeans == GameMeans.gMeans_Observe)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("observe_canot_kicked"));
            return;
        }

        if (roleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            //踢人不能踢自己
            return;
        }

        Singleton<MessageBoxManager>.instance.ShowConfirmBox(
          LanguageManager.Get("KickRoomPlayerComfirm", prd.player.Nick),
            (result) =>
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    new WaitForResp<GASKickPlayerReq, GASKickPlayerResp>(new GASKickPlayerReq
                    {
                        nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId,
                        nVictimID = roleId
                    }
                    );
                }
            }, true);
    }

    /// <summary>
    /// Only the host may change parameters; others see a message. musicId, difficulty and play type
    /// are folded into one song id. Each field that differs from the current room goes into a
    /// single request; when nothing differs, no request is made.
    /// </summary>
    public void ChangeGameInfo(int musicId, int sceneId, PlayType playType, SongDifficulty dif, GamePlayMode mode = GamePlayMode.Normal)
    {
        if (!SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.isHost)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_room_host"));
            return;
        }

        int songId;

        // A musicId of 0 or less becomes song id 0. GetGameInfo treats a non-positive song id as a
        // request for a random song when the game starts.
        if (musicId <= 0)
        {
            songId = 0;
        }
        else
        {
            songId = SongInfo.GetSongId(musicId, dif, playType);
        }

        // Negative scenes are clamped to 0, which GetGameInfo likewise resolves through
        // RandomScene.
        if (sceneId < 0)
        {
            sceneId = 0;
        }

        // arrParamType and arrParams are parallel lists, and receivers pair them by position. For
        // example, if only difficulty and scene differ, the types are [musicLevel, nSceneID] and
        // the params are [(int)dif, sceneId].
        var req = new GASSetRoomParamReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        if (mRoomInfo.playType != playType)
        {
            req.arrParamType.Add(ParamType.playType);
            req.arrParams.Add((int)playType);
        }

        if (mRoomInfo.nSongId != songId)
        {
            // The song id travels under the musicId parameter type. The local apply path converts
            // it back with GetMusicIdBySongId.
            req.arrParamType.Add(ParamType.musicId);
            req.arrParams.Add(songId);
        }

        if (mRoomInfo.nDifficulty != dif)
        {
            req.arrParamType.Add(ParamType.musicLevel);
            req.arrParams.Add((int)dif);
        }

        if (mRoomInfo.nSceneID != sceneId)
        {
            req.arrParamType.Add(ParamType.nSceneID);
            req.arrParams.Add(sceneId);
        }

        if (mRoomInfo.mode != mode)
        {
            req.arrParamType.Add(ParamType.mode);
            req.arrParams.Add((int)mode);
        }
        if (req.arrParamType.Count > 0)
        {
            StartCoroutine(ChangeGameInfoNet(req));
        }

    }

    /// <summary>
    /// On success nothing is applied here. On a Standalone error the same parameter lists are
    /// applied locally, through the same path that GASSetRoomParamNoti uses.
    /// </summary>
    System.Collections.IEnumerator ChangeGameInfoNet(GASSetRoomParamReq req)
    {
        var net = new WaitForResp<GASSetRoomParamReq, GASSetRoomParamResp>(req);

        yield return StartCoroutine(net);

        if (net.error == RespErrorType.Standalone)
        {
            GASSetRoomParamReq(req);
        }

    }

    private void GASSetRoomParamReq(GASSetRoomParamReq req)
    {
        ChangeGameInfo(req.arrParamType, req.arrParams);
    }

    /// <summary>
    /// Walks the parallel lists with a shared index, so values must be at least as long as types.
    /// Player-count and quick-match star types, and any type not listed, change nothing but still
    /// advance the index, which keeps the pairs aligned. RoomInfoChange fires once at the end, even
    /// for empty lists.
    /// </summary>
    private void ChangeGameInfo(List<ParamType> types, List<int> values)
    {
        int index = 0;
        foreach (var type in types)
        {
            switch (type)
            {
                case ParamType.mode:
                    mRoomInfo.mode = (GamePlayMode)values[index];
                    break;
                case ParamType.playType:
                    mRoomInfo.playType = (PlayType)values[index];
                    break;
                case ParamType.musicId:
                    // A positive value is a song id and is mapped back to its music id; 0 or less
                    // clears the music to 0.
                    if (values[index] > 0)
                    {
                        mRoomInfo.nMusicId = SongInfo.GetMusicIdBySongId(values[index]);
                    }
                    else
                    {
                        mRoomInfo.nMusicId = 0;
                    }
                    break;
                case ParamType.musicLevel:
                    mRoomInfo.nDifficulty = (SongDifficulty)values[index];
                    break;
                case ParamType.nMaxPlayerCount:
                    break;
                case ParamType.nMaxQuickMatchStar:
                    break;
                case ParamType.nMinQuickMatchStar:
                    break;
                case ParamType.nSceneID:
                    mRoomInfo.nSceneID = values[index];
                    break;
            }

            index++;
        }

        roomInfoChange();
    }

    /// <summary>
    /// Chooses the start path by the runtime type of gameInfo. A value that is neither
    /// WeddingCgGameInfo nor GameInfo starts nothing.
    /// </summary>
    public void StartGame(BaseGameInfo gameInfo, bool enterNow = false)
    {
        if (gameInfo is WeddingCgGameInfo)
        {
            StartCGGame(gameInfo as WeddingCgGameInfo, enterNow);
        }

        if (gameInfo is GameInfo)
        {
            StartNormalGame(gameInfo as GameInfo, enterNow);
        }
    }

    /// <summary>
    /// Marks a wedding room as past its movie and resets the load error before loading. When the
    /// local role is the bride or groom and lover info is known, weddingTime comes from marryTime
    /// if that is set, otherwise from the current server seconds.
    /// </summary>
    private void StartCGGame(WeddingCgGameInfo gameInfo, bool enterNow = false)
    {
        if (roomInfo is WeddingRoomInfo)
        {
            (roomInfo as WeddingRoomInfo).afterMovie = true;
        }

        SingletonMonoBehaviour<GamePlayManager>.instance.clearLoadError();
        if (gameInfo.BrideRoleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId
            || gameInfo.GroomRoleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            if (SingletonMonoBehaviour<FriendManager>.instance.lover != null && SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo != null)
            {
                gameInfo.weddingTime = SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.marryTimeSpecified ? (int)SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.marryTime : Singleton<TimeManager>.instance.GetServerSeconds();
            }
        }
        // Already in GamePlay: the current state is left first through PreStateAndStartGame, which
        // then starts this game again.
        if (SingletonBehaviour<GameManager>.instance.state == GameState.GamePlay)
        {
            StartCoroutine(PreStateAndStartGame(gameInfo));
        }
        else
        {

            // Loads the game and pre-enters GamePlay. The state only switches now when enterNow is
            // true; otherwise it is left to GameManager.
            SingletonMonoBehaviour<GamePlayManager>.instance.LoadGame(gameInfo);
            SingletonBehaviour<GameManager>.instance.PreEnterState(GameState.GamePlay);
            if (enterNow)
            {
                SingletonBehaviour<GameManager>.instance.SetState(GameState.GamePlay);
            }
        }
    }

    /// <summary>
    /// A game with no play type or no mode is logged and dropped before anything is loaded.
    /// Otherwise the state handling matches StartCGGame.
    /// </summary>
    private void StartNormalGame(GameInfo gameInfo, bool enterNow = false)
    {
        SingletonMonoBehaviour<GamePlayManager>.instance.clearLoadError();
        if (gameInfo.playType == PlayType.none)
        {
            alvatro.DebugerLog.LogError("Not found PlayType");
            return;
        }

        if (gameInfo.gameMode == GamePlayMode.none)
        {
            alvatro.DebugerLog.LogError("Not found GameMode");
            return;
        }


        if (SingletonBehaviour<GameManager>.instance.state == GameState.GamePlay)
        {
            StartCoroutine(PreStateAndStartGame(gameInfo));
        }
        else
        {
            SingletonMonoBehaviour<GamePlayManager>.instance.LoadGame(gameInfo);

            SingletonBehaviour<GameManager>.instance.PreEnterState(GameState.GamePlay);

            if (enterNow)
            {
                SingletonBehaviour<GameManager>.instance.SetState(GameState.GamePlay);
            }
        }
    }

    /// <summary>
    /// Waits for GameManager's PreStateCoroutine, then one more frame, and only then starts the
    /// game again. The restart passes enterNow as true so the state switch happens at once.
    /// </summary>
    System.Collections.IEnumerator PreStateAndStartGame(BaseGameInfo gameInfo)
    {
        yield return StartCoroutine(SingletonBehaviour<GameManager>.instance.PreStateCoroutine());
        yield return null;
        StartGame(gameInfo, true);
    }

    /// <summary>
    /// Builds the game description from the current room. Wedding rooms get the couple and their
    /// wedding items; items unknown to WeddingItemReader are dropped. Other rooms get song, scene,
    /// play type and mode, where a song or scene of 0 or less is replaced by a random pick. The
    /// final line reads roomInfo.roomType, so a current room is required.
    /// </summary>
    BaseGameInfo GetGameInfo()
    {
        BaseGameInfo gameInfo;
        var roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;

        if (roomInfo is WeddingRoomInfo)
        {
            gameInfo = new WeddingCgGameInfo();

            var weddingRoomInfo = (WeddingRoomInfo)roomInfo;
            var cg = (WeddingCgGameInfo)gameInfo;

            cg.GroomRoleId = weddingRoomInfo.groomRoleId;
            cg.BrideRoleId = weddingRoomInfo.brideRoleId;

            foreach (var weddingItem in weddingRoomInfo.weddingItems)
            {
                var item = Singleton<WeddingItemReader>.instance.GetItem(weddingItem);
                if (item != null)
                {
                    cg.weddingItems.Add(item);
                }
            }

        }
        else
        {
            var ginfo = new GameInfo();
            gameInfo = ginfo;

            if (roomInfo != null)
            {
                // For example, a room with nSongId 0 picks a random song matching its play type
                // and difficulty. If nothing matches, RandomSound returns -1 and nSongID becomes
                // -1.
                if (roomInfo.nSongId > 0)
                {
                    ginfo.nSongID = roomInfo.nSongId;
                }
                else
                {
                    ginfo.nSongID = RandomCurGameSong();
                }

                if (roomInfo.nSceneID > 0)
                {
                    ginfo.nSceneID = roomInfo.nSceneID;
                }
                else
                {
                    ginfo.nSceneID = RandomScene();
                }

                ginfo.playType = roomInfo.playType;

                ginfo.gameMode = roomInfo.mode;
            }
        }

        gameInfo.roomType = roomInfo.roomType;
        return gameInfo;

    }

    public void StartGame(bool enterNow = false)
    {
        // Without a current room, nothing happens.
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null)
        {
            StartGame(GetGameInfo(), enterNow);
        }
    }

    /// <summary>
    /// On success the local state is left alone, and leaving happens when COSExitRoomNoti arrives
    /// for the local role. On a Standalone error the room is left locally at once.
    /// </summary>
    public System.Collections.IEnumerator ExitRoom()
    {
        var net = new WaitForResp<COSExitRoomReq, COSExitRoomResp>(
            new COSExitRoomReq
            {
                nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
            }, true);

        yield return StartCoroutine(net);

        if (net.error == RespErrorType.Standalone)
        {
            ExitRoomRightNow();
        }

    }

    /// <summary>
    /// A room with no play type is given Au first, so StartNormalGame's none check does not reject
    /// it. The game is started with enterNow false.
    /// </summary>
    public void StartLoadGame()
    {
        if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.playType == PlayType.none)
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.playType = PlayType.Au;
        }

        SingletonMonoBehaviour<WaitingRoomManager>.instance.StartGame(false);
    }

    void ExitRoomRightNow()
    {
        // Starts the exit coroutine without waiting for it.
        StartCoroutine(EExitRoom());
    }

    /// <summary>
    /// GameManager's PreState is called first. mRoomInfo stays set through the following frame and
    /// is cleared only after it.
    /// </summary>
    System.Collections.IEnumerator EExitRoom()
    {
        SingletonBehaviour<GameManager>.instance.PreState();
        yield return null;
        mRoomInfo = null;
    }

    void roomInfoChange()
    {
        WeakAction.Execute(RoomInfoChange);
    }


    void addPlayer(RoleRoomDetail data)
    {
        roomInfo.nRoomPlayers.Add(data);
        WeakAction.Execute<RoleRoomDetail>(RoleRoomAddAction, data);
    }
    /// <summary>
    /// Does nothing when the role is not in the room; listeners receive the removed member.
    /// </summary>
    void removePlayer(long roleID)
    {
        var rinfo = roomInfo.GetRoleRoomDetailByRoleId(roleID);
        if (rinfo != null)
        {
            roomInfo.RemoveRoomDetail(rinfo);
            WeakAction.Execute<RoleRoomDetail>(RoleRoomRemoveAction, rinfo);
        }
    }

    public void Quit()
    {

    }

    //匹配
    public void StartFixUp()
    {
        // Starts a match request with fixed options and does not wait for it.
        StartCoroutine(StartFixUpNet());

    }

    System.Collections.IEnumerator TestFixupState()
    {
        yield return null;

        StartCoroutine(
            new WaitForResp<COSFixupMatchReq, COSFixupMatchResp>(new COSFixupMatchReq() { nID = 10100002, nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId }, true)
            );
    }

    /// <summary>
    /// Sends gameplay 0, mode 1 and a minimum of one player. The response is not inspected. Later
    /// match progress arrives through COSFixupSuccNoti, COSFixupResultNoti and COSFixupRoomNoti.
    /// </summary>
    System.Collections.IEnumerator StartFixUpNet()
    {
        var req = new COSFixupApplyReq();
        req.stFixupApply = new FixupApply();
        req.stFixupApply.nGamePlayFixup = 0;
        req.stFixupApply.nGameModeFixup = 1;
        req.stFixupApply.nMinPlayerCnt = 1;
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var net = new WaitForResp<COSFixupApplyReq, COSFixupApplyResp>(req);

        yield return StartCoroutine(net);
    }

    /// <summary>
    /// op needs at least six entries, or indexing throws IndexOutOfRangeException. Each entry must
    /// parse as a number or Convert throws FormatException; a null entry converts to 0.
    /// </summary>
    public System.Collections.IEnumerator StartFixUpNet(string[] op)
    {
        var req = new COSFixupApplyReq();
        req.stFixupApply = new FixupApply();
        req.stFixupApply.nGamePlayFixup = Convert.ToInt32(op[0]);    //行为
        req.stFixupApply.nGameModeFixup = Convert.ToInt32(op[1]);    //模式
        req.stFixupApply.nMinPlayerCnt = Convert.ToUInt32(op[2]);   //人数
        req.stFixupApply.nMusicID = Convert.ToInt32(op[3]);   //歌id 
        req.stFixupApply.minStar = Convert.ToInt32(op[4]);    //最低评级
        req.stFixupApply.maxStar = Convert.ToInt32(op[5]);   //最大评级
       
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var net = new WaitForResp<COSFixupApplyReq, COSFixupApplyResp>(req);

        yield return StartCoroutine(net);
    }

    /// <summary>
    /// A password prompt appears only for a join by room number with password set; every other
    /// combination sends at once. Both paths ask for a multi room and carry the caller's join and
    /// game means.
    /// </summary>
    public void JoinRoom(int roomIndex, RALSAVO.JoinMeans joinMean, bool password = false, RALSAVO.GameMeans gameMeam = GameMeans.gMeans_Normal)
    {
        if (joinMean == RALSAVO.JoinMeans.join_room_no && password)
        {
            Singleton<MessageBoxManager>.instance.ShowPasswordInputBox(
            Singleton<StringTableReader>.instance.GetItem("add_room"),
            Singleton<StringTableReader>.instance.GetItem("Enter_the_password"),
            (str) =>
            {
                // An empty password shows a message and sends no request.
                if (str == string.Empty)
                {
                    Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("Enter_the_password"));
                    return;
                }

                var reqEx = new COSJoinRoomReq();
                reqEx.nRoomIndex = roomIndex;
                reqEx.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                reqEx.roomType = RALSAVO.RoomType.multi;
                reqEx.joinMeans = joinMean;
                reqEx.szPassword = str;
                reqEx.gameMeans = gameMeam;
                StartCoroutine(JoinRoomNet(reqEx));
            });
            return;
        }

        var req = new COSJoinRoomReq();
        // A roomIndex of -1 leaves nRoomIndex at the request's default value. The password path
        // above always copies the index.
        if (roomIndex != -1)
        {
            req.nRoomIndex = roomIndex;
        }
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.roomType = RALSAVO.RoomType.multi;
        req.joinMeans = joinMean;
        req.gameMeans = gameMeam;
        StartCoroutine(JoinRoomNet(req));
    }

    public void TrackRole(long roleId)
    {
        StartCoroutine(TrackRoleNet(roleId));
    }

    public void CreateWeddingRoom(List<int> items)
    {
        StartCoroutine(CreateWeddingRoomNet(items));
    }

    /// <summary>
    /// Creates a wedding room with a fixed name and background and the chosen item ids. On success
    /// the new room is joined from the response; on error nothing happens.
    /// </summary>
    System.Collections.IEnumerator CreateWeddingRoomNet(List<int> items)
    {
        var req = new COSCreateRoomReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.roomtype = RALSAVO.RoomType.wedding;
        req.szRoomName = "weddingRoom";
        req.nBackgroundID = 402;
        req.arrWedItemID.AddRange(items);

        var net = new WaitForResp<COSCreateRoomReq, COSCreateRoomResp>(req, true);

        yield return StartCoroutine(net);

        if (net.error == null)
        {
            COSCreateRoomResp(net.resp);
        }

    }

    private void COSCreateRoomResp(COSCreateRoomResp resp)
    {
        // Without room detail the client cannot build the room, so it shows a message and stays
        // where it is.
        if (resp.stRoomDetailInfo == null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("stRoomDetailInfo 为空！");
            return;
        }
        SingletonMonoBehaviour<WaitingRoomManager>.instance.JoinRoom(resp.stRoomDetailInfo);
    }

    /// <summary>
    /// Joins the tracked role's room by index. The password flag is set for a locked room, but
    /// JoinRoom only prompts for join_room_no, so a join_track request is sent straight away
    /// without a password.
    /// </summary>
    System.Collections.IEnumerator TrackRoleNet(long roleId)
    {
        var net = new WaitForResp<COSTrackReq, COSTrackResp>(new COSTrackReq() { nTargetID = roleId, nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId });
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            JoinRoom(net.resp.stRoomGeneralInfo.nRoomIndex, RALSAVO.JoinMeans.join_track, !string.IsNullOrEmpty(net.resp.stRoomGeneralInfo.szPassword), GameMeans.gMeans_Normal);
        }
    }

    //邀请玩家
    public void InviteRole(long roleId)
    {
        StartCoroutine(InviteRoleNet(roleId));
    }

    /// <summary>
    /// Invites exactly one role. A success message appears only when the server reports no error.
    /// </summary>
    System.Collections.IEnumerator InviteRoleNet(long roleId)
    {
        var req = new COSInvitePlayerReq();
        req.arrPlayerList.Add(roleId);
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var net = new WaitForResp<COSInvitePlayerReq, COSInvitePlayerResp>(
                req);

        yield return StartCoroutine(net);

        if (net.error == null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage("邀请发送成功");
        }
    }

    /// <summary>
    /// Incoming invites are dropped while a state change is pending, a mission creator or guide is
    /// active, or the game is in GamePlay, Login or Register. They are also dropped while
    /// GotExperienceMall is false. The inviter is shown by the friend nickname when one exists,
    /// else by the role name.
    /// </summary>
    void COSInvitePlayerNoti(COSInvitePlayerNoti noti)
    {
        if (SingletonBehaviour<GameManager>.instance.statePending || SingletonMonoBehaviour<MissionCreator>.instance.IsOn() || Singleton<GuideProxy>.instance.curType != GuideType.None || SingletonBehaviour<GameManager>.instance.state == GameState.GamePlay || SingletonBehaviour<GameManager>.instance.state == GameState.Login || SingletonBehaviour<GameManager>.instance.state == GameState.Register || !Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            //正在处理state或者正在执行游戏开始前动画或者正在新手引导或者正处于游戏中;
            return;
        }
        string letName = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(noti.stRolePublicInfo.nRoleID);
        if (string.IsNullOrEmpty(letName))
        {
            letName = noti.stRolePublicInfo.szRoleName;
        }
        // A timed confirm box with a timeout of 5. On OK the room is joined by tracking, without a
        // password prompt, and with the game means the invite carried.
        Singleton<MessageBoxManager>.instance.ShowTimeOutComfirmBox(string.Format(Singleton<StringTableReader>.instance.GetItem("invite_add_room"), letName), 5,
            (result) =>
            {
                if (result == MessageBoxManager.Result.OK)
                {
                    JoinRoom(noti.stRoomGeneralInfo.nRoomIndex, RALSAVO.JoinMeans.join_track, false, noti.gamemeans);
                }
            }, MessageBoxManager.Style.CancleAndOK);
    }


    /// <summary>
    /// There are three outcomes. On success with a non-zero error code, the mapped error message is
    /// shown. On success with code 0, the room is built from the returned detail. On a Standalone
    /// error, a minimal room is built locally from the cached room list.
    /// </summary>
    public System.Collections.IEnumerator JoinRoomNet(COSJoinRoomReq req)
    {
        var net = new WaitForResp<COSJoinRoomReq, COSJoinRoomResp>(req, true);
        yield return StartCoroutine(net);

        if (net.error == null)
        {
            if (net.resp.nErrorCode != 0)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(ErrorReader.GetErrorMessage(net.resp.nErrorCode));
            }
            else
            {
                COSJoinRoomResp(net.resp);
            }

        }
        else if (net.error == RespErrorType.Standalone)
        {
            COSJoinRoomReq(req);
        }
    }

    /// <summary>
    /// Works only when the room index is in the cached list; otherwise nothing happens. The new
    /// room gets only name, index and a fixed waiting scene. The WaitingRoom state change is
    /// invoked directly instead of going through DispatchEvent.
    /// </summary>
    private void COSJoinRoomReq(COSJoinRoomReq req)
    {
        var rinfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.GetRoomInfoByRoomIndex(req.nRoomIndex);
        if (rinfo != null)
        {
            var roomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.CreateRoomInfo();
            roomInfo.nRoomName = rinfo.szRoomName;
            roomInfo.nRoomIndex = rinfo.nRoomIndex;
            roomInfo.waitingRoomSceneId = 201;

            Singleton<EventManager>.instance.gameStateChange.Invoke(GameState.WaitingRoom);
        }
    }

    /// <summary>
    /// Fetches the room detail by index and joins it. On any error the game falls back to the
    /// WorldMap state.
    /// </summary>
    public void JoinRoomByRoomIndex(int roomIndex)
    {
        StartCoroutine(JoinRoomByRoomIndexNet(roomIndex));
    }

    System.Collections.IEnumerator JoinRoomByRoomIndexNet(int roomIndex)
    {
        var net = new WaitForResp<GASGetRoomDetailReq, GASGetRoomDetailResp>(
            new GASGetRoomDetailReq
            {
                nRoomIndex = roomIndex
            }, true);

        yield return StartCoroutine(net);

        if (net.error == null)
        {
            JoinRoom(net.resp.stRoomDetailInfo);
        }
        else
        {
            SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
        }

    }
    /// <summary>
    /// 加入房间
    /// </summary>
    /// <param name="roomDetailInfo"></param>
    public void JoinRoom(RALSAVO.RoomDetailInfo roomDetailInfo)
    {
        // Replaces mRoomInfo with a room of the right subclass for the type and copies the general
        // info before adding members. When the members are filled, the WaitingRoom state change is
        // dispatched.
        var troomInfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.CreateRoomInfo(roomDetailInfo.stRoomGeneralInfo.roomType);

        SetRoomData(troomInfo, roomDetailInfo.stRoomGeneralInfo);

        // Player data arrives in parallel lists indexed by position. Avatar info is guarded by its
        // count, but guild and lover info are indexed directly, so those lists must be at least as
        // long as the public info list.
        int count = roomDetailInfo.arrPlayerPublicInfo.Count;

        //玩家信息
        for (int index = 0; index < count; index++)
        {
            var info = new RoleRoomDetail();
            var data = roomDetailInfo.arrPlayerPublicInfo[index];

            // A cached player object is reused, so ParsePublicInfo updates the same instance
            // others already hold. Otherwise it fills the detail's own player through ref. The
            // result is then put back in the cache.
            var playerInfo = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(data.nRoleID);

            if (playerInfo != null)
            {
                info.player = playerInfo;
            }

            PlayerData.ParsePublicInfo(data, ref info.player);

            if (index < roomDetailInfo.arrPlayerAvatarInfo.Count)
            {
                info.player.AvatrInfo = roomDetailInfo.arrPlayerAvatarInfo[index];
            }


            SingletonMonoBehaviour<RoleManager>.instance.AddPlayerDataInCache(info.player);

            troomInfo.nRoomPlayers.Add(info);
            // Each player's means is first set to Normal; setDetailInfo in the matching loop below
            // runs after this.
            info.generalInfo.gameMeans = RALSAVO.GameMeans.gMeans_Normal;

            info.guildInfo = roomDetailInfo.arrRoleGuildInfo[index];
            info.loverInfo = roomDetailInfo.arrRoleLoverInfo[index];
        }

        //观察者信息
        count = roomDetailInfo.arrObserverPublicInfo.Count;

        // Observers get public info only, with no avatar, guild or lover data, and are marked with
        // the Observe means.
        for (int index = 0; index < count; index++)
        {
            var info = new RoleRoomDetail();
            var playerInfo = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache((roomDetailInfo.arrObserverPublicInfo[index].nRoleID));

            if (playerInfo != null)
            {
                info.player = playerInfo;
            }

            PlayerData.ParsePublicInfo(roomDetailInfo.arrObserverPublicInfo[index], ref info.player);

            SingletonMonoBehaviour<RoleManager>.instance.AddPlayerDataInCache(info.player);

            info.generalInfo.gameMeans = RALSAVO.GameMeans.gMeans_Observe;

            troomInfo.nRoomObservers.Add(info);
        }

        count = roomDetailInfo.arrPlayerRoomDetailInfo.Count;

        // Per-role room detail is matched by role id, not by position, against both players and
        // observers. A detail whose role is in neither list is ignored.
        for (int index = 0; index < count; index++)
        {
            var dInfo = roomDetailInfo.arrPlayerRoomDetailInfo[index];

            foreach (var info in troomInfo.nRoomPlayers)
            {
                if (info.player.RoleID == dInfo.stRoleRoomGeneralInfo.nRoleID)
                {
                    info.setDetailInfo(dInfo);
                }
            }

            foreach (var info in troomInfo.nRoomObservers)
            {
                if (info.player.RoleID == dInfo.stRoleRoomGeneralInfo.nRoleID)
                {
                    info.setDetailInfo(dInfo);
                }
            }

        }

        Singleton<EventManager>.instance.DispatchEvent<GameState>(Singleton<EventManager>
            .instance.gameStateChange, GameState.WaitingRoom);
    }

    private void COSJoinRoomResp(COSJoinRoomResp resp)
    {
        JoinRoom(resp.stRoomDetailInfo);
    }

    public Dictionary<int, string> allPlayMode
    {
        get
        {
            // A new dictionary on every read, keyed by mode number. Keys 2 and 6 share the same
            // label, and 0 is the random entry.
            return new Dictionary<int, string>()
            {
                {0,"Random"},
                {1,"LoveBeatMode"},
                {3,"NoteMode"},
                {2,"AuMode"},
                {6,"AuMode"},
                {4,"TaikoMode"},
                {5,"OSUpiapiaMode"} 
            };
        }
    }

    public void UpDateRoomListHandler()
    {
        WeakAction.Execute(UpDateRoomList);
    }

    /// <summary>
    /// Sets the new room state on each player with this role id and fires ReadyChangeNoti once per
    /// match. Observers are not searched, and a null room, player list, player or generalInfo is
    /// skipped.
    /// </summary>
    void ReadyCancelHandler(RALSAVO.PlayerRoomState state, long roleID)
    {
        if (roomInfo == null)
        {
            return;
        }
        if (roomInfo.nRoomPlayers == null)
        {
            return;
        }

        foreach (var rr in roomInfo.nRoomPlayers)
        {
            if (rr.player != null && rr.player.RoleID == roleID)
            {
                if (rr.generalInfo != null)
                {
                    rr.generalInfo.playerRoomState = state;
                    WeakAction.Execute<long>(ReadyChangeNoti, roleID);
                }
            }
        }
    }

    void RoomBaseInfoNotiHandler()
    {
        WeakAction.Execute(RoomBaseInfoNoti);
    }


    /// <summary>
    /// Candidates come from the current room's play type and difficulty, so a current room is
    /// required.
    /// </summary>
    int RandomCurGameSong()
    {
        SongInfo[] songInfos = Singleton<MusicInfoManager>.instance.getSoundByTypeAndDif(SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.playType,
            SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nDifficulty, false);
        return RandomSound(songInfos);
    }

    /// <summary>
    /// UnityEngine.Random.Range with int arguments excludes the upper bound; for 5 songs the index
    /// is 0 to 4. A null or empty array yields -1.
    /// </summary>
    int RandomSound(SongInfo[] m_SongInfo)
    {
        if (m_SongInfo == null || m_SongInfo.Length == 0)
        {
            return -1;
        }
        var index = UnityEngine.Random.Range(0, m_SongInfo.Length);
        return m_SongInfo[index].songID;
    }

    /// <summary>
    /// Always returns the same scene id, so every unset room scene resolves to it.
    /// </summary>
    int RandomScene()
    {
        return 101;
    }

    /// <summary>
    /// Copies the server's general info onto a room, converting numeric fields to enums. szPassword
    /// must be non-null because ToString is called on it. For wedding rooms it also fills the
    /// couple, luxury, items and a display name built from the host name and room name.
    /// </summary>
    public static void SetRoomData(RoomInfo roominfo, RALSAVO.RoomGeneralInfo generalInfo)
    {
        roominfo.mode = (GamePlayMode)generalInfo.gameMode;
        roominfo.playType = (PlayType)generalInfo.gamePlay;
        roominfo.nSceneID = generalInfo.nSceneID;
        roominfo.nSongId = generalInfo.nMusicID;
        roominfo.nRoomIndex = generalInfo.nRoomIndex;
        roominfo.nServerID = generalInfo.nServerID;
        roominfo.nChannelID = generalInfo.nChannelID;
        roominfo.nRoomId = generalInfo.nRoomID;
        roominfo.nOwnerID = generalInfo.nOwnerID;
        roominfo.nMaxPlayerCount = generalInfo.nMaxPlayerCount;
        roominfo.nCurPlayerCount = generalInfo.nCurPlayerCount;
        roominfo.nFemaleCount = generalInfo.nFemaleCount;
        roominfo.password = generalInfo.szPassword.ToString();
        roominfo.nHostID = generalInfo.nHostID;
        roominfo.nRoomName = generalInfo.szRoomName;
        roominfo.waitingRoomSceneId = generalInfo.nBackgroundID;
        roominfo.roomType = generalInfo.roomType;
        roominfo.nDifficulty = (SongDifficulty)generalInfo.musicLevel;
        roominfo.createTime = generalInfo.nCreateRoomTime;
        roominfo.timeLimit = (int)generalInfo.nTimeLimit;

        if (roominfo is WeddingRoomInfo)
        {
            var weddingRoomInfo = (WeddingRoomInfo)roominfo;
            weddingRoomInfo.weddingId = generalInfo.nWeddingID;
            // Items are cleared before refilling, so repeated calls from GASRoomDetailUpdatedNoti
            // do not pile up duplicates.
            weddingRoomInfo.weddingItems.Clear();
            weddingRoomInfo.nRoomName = string.Format("{0}和{1}的婚房", generalInfo.szHostName, generalInfo.szRoomName);

            // The host is taken as the groom and the host's lover as the bride.
            weddingRoomInfo.groomRoleId = generalInfo.nHostID;
            weddingRoomInfo.brideRoleId = generalInfo.nLoverID;

            weddingRoomInfo.Luxury = generalInfo.nLuxury;

            // afterMovie is only ever set to true here; a room that is not dismissed keeps its
            // previous value.
            if (generalInfo.roomState == RoomState.roomState_Dimissed)
            {
                weddingRoomInfo.afterMovie = true;
            }

            foreach (var weddingItem in generalInfo.arrWeddingItem)
            {
                weddingRoomInfo.weddingItems.Add((uint)weddingItem);
            }
        }
    }

    /// <summary>
    /// Copies general info into a list entry. bLocked is true when the password is not the empty
    /// string, so a null password also counts as locked.
    /// </summary>
    public static void SetRoomListInfoByGeneralInfo(RALSAVO.RoomListInfo roominfo, RALSAVO.RoomGeneralInfo generalInfo)
    {
        roominfo.nRoomIndex = generalInfo.nRoomIndex;
        roominfo.nRoomID = generalInfo.nRoomID;
        roominfo.szRoomName = generalInfo.szRoomName;
        roominfo.roomType = generalInfo.roomType;
        roominfo.gameMode = generalInfo.gameMode;
        roominfo.gamePlay = generalInfo.gamePlay;
        roominfo.roomState = generalInfo.roomState;
        roominfo.nCurPlayerCount = generalInfo.nCurPlayerCount;
        roominfo.nCurObserverCount = generalInfo.nCurObserverCount;
        roominfo.nFemaleCount = generalInfo.nFemaleCount;
        roominfo.nValidPlaceCount = generalInfo.nValidPlaceCount;
        roominfo.nCreateRoomPrice = generalInfo.nCreateRoomPrice;
        roominfo.nCreateRoomTime = generalInfo.nCreateRoomTime;
        roominfo.nRoomTopTime = generalInfo.nRoomTopTime;
        roominfo.roomOption = generalInfo.roomOption;
        roominfo.szRoomName = generalInfo.szRoomName;
        roominfo.bLocked = (generalInfo.szPassword != string.Empty);
        roominfo.nHostID = generalInfo.nHostID;
        roominfo.nHostLoverID = generalInfo.nLoverID;

        roominfo.nLuxury = generalInfo.nLuxury;
    }



    /// <summary>
    /// Adds the room, or updates the entry with the same index. Only a newly added wedding room
    /// registers a hint, marked as the local role's own room when the local role is the host or the
    /// host's lover and is not already inside it. The room list listeners fire in every case.
    /// </summary>
    void COSCreateRoomNoti(COSCreateRoomNoti noti)
    {
        var roomList = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomList;


        bool isFind = false;
        foreach (var r in roomList)
        {
            if (noti.stRoomGeneralInfo.nRoomIndex == r.nRoomIndex)
            {
                SetRoomListInfoByGeneralInfo(r, noti.stRoomGeneralInfo);
                isFind = true;
                break;
            }
        }

        if (!isFind)
        {
            var r = new RoomListInfo();
            SetRoomListInfoByGeneralInfo(r, noti.stRoomGeneralInfo);
            roomList.Add(r);
            if (r.roomType == RoomType.wedding)
            {
                //主持人或伴侣
                bool isMe = false;

                if (r.nHostID == SingletonMonoBehaviour<RoleManager>.instance.RoleId || r.nHostLoverID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
                {
                    if (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo == null
                        || (SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo != null
                        && SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo.nRoomIndex != noti.stRoomGeneralInfo.nRoomIndex))
                    {
                        isMe = true;
                    }
                }


                // The local couple always gets the hint; other wedding rooms produce one only when
                // HintProxy currently allows notices.
                if (isMe || Singleton<HintProxy>.instance.CanShowNotice)
                {
                    var weddingRoomCreateHint = new WeddingRoomCreateHint(r, isMe);
                    Singleton<HintProxy>.instance.Register(weddingRoomCreateHint, false);

                }

            }
        }
        SingletonMonoBehaviour<WaitingRoomManager>.instance.UpDateRoomListHandler();
    }
    /// <summary>
    /// The local role's own join is skipped here because the join response already built its view.
    /// Another role is added to observers or players according to its room state. The role keeps a
    /// detail object already held by the room, and listeners receive the final detail.
    /// </summary>
    void COSJoinRoomNoti(COSJoinRoomNoti noti)
    {
        var noti1 = noti;

        if (noti1.stRolePublicInfo.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            return;
        }

        var roominfo = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomInfo;

        if (roominfo == null)
        {
            return;
        }

        var rinfo = roominfo.GetRoleRoomDetailByRoleId(noti.stRoleRoomDetailInfo.stRoleRoomGeneralInfo.nRoleID);

        if (rinfo == null)
        {
            rinfo = new RoleRoomDetail();
        }
        var player = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(noti.stRoleRoomDetailInfo.stRoleRoomGeneralInfo.nRoleID);

        if (player != null)
        {
            rinfo.player = player;
        }

        // setDetailInfo runs before the public info and avatar are applied; the player is cached
        // afterwards.
        rinfo.setDetailInfo(noti.stRoleRoomDetailInfo);

        RALSAVO.RolePublicInfo data = noti1.stRolePublicInfo;

        PlayerData.ParsePublicInfo(data, ref rinfo.player);

        rinfo.player.AvatrInfo = noti1.stAvatarInfo;

        SingletonMonoBehaviour<RoleManager>.instance.AddPlayerDataInCache(rinfo.player);

        if (noti.stRoleRoomDetailInfo.stRoleRoomGeneralInfo.playerRoomState == RALSAVO.PlayerRoomState.PlayerRoomState_Observe)
        {
            rinfo.generalInfo.gameMeans = RALSAVO.GameMeans.gMeans_Observe;
            roominfo.nRoomObservers.Add(rinfo);
        }
        else
        {
            roomInfo.nRoomPlayers.Add(rinfo);

        }

        rinfo.loverInfo = noti.stRoleLoverInfo;

        rinfo.guildInfo = noti.stRoleGuildInfo;

        WeakAction.Execute<RoleRoomDetail>(RoleRoomAddAction, rinfo);

    }

    /// <summary>
    /// Applies only to the current wedding room with a matching index, and only to the fields the
    /// server marked as specified. RoomInfoChange fires only when at least one field changed.
    /// </summary>
    void GASRoomInfoUpdatedNoti(GASRoomInfoUpdatedNoti noti)
    {
        if (mRoomInfo.nRoomIndex == noti.nRoomIndex && this.mRoomInfo is WeddingRoomInfo)
        {
            var wRoomInfo = (WeddingRoomInfo)this.mRoomInfo;
            bool u = false;
            if (noti.nTimeLimitSpecified)
            {
                wRoomInfo.timeLimit = noti.nTimeLimit;
                u = true;
            }

            if (noti.nLuxurySpecified)
            {
                wRoomInfo.Luxury = noti.nLuxury;
                u = true;
            }

            if (u)
            {
                roomInfoChange();
            }
        }
    }
    /// <summary>
    /// Adds a chat system message about the renewal, formatted by DateTimeUtils.TimeFormat3. It
    /// appears only when the renewer is in the role cache.
    /// </summary>
    void GASRoomRenewNoti(GASRoomRenewNoti noti)
    {
        var playerInfo = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(noti.nRoleID);

        if (playerInfo != null)
        {
            SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(string.Format("{0}续费了房间{1}", playerInfo.Nick, DateTimeUtils.TimeFormat3(noti.nTime)));
        }

    }

    /// <summary>
    /// Adds or updates every room in the batch, keyed by room index. The room list listeners then
    /// fire once for the whole batch. Unlike COSCreateRoomNoti, no wedding hints are registered
    /// here.
    /// </summary>
    void COSRoomGeneralUpdateNoti(COSRoomGeneralUpdateNoti noti)
    {
        var notis = noti.arrRoomGeneralInfo;

        foreach (var na in notis)
        {
            var roomList = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomList;


            bool isFind = false;
            foreach (var r in roomList)
            {
                if (na.nRoomIndex == r.nRoomIndex)
                {
                    SetRoomListInfoByGeneralInfo(r, na);
                    isFind = true;
                    break;
                }
            }

            if (!isFind)
            {
                var r = new RoomListInfo();
                SetRoomListInfoByGeneralInfo(r, na);
                roomList.Add(r);
            }
        }

        SingletonMonoBehaviour<WaitingRoomManager>.instance.UpDateRoomListHandler();
    }

    /// <summary>
    /// Refreshes the current room from a full detail. Host flags are moved first, then general data
    /// is copied. After that, only members already in the room are updated. Players or observers
    /// appearing in the notification but not yet in the room are not added.
    /// </summary>
    void GASRoomDetailUpdatedNoti(GASRoomDetailUpdatedNoti noti)
    {
        if (mRoomInfo == null)
        {
            return;
        }
        bool hostChange = false;
        //先改房间层的内容
        if (mRoomInfo.nHostID != noti.stRoomDetailInfo.stRoomGeneralInfo.nHostID)
        {
            var oldHost = roomInfo.GetRoleRoomDetailByRoleId(roomInfo.nHostID);
            if (oldHost != null)
            {
                oldHost.generalInfo.bIsHost = false;
                WeakAction.Execute<long>(ReadyChangeNoti, oldHost.player.RoleID);
            }
            hostChange = true;
        }

        SetRoomData(mRoomInfo, noti.stRoomDetailInfo.stRoomGeneralInfo);

        if (hostChange)
        {
            // By now nHostID holds the new id from the server, so this finds the new host's
            // detail.
            var newHost = roomInfo.GetRoleRoomDetailByRoleId(roomInfo.nHostID);
            if (newHost != null)
            {
                newHost.generalInfo.bIsHost = true;
                roomInfo.nHostID = roomInfo.nHostID;
                WeakAction.Execute<long>(ReadyChangeNoti, newHost.player.RoleID);
                hostChange = true;
            }
        }


        int count = noti.stRoomDetailInfo.arrPlayerPublicInfo.Count;

        //玩家基本信息
        for (int index = 0; index < count; index++)
        {
            var data = noti.stRoomDetailInfo.arrPlayerPublicInfo[index];
            var rinfo = mRoomInfo.GetRoleRoomDetailByRoleId(data.nRoleID);
            if (rinfo != null)
            {
                var player = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(data.nRoleID);

                if (player != null)
                {
                    rinfo.player = player;
                }

                PlayerData.ParsePublicInfo(data, ref rinfo.player);

                // Avatar and room detail are taken by the same position as the public info, each
                // guarded by its own count.
                if (index < noti.stRoomDetailInfo.arrPlayerAvatarInfo.Count)
                {
                    rinfo.player.AvatrInfo = noti.stRoomDetailInfo.arrPlayerAvatarInfo[index];
                }



                if (index < noti.stRoomDetailInfo.arrPlayerRoomDetailInfo.Count)
                {

                    var detailInfo = noti.stRoomDetailInfo.arrPlayerRoomDetailInfo[index];
                    rinfo.setDetailInfo(detailInfo);
                }
                SingletonMonoBehaviour<RoleManager>.instance.AddPlayerDataInCache(rinfo.player);
            }
        }

        count = noti.stRoomDetailInfo.arrObserverPublicInfo.Count;
        //观察者
        for (int index = 0; index < count; index++)
        {
            var data = noti.stRoomDetailInfo.arrObserverPublicInfo[index];
            var rinfo = mRoomInfo.GetRoleRoomDetailByRoleId(data.nRoleID);
            if (rinfo != null)
            {
                var player = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(data.nRoleID);
                if (player != null)
                {
                    rinfo.player = player;
                }

                PlayerData.ParsePublicInfo(noti.stRoomDetailInfo.arrObserverPublicInfo[index], ref rinfo.player);

                // An observer's general info is replaced by a new object. Only role id, Observe
                // state and Observe means are set; any team or host flag held before is dropped.
                rinfo.generalInfo = new RoleRoomGeneralInfo();
                rinfo.generalInfo.nRoleID = rinfo.player.RoleID;
                rinfo.generalInfo.playerRoomState = PlayerRoomState.PlayerRoomState_Observe;
                rinfo.generalInfo.gameMeans = GameMeans.gMeans_Observe;

                SingletonMonoBehaviour<RoleManager>.instance.AddPlayerDataInCache(rinfo.player);
            }
        }

        // Lover entries are matched to players by position, through arrPlayerPublicInfo at the
        // same index. The public info list must be at least as long as the lover list.
        count = noti.stRoomDetailInfo.arrRoleLoverInfo.Count;
        //更新玩家的lover信息。
        for (int index = 0; index < count; index++)
        {

            var dater = noti.stRoomDetailInfo.arrRoleLoverInfo[index];

            var pubInfo = noti.stRoomDetailInfo.arrPlayerPublicInfo[index];
            var rinfo = mRoomInfo.GetRoleRoomDetailByRoleId(pubInfo.nRoleID);

            if (rinfo != null)
            {
                rinfo.loverInfo = dater;
            }
        }

        WeakAction.Execute(RoomInfoChange);
    }


    /// <summary>
    /// Moves a member between roles such as player and observer. The detail is removed and its
    /// means changed, with the state reset to Normal, before it is added back. AddRoomDetail
    /// therefore sees the new means.
    /// </summary>
    void GASUpdateGameMeansNoti(GASUpdateGameMeansNoti noti)
    {
        if (mRoomInfo == null)
        {
            return;
        }

        var rinfo = mRoomInfo.GetRoleRoomDetailByRoleId(noti.nDestRole);

        if (rinfo != null)
        {
            mRoomInfo.RemoveRoomDetail(rinfo);
            rinfo.generalInfo.gameMeans = noti.gameMeans;
            rinfo.generalInfo.playerRoomState = RALSAVO.PlayerRoomState.PlayerRoomState_Normal;
            mRoomInfo.AddRoomDetail(rinfo);

            WeakAction.Execute<RoleRoomDetail>(UpdateRoomRoleInfoAction, rinfo);
            WeakAction.Execute<long>(ReadyChangeNoti, rinfo.generalInfo.nRoleID);
        }
    }

    /// <summary>
    /// Removes the first entry with the index. The room list listeners fire even when no room
    /// matched.
    /// </summary>
    void COSDeleteRoomNoti(COSDeleteRoomNoti noti)
    {
        var roomList = SingletonMonoBehaviour<WaitingRoomManager>.instance.roomList;

        foreach (var r in roomList)
        {
            if (noti.nRoomIndex == r.nRoomIndex)
            {
                roomList.Remove(r);
                // Leaving the loop right after Remove is required, because continuing a foreach
                // over a modified List throws InvalidOperationException.
                break;
            }
        }

        SingletonMonoBehaviour<WaitingRoomManager>.instance.UpDateRoomListHandler();

    }

    /// <summary>
    /// For the local role, this picks an exit message, shows it unless it is null or empty, and
    /// leaves the room. The state goes to WorldMap from GamePlay; otherwise the room is left at
    /// once. For another role, the member is removed from the room, with a chat line when kicked.
    /// </summary>
    void COSExitRoomNoti(COSExitRoomNoti noti)
    {
        string msg = LanguageManager.Get("enmExitRoomReason_Other");

        if (noti.nRoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            //退出
            if (noti.stChannelDetailInfo != null)
            {
                // Replaces the channel's room list when the server sends one with the exit.
                roomList = noti.stChannelDetailInfo.arrRoomList;
            }
            //退出信息
            switch (noti.reason)
            {

                // A kick names the kicker when that role is still in the room. The chat copy keeps
                // its markup, and the popup copy is stripped with ReplaceBBCode.
                case ExitRoomReason.exit_room_by_host_kick:
                    var kickerInfo = roomInfo.GetRoleRoomDetailByRoleId(noti.nOtherID);
                    if (kickerInfo != null)
                    {
                        //被玩家踢
                        msg = LanguageManager.Get("KickedByPlayer", ChatBoxControl.GetVipImageCode(kickerInfo.player.VipLevel), kickerInfo.player.Nick, kickerInfo.player.RoleID);
                    }
                    else
                    {
                        //被踢
                        msg = LanguageManager.Get("enmExitRoomReason_BeKicked");
                    }

                    SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(msg);
                    msg = RichTextFormat.ReplaceBBCode(msg, string.Empty);
                    break;
                case ExitRoomReason.exit_room_loading_timeout:
                    //加载超时退出房间
                    msg = LanguageManager.Get("enmExitRoomReason_LoadingTimeOut");
                    break;
                case ExitRoomReason.exit_room_on_inactive:
                    //长时间未操作
                    msg = LanguageManager.Get("enmExitRoomReason_Inactive");
                    break;
                case ExitRoomReason.exit_room_server_quit:
                    //服务器重启
                    msg = LanguageManager.Get("enmExitRoomReason_ServerRestart");
                    break;
                case ExitRoomReason.exit_room_by_admin_delete:
                    //房间被删除
                    msg = LanguageManager.Get("enmExitRoomReason_RoomDelete");
                    break;
                case ExitRoomReason.exit_room_realm_dissolved:
                    //领域被解散
                    msg = Singleton<StringTableReader>.instance.GetItem("dissolved_the_room");
                    break;
                // Exiting on one's own, or for no reason, sets msg to null so no popup appears.
                // Unlisted reasons keep the generic text set at the top.
                case ExitRoomReason.exit_room_nothing:
                    msg = null;
                    break;
                // Ending a wedding returns here, before any popup and before the room is left.
                case ExitRoomReason.exit_room_wedding_over:
                    //婚房时间到了
                    return;
                case ExitRoomReason.exit_room_by_self:
                    //自己退出房间
                    msg = null;
                    break;

                default:
                    break;
            }

            if (!string.IsNullOrEmpty(msg))
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(msg);
            }


            if (SingletonBehaviour<GameManager>.instance.state == GameState.GamePlay)
            {
                SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
            }
            else
            {
                ExitRoomRightNow();
            }
        }
        else if (roomInfo != null)
        {
            // A role not found in the room produces no message and no removal event.
            var rinfo = roomInfo.GetRoleRoomDetailByRoleId(noti.nRoleID);
            if (rinfo != null)
            {
                if (noti.reason == ExitRoomReason.exit_room_by_host_kick)
                {
                    msg = string.Format("{0}被踢出了房间", rinfo.player.Nick);
                    var kickerInfo = roomInfo.GetRoleRoomDetailByRoleId(noti.nOtherID);
                    if (kickerInfo != null)
                    {
                        msg = string.Format("{0}被{1}踢出了房间", rinfo.player.Nick, kickerInfo.player.Nick);
                    }

                    SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(msg);
                }
                roomInfo.RemoveRoomDetail(rinfo);
                WeakAction.Execute<RoleRoomDetail>(RoleRoomRemoveAction, rinfo);
            }
        }

    }


    /// <summary>
    /// Only wedding rooms react. The bride gets a confirm box whose OK builds a yes answer, while
    /// any other result builds a no. Roles that are neither bride nor groom get a popup and a chat
    /// line; the groom gets nothing.
    /// </summary>
    void GASAskMarryNoti(GASAskMarryNoti noti)
    {
        if (this.mRoomInfo is WeddingRoomInfo)
        {
            var wedRoomInfo = (WeddingRoomInfo)this.mRoomInfo;
            if (wedRoomInfo.brideRoleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                //弹窗确认
                Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("ask_for_marry_self", wedRoomInfo.groomRoleName),
                    (result) =>
                    {
                        var req = new GASAnswerMarryReq();
                        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                        if (result == MessageBoxManager.Result.OK)
                        {
                            req.answer = Answer.yes;
                        }
                        else
                        {
                            req.answer = Answer.no;
                        }
                        var net = new WaitForResp<GASAnswerMarryReq, GASAnswerMarryResp>(req);
                    }, true);
            }
            else if (wedRoomInfo.groomRoleId != SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            {
                string msg = Singleton<StringTableReader>.instance.GetItem("ask_for_marry_other", wedRoomInfo.groomRoleName, wedRoomInfo.brideRoleName);
                Singleton<MessageBoxManager>.instance.ShowMessage(msg);
                SingletonMonoBehaviour<ChatManager>.instance.AddSystemMessage(msg);
            }
        }
    }

    /// <summary>
    /// Listeners hear about the start before anything is built. The game info comes from the
    /// current room, with the room's players attached and observers excluded. A normal game then
    /// takes its song, scene, mode, play type, start info and rounds from the notification. Any
    /// random song GetGameInfo picked is overwritten by noti.nMusicID.
    /// </summary>
    void GASStartLoadingNoti(GASStartLoadingNoti noti)
    {
        WeakAction.Execute(StartGameNoti);

        BaseGameInfo gameInfo = GetGameInfo();

        List<PlayerPublicInfo> playerInfos = new List<PlayerPublicInfo>();
        if (roomInfo.nRoomPlayers != null)
        {
            foreach (var v in roomInfo.nRoomPlayers)
            {
                playerInfos.Add(v.player);
            }
        }
        gameInfo.playerInfos = playerInfos.ToArray();


        if (gameInfo is GameInfo)
        {
            var tgameInfo = (GameInfo)gameInfo;
            tgameInfo.startInfo = noti.stMatchStartInfo;
            tgameInfo.playType = SongInfo.GetPlayTypeBySongId(noti.nMusicID);
            tgameInfo.round = noti.arrRoundGoal;
            tgameInfo.nSceneID = noti.nSceneID;
            tgameInfo.nSongID = noti.nMusicID;
            tgameInfo.gameMode = (GamePlayMode)noti.gameMode;
            // enterNow is false, so outside GamePlay the game is loaded and pre-entered without
            // switching state here.
            StartGame(gameInfo);
        }
        else
        {
            StartGame(gameInfo);
        }

    }

    /// <summary>
    /// Only a successful match proceeds. It builds a new plain RoomInfo directly, not through
    /// CreateRoomInfo, so wedding handling never applies. It then builds a GameInfo entirely from
    /// the notification and starts it with enterNow true.
    /// </summary>
    void COSFixupResultNoti(COSFixupResultNoti noti)
    {
        //0：匹配到房间;1:退出匹配;2:匹配超时
        if (noti.fixupResult != RALSAVO.FixupResult.FixupResult_Match)
        {
            return;
        }
        mRoomInfo = new RoomInfo();
        mRoomInfo.playType = SongInfo.GetPlayTypeBySongId(noti.nMusicID);
        mRoomInfo.mode = (GamePlayMode)noti.stRoomDetailInfo.stRoomGeneralInfo.gameMode;
        mRoomInfo.nSongId = noti.nMusicID;

        #region 创建GameInfo
        GameInfo gameInfo = new GameInfo();
        gameInfo.roomType = noti.stRoomDetailInfo.stRoomGeneralInfo.roomType;
        gameInfo.source = (GameSource)noti.stRoomDetailInfo.stRoomGeneralInfo.source;
        gameInfo.startInfo = noti.stMatchStartInfo;
        gameInfo.playType = SongInfo.GetPlayTypeBySongId(noti.nMusicID);
        gameInfo.round = noti.arrRoundGoal;
        gameInfo.nSceneID = noti.nSceneID;
        gameInfo.nSongID = noti.nMusicID;
        gameInfo.stageId = noti.stRoomDetailInfo.stRoomGeneralInfo.nStageID;
        gameInfo.gameMode = (GamePlayMode)noti.stRoomDetailInfo.stRoomGeneralInfo.gameMode;

        List<PlayerPublicInfo> playerInfos = new List<PlayerPublicInfo>();
        int count = noti.stRoomDetailInfo.arrPlayerPublicInfo.Count;
        noti.stRoomDetailInfo.stRoomGeneralInfo.source = (SourceChannel)(1 << 21 | 1 << 20 | 1 << 16 | 1 << 1);
        // Players are filled from parallel lists by position. Avatar info is guarded by its count,
        // while arrPlayerRoomDetailInfo[i] is indexed directly and must be at least as long as the
        // public info list.
        for (int i = 0; i < count; i++)
        {
            RoleRoomDetail roleRoomDetail = new RoleRoomDetail();
            roleRoomDetail.player = new DancePlayerPublicInfo();
            roleRoomDetail.setDetailInfo(noti.stRoomDetailInfo.arrPlayerRoomDetailInfo[i]);

            var data = noti.stRoomDetailInfo.arrPlayerPublicInfo[i];
            PlayerData.ParsePublicInfo(data, ref roleRoomDetail.player);

            if (i < noti.stRoomDetailInfo.arrPlayerAvatarInfo.Count)
            {
                roleRoomDetail.player.AvatrInfo = noti.stRoomDetailInfo.arrPlayerAvatarInfo[i];
            }
            playerInfos.Add(roleRoomDetail.player);
            mRoomInfo.nRoomPlayers.Add(roleRoomDetail);
            SingletonMonoBehaviour<RoleManager>.instance.AddPlayerDataInCache(roleRoomDetail.player);
        }
        gameInfo.playerInfos = playerInfos.ToArray();
        #endregion

        StartGame(gameInfo, true);
    }

    /// <summary>
    /// Closes any open box first so the match prompt is in front. A timed box (timeout 10) offers
    /// OK and Cancel; OK builds a yes answer, and any other result builds a no.
    /// </summary>
    void COSFixupSuccNoti(COSFixupSuccNoti noti)
    {
        Singleton<MessageBoxManager>.instance.CloseMessageBox();
        Singleton<MessageBoxManager>.instance.ShowTimeMessageBox(
            Singleton<StringTableReader>.instance.GetItem("Matching_success"),
            (result) =>
            {
                var req = new COSFixupAnswerReq();
                req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
                if (result == MessageBoxManager.Result.OK)
                {
                    req.fixupAnswer = Answer.yes;
                }
                else
                {
                    req.fixupAnswer = Answer.no;
                }
                var net = new WaitForResp<COSFixupAnswerReq, COSFixupAnswerResp>(req);

            },
            MessageBoxManager.Style.OKAndCancle, 10);

    }


    void GASReadyNoti(GASReadyNoti noti)
    {
        // Ready and cancel-ready share one path; the new state always comes from the notification
        // itself.
        SingletonMonoBehaviour<WaitingRoomManager>.instance.ReadyCancelHandler(noti.playerRoomState, noti.nRoleID);
    }

    void GASCancelReadyNoti(GASCancelReadyNoti noti)
    {
        SingletonMonoBehaviour<WaitingRoomManager>.instance.ReadyCancelHandler(noti.playerRoomState, noti.nRoleID);
    }

    void GASSetRoomParamNoti(GASSetRoomParamNoti noti)
    {
        // Applied through the same path as a Standalone parameter change, so RoomInfoChange fires
        // once.
        ChangeGameInfo(noti.arrParamType, noti.arrParams);
    }

    void GASKickPlayerNoti(GASKickPlayerNoti noti)
    {
        // A kicked local role leaves locally at once; any other victim is removed from the member
        // lists.
        if (noti.nVictimID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            ExitRoomRightNow();
        }
        else
        {
            SingletonMonoBehaviour<WaitingRoomManager>.instance.removePlayer(noti.nVictimID);
        }

    }

    /// <summary>
    /// Nothing happens without a room or when the host is unchanged. Otherwise the old host's flag
    /// is cleared, the new host's set, and the listeners hear about the old host, the new host,
    /// then the room.
    /// </summary>
    void GASChangeHostNoti(GASChangeHostNoti noti)
    {
        if (roomInfo == null)
        {
            return;
        }
        if (noti.nNewHostID == roomInfo.nHostID)
        {
            return;
        }

        // The new host must be in the room; a missing entry throws.
        var oldHost = roomInfo.GetRoleRoomDetailByRoleId(roomInfo.nHostID);
        if (oldHost != null)
        {
            oldHost.generalInfo.bIsHost = false;
        }

        mRoomInfo.nHostID = noti.nNewHostID;
        var newHost = roomInfo.GetRoleRoomDetailByRoleId(roomInfo.nHostID);
        newHost.generalInfo.bIsHost = true;
        roomInfo.nHostID = noti.nNewHostID;

        if (oldHost != null)
        {
            WeakAction.Execute<long>(ReadyChangeNoti, oldHost.player.RoleID);
        }
        WeakAction.Execute<long>(ReadyChangeNoti, newHost.player.RoleID);
        WeakAction.Execute(RoomInfoChange);
    }

    /// <summary>
    /// Replaces password and name on the current room and fires the room base info listeners.
    /// </summary>
    void GASSetRoomBaseInfoNoti(GASSetRoomBaseInfoNoti noti)
    {
        if (roomInfo == null)
        {
            return;
        }
        roomInfo.password = noti.szPassword;
        roomInfo.nRoomName = noti.szRoomName;

        RoomBaseInfoNotiHandler();
    }

    /// <summary>
    /// arrRoleID and arrTeam are parallel by position, so arrTeam must be at least as long. Roles
    /// not in the room are skipped, and each updated member fires its own event.
    /// </summary>
    void GASTeamUpdatedNoti(GASTeamUpdatedNoti noti)
    {
        if (roomInfo == null)
        {
            return;
        }
        for (int index = 0; index < noti.arrRoleID.Count; index++)
        {
            var roleId = noti.arrRoleID[index];
            var rrd = roomInfo.GetRoleRoomDetailByRoleId(roleId);
            if (rrd != null)
            {
                rrd.generalInfo.team = noti.arrTeam[index];
                WeakAction.Execute<RoleRoomDetail>(UpdateRoomRoleInfoAction, rrd);
            }

        }
    }



    void COSFixupRoomNoti(COSFixupRoomNoti noti)
    {
        // A successful match joins with the full room detail; other results are ignored.
        if (noti.fixupResult == RALSAVO.FixupResult.FixupResult_Match)
        {
            JoinRoom(noti.stRoomDetailInfo);
        }
    }

    /// <summary>
    /// Partial update: a null lover or guild field leaves the current value in place.
    /// UpdateRoomRoleInfoAction fires once if either was applied.
    /// </summary>
    void COSRoleInfoUpdatedNoti(COSRoleInfoUpdatedNoti noti)
    {
        if (mRoomInfo == null)
        {
            return;
        }

        RoleRoomDetail rinfo = mRoomInfo.GetRoleRoomDetailByRoleId(noti.nRoleID);
        if (rinfo == null)
        {
            return;
        }

        bool isU = false;


        if (noti.stRoleLoverInfo != null)
        {
            //伴侣信息
            rinfo.loverInfo = noti.stRoleLoverInfo;
            isU = true;
        }


        if (noti.stRoleGuildInfo != null)
        {
            //公会信息
            rinfo.guildInfo = noti.stRoleGuildInfo;
            isU = true;
        }

        if (isU)
        {
            WeakAction.Execute<RoleRoomDetail>(UpdateRoomRoleInfoAction, rinfo);
        }
    }

    /// <summary>
    /// State control for entering WaitingRoom; the base class receives the target state and the
    /// state being left. As a nested class it reads WaitingRoomManager's private mRoomInfo
    /// directly.
    /// </summary>
    public class ChageStateControl : BaseStateChangeControl
    {
        public ChageStateControl(GameState lastState)
            : base(GameState.WaitingRoom, lastState)
        {
        }

        /// <summary>
        /// With a room, queues avatar parts for every player (observers excluded) and
        /// background-loads the room's waiting scene. The local role's own avatar is preloaded in
        /// every case, room or not.
        /// </summary>
        protected override void PreLoadAssets()
        {
            base.PreLoadAssets();
            if (SingletonMonoBehaviour<WaitingRoomManager>.instance.mRoomInfo != null)
            {
                foreach (var info in SingletonMonoBehaviour<WaitingRoomManager>.instance.mRoomInfo.nRoomPlayers)
                {
                    foreach (uint index in info.player.avatarList)
                    {
                        SingletonMonoBehaviour<AvatarLoader>.instance.AddPendingLoad(index);
                    }
                }
                //load scene
                SingletonMonoBehaviour<RalsavoSceneManager>.instance.BGLoadGameScene(SingletonMonoBehaviour<WaitingRoomManager>.instance.mRoomInfo.waitingRoomSceneId);
            }
            SingletonMonoBehaviour<RoleManager>.instance.PreloadMyAvatar();
        }

        public void PreClearAsset()
        {
            // Public wrapper so code outside the class can trigger the base ClearAsset.
            ClearAsset();
        }

        /// <summary>
        /// Wedding rooms need the two wedding panels. Other rooms need the head text panel plus the
        /// leisure panel for realmParty or the normal panel for any other type. Without a room only
        /// the base assets are collected.
        /// </summary>
        protected override void CollectNeedAssets()
        {
            base.CollectNeedAssets();
            if (SingletonMonoBehaviour<WaitingRoomManager>.instance.mRoomInfo is WeddingRoomInfo)
            {
                mNeedLoadUIAssets.Add(UIPath.WeddingRoomHeadTextPanel);
                mNeedLoadUIAssets.Add(UIPath.WeddingWaitingRoomPanel);
            }
            else if (SingletonMonoBehaviour<WaitingRoomManager>.instance.mRoomInfo != null)
            {
                mNeedLoadUIAssets.Add(UIPath.RoomHeadTextPanel);
                if (SingletonMonoBehaviour<WaitingRoomManager>.instance.mRoomInfo.roomType == RALSAVO.RoomType.realmParty)
                {
                    mNeedLoadUIAssets.Add(UIPath.LeisureWaitingRoomPanel);
                }
                else
                {
                    mNeedLoadUIAssets.Add(UIPath.WaitingRoomPanel);
                }
            }

        }

        /// <summary>
        /// Entities are hidden while the scene is swapped, panels are requested and the camera is
        /// fixed. They are shown again one frame later.
        /// </summary>
        protected override void ShowGameObjects()
        {
            SingletonBehaviour<EntityManager>.instance.HideEntity();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.AddGameScene();
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.ShowGameScene(true);
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.HideShowTimeScene();
            foreach (string assetPath in mNeedLoadUIAssets)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(assetPath);
            }

            SingletonBehaviour<CameraManager>.instance.SetCameraState(CameraManager.CameraState.Fixed);

            base.ShowGameObjects();

            // The coroutine runs on GameManager, and EShowEntity waits one frame before showing
            // entities.
            SingletonBehaviour<GameManager>.instance.StartCoroutine(EShowEntity());
        }

        System.Collections.IEnumerator EShowEntity()
        {
            yield return null;
            SingletonBehaviour<EntityManager>.instance.ShowEntity();
        }

        /// <summary>
        /// Removes the waiting scene, stage players and all panels before the base quit runs.
        /// </summary>
        public override void Quit()
        {
            SingletonMonoBehaviour<RalsavoSceneManager>.instance.RemoveGameScene();
            SingletonMonoBehaviour<StageManager>.instance.RemoveAllPlayers();
            SingletonBehaviour<UIManager>.instance.DestroyAllPanel(true);
            base.Quit();
        }

    }
}

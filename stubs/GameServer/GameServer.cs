// Stand-in for the game's server: TCP on 127.0.0.1, the game's own framing (CSHead through
// CodeEngine), its own protocol classes and MsgRegist's ids. Plain: it answers each request with
// its paired response (XReq -> XResp, the id MsgRegist gives XResp) carrying nErrorCode 0 and the
// request's sequence, with the response's fields filled from the request where the names match
// (nested messages too), the server time in nServerTime, and for the log-in pair the account's
// role: COSLoginResp.bHasRole says whether COSCreateRoleReq made one, and the role blocks are
// filled from that request, the guide stage the role last reached and its data flags (each
// PDBDataFlagReq adds its flag; its answer gives them all); the special activities' answer lists each one, open; the
// activities' answer lists every activity of the game's ActConfig.xml with its target, a frame for each big type and type (the first pay closed); the sign-in
// answer lists the days of the server's month, none signed and with no prize, and today; the role
// states' answer gives each role asked for as offline, the friends' info answer each role asked for as a friend, the role-info answer (a profile) each role asked for when it knows them all; the
// realms' answer (COSGetRealmInfoReq) two channels of each realm asked for, named from the realm
// and numbered as the client reads a channel's realm, each counting the rooms kept of that realm
// (a room's realm is its channel's), and entering a channel (COSEnterChannelReq) names it so and lists those
// rooms, a row each from the room's general info; the guild task answers deal the first
// three tasks of the game's guildTask.xml (none taken; the day's count: three), the theme songs'
// answer gives each theme task the first ring song of the music table; leaving a
// room (COSExitRoomReq) is followed by the push that tells the leaver so (COSExitRoomNoti, filled
// from the request), choosing the keepsake's effect by the effect's push (RLSChooseKeepsakeSENoti).
// A message the server makes up inside an answer (one no source gives) is
// filled from the request, then from the connection's earlier requests (the latest of each type,
// latest first), so a guild the client created is the one it is told it is in (a role that has not
// asked to create or join one is in none; one it created is at level 1 with its creator its chief,
// its medals emblems 1-3; a role has no lover); it has a guild's posts, and the others' applications
// to join it are listed until answered, those agreed to being its members. A test may add to a reply type's answers what the
// server's own data would hold (the mail in an inbox), or what it tells others of the request; the server keeps none. Push hands a caller's message (a test's) to the connected clients. Pushes carry
// sequence -1. A created room (COSCreateRoomReq) is answered with its creator as its host and one
// player, at the next room index, with six places and the ring play type when the request names
// none (the first the room's settings offer); its details asked by that index (GASGetRoomDetailReq)
// are that room. A join (COSJoinRoomReq) is answered with the kept room asked for (a quick join:
// the first of its type with a free place; none: a room of the joiner's own as a create makes, in
// the scene table's first waiting room), the joiner its new player, and the room's other
// connections are told (COSJoinRoomNoti); a leaver is dropped from its room, whose others are told
// (COSExitRoomNoti), and a room its last player left is kept no more. A track (COSTrackReq) is
// answered with the kept room the tracked role is in. A connection is in the room it created or
// joined until it leaves; the
// host's change of the room's settings (GASSetRoomParamReq), name and password
// (GASSetRoomBaseInfoReq) and a player's part (GASUpdateGameMeansReq) are pushed to the room's
// connections (GASSetRoomParamNoti, GASSetRoomBaseInfoNoti, GASUpdateGameMeansNoti), as is a
// player's action (GASDoActionReq: GASDoActionNoti; a sit on a seat takes its first place) and its
// ready and its cancel (GASReadyNoti, GASCancelReadyNoti; the state kept with the room's player). A
// room's start (GASStartReq) is followed by the loading push, to each of its players, of the song,
// scene and mode its host set in that room (for a song left at Random, the first song of the room's play type in the song
// table), the client's load at 100% (GASLoadPercentReq) by the push that starts play; a test may add to these pushes as to answers (the round goals).
// A chat message (CHSMultiCastChatReq, CHSCenterMultiCastChatReq) is followed by its push (CHSChatNoti)
// to its sender and readers: a private one's destination roles, the room's connections for the
// current channel, every connection for any other. Field
// names match whatever their case. Where the game's rules would decide, it decides plainly: the
// arena's opponents are ranked in the order the roles were made, a PK's challenger is red and the
// challenged blue, a sit takes the seat's first place and a Random song is its play type's first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using ProtoBuf;
using RALSAVO;

public class GameServer
{
    // What the server knows of a role beyond the request that created it.
    public class Role
    {
        public long nRoleID;
        public int nLevel = 1;
        // The guide stage the role last reached (PDBGuideStageReq), given back at the next log-in.
        public int nGuideStage;
        // The role's data flags, each PDBDataFlagReq's added, given back in its answer and at the next log-in.
        public int nDataFlag;
        public COSCreateRoleReq create;
    }

    Dictionary<ushort, Type> reqTypes = new Dictionary<ushort, Type>();
    Dictionary<Type, ushort> respIds = new Dictionary<Type, ushort>();
    Dictionary<string, Role> roles = new Dictionary<string, Role>();
    Dictionary<Type, Action<object, object>> additions = new Dictionary<Type, Action<object, object>>();
    List<Stream> clients = new List<Stream>();
    TcpListener listener;
    // The rooms made, by room index, as their creation answered them, with the players who have
    // joined and not left since.
    Dictionary<int, RoomDetailInfo> rooms = new Dictionary<int, RoomDetailInfo>();
    // The room each connection is in (the one it created or joined), and each room's settings as
    // its host set them (GASSetRoomParamReq), by room index.
    Dictionary<Stream, int> roomOf = new Dictionary<Stream, int>();
    Dictionary<int, Dictionary<ParamType, int>> roomParams = new Dictionary<int, Dictionary<ParamType, int>>();
    // The role each connection asks as (its requests' head), to whom a private chat goes.
    Dictionary<Stream, long> roleAt = new Dictionary<Stream, long>();
    // The guild's applications to join (each applicant's time of asking) until they are answered,
    // and the applicants agreed to: its members besides its founder, each with its post.
    Dictionary<long, uint> applications = new Dictionary<long, uint>();
    Dictionary<long, uint> admitted = new Dictionary<long, uint>();
    // The posts a guild has: post i + 1 is s_posts[i] with room for s_postRoom[i] members; the
    // first is its chief's, with both powers.
    static readonly string[] s_posts = { "Chief", "Vice chief", "Elite", "Member" };
    static readonly uint[] s_postRoom = { 1, 2, 5, 50 };
    long nextRoleId = 10001;
    int lastRoomIndex;

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
    public int RequestCount { get { return reqTypes.Count; } }

    public GameServer()
    {
        MessageMap.Clear();
        MsgRegist.init();
        foreach (Type type in typeof(MessageMap).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(IReq).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                continue;
            int id = MessageMap.GetMsgIDByReq((IExtensible)Activator.CreateInstance(type));
            if (id >= 0)
                reqTypes[(ushort)id] = type;
        }
        // The replies MsgRegist registered: an empty body decodes to a new message of the id's class.
        for (int id = 0; id <= ushort.MaxValue; id++)
        {
            IExtensible message = MessageMap.DecodeBuf((ushort)id, new byte[0]);
            if (message != null && !respIds.ContainsKey(message.GetType()))
                respIds[message.GetType()] = (ushort)id;
        }
    }

    public void Start(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
    }

    // From now on each answer of type TResp gets what add puts in it, after the rest is filled.
    public void AddToAnswers<TResp>(Action<TResp> add)
    {
        lock (additions)
            additions[typeof(TResp)] = (req, resp) => add((TResp)resp);
    }

    // The same, from the request too (what the server tells the others of it).
    public void AddToAnswers<TReq, TResp>(Action<TReq, TResp> add)
    {
        lock (additions)
            additions[typeof(TResp)] = (req, resp) => add((TReq)req, (TResp)resp);
    }

    public List<Role> Roles()
    {
        lock (roles)
            return new List<Role>(roles.Values);
    }

    void Accept()
    {
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception) { return; }
            Console.WriteLine("client connected from " + client.Client.RemoteEndPoint);
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static bool ReadExact(Stream s, byte[] buf, int offset, int count)
    {
        while (count > 0)
        {
            int n = s.Read(buf, offset, count);
            if (n <= 0)
                return false;
            offset += n;
            count -= n;
        }
        return true;
    }

    // One client packet: 0x00, then nPackageLen (counting from itself to the end of the body),
    // the rest of CSHead and the protobuf body.
    void Serve(TcpClient client)
    {
        try
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                List<object> earlier = new List<object>();
                lock (clients)
                    clients.Add(stream);
                byte[] start = new byte[5];
                while (ReadExact(stream, start, 0, 5))
                {
                    int offset = 1, len = 0;
                    CodeEngine.Decode(start, ref offset, ref len);
                    byte[] pack = new byte[len];
                    Array.Copy(start, 1, pack, 0, 4);
                    if (len < 4 || !ReadExact(stream, pack, 4, len - 4))
                        break;
                    CSHead head = new CSHead();
                    offset = 0;
                    head.Decode(pack, ref offset);
                    Handle(stream, head, new MemoryStream(pack, offset, pack.Length - offset), earlier);
                }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("client error: " + e.Message);
        }
        Console.WriteLine("client disconnected");
    }

    // A push to each connected client: the message's registered id, sequence -1.
    public void Push(IExtensible message)
    {
        lock (clients)
            foreach (Stream stream in clients)
                if (stream.CanWrite)
                    Send(stream, respIds[message.GetType()], -1, 0, message);
    }

    void Handle(Stream stream, CSHead head, Stream body, List<object> earlier)
    {
        Type reqType;
        if (!reqTypes.TryGetValue(head.nMsgID, out reqType))
        {
            Console.WriteLine("<- unknown id 0x" + head.nMsgID.ToString("X4") + " seq " + head.nSequence);
            return;
        }
        object req = Serializer.NonGeneric.Deserialize(reqType, body);
        lock (roleAt)
            roleAt[stream] = head.roleID;
        earlier.RemoveAll(r => r.GetType() == reqType);
        earlier.Insert(0, req);
        Type respType = PairOf(reqType);
        ushort respId;
        if (respType == null || !respIds.TryGetValue(respType, out respId))
        {
            Console.WriteLine("<- " + reqType.Name + " seq " + head.nSequence + " (no paired response)");
            return;
        }

        PDBGuideStageReq guide = req as PDBGuideStageReq;
        Role guided = guide != null ? Roles().Find(r => r.nRoleID == guide.nRoleID) : null;
        if (guided != null)
            guided.nGuideStage = (int)guide.guideStage;
        PDBDataFlagReq flag = req as PDBDataFlagReq;
        Role flagged = flag != null ? Roles().Find(r => r.nRoleID == flag.nRoleID) : null;
        if (flagged != null)
            flagged.nDataFlag |= (int)flag.dataFlag;

        List<object> sources = new List<object> { req };
        if (flagged != null)
            sources.Add(flagged);
        Role role = RoleOf(req);
        if (role != null)
        {
            sources.Add(role);
            sources.Add(role.create);
        }
        object resp = Activator.CreateInstance(respType);
        List<object> madeUp = new List<object>(sources);
        madeUp.AddRange(earlier.GetRange(1, earlier.Count - 1));
        Fill(resp, sources, madeUp, 0);
        COSLoginResp login = resp as COSLoginResp;
        if (login != null)
            login.bHasRole = role != null;
        // A role is in no guild until it has asked to create or join one on this connection.
        RLSGetRoleGuildInfoResp guild = resp as RLSGetRoleGuildInfoResp;
        if (guild != null && !earlier.Exists(r => r is RLSCreateGuildReq || r is RLSJoinGuildReq))
        {
            guild.guildInfo = null;
            guild.memberInfo = null;
        }
        // A guild's medals are its three first emblems, and the one set is the guild's new medal.
        RLSGetGuildMedalListResp medals = resp as RLSGetGuildMedalListResp;
        for (int id = 1; medals != null && id <= 3; id++)
            medals.arrGuildMedal.Add(new GuildMedal { nGuildID = ((RLSGetGuildMedalListReq)req).nGuildID, nMedalID = id });
        if (resp is RLSSetGuildMedalResp)
            ((RLSSetGuildMedalResp)resp).nNewMedalID = ((RLSSetGuildMedalReq)req).nMedalID;
        // A role has no lover (the server makes none up; a test adds one to the answers).
        RLSGetLoverInfoResp lover = resp as RLSGetLoverInfoResp;
        if (lover != null)
            lover.loverInfo = null;
        // The special activities: each one the client knows, each open.
        ACSGetSpecialActInfoResp special = resp as ACSGetSpecialActInfoResp;
        if (special != null)
            foreach (int type in new SortedSet<int>((int[])Enum.GetValues(typeof(SpecialActType))))
                if (type != 0)
                    special.arrSpecialActInfo.Add(new SpecialActInfo { actType = (SpecialActType)type, ifOpen = 1 });
        // The activities, each of the client's activity table (ActConfig.xml) with its target, in a
        // frame for its big type and type, each frame open: the first pay (5, 1) closed, the others open.
        ACSGetActivityInfoResp acts = resp as ACSGetActivityInfoResp;
        if (acts != null)
            foreach (XmlElement act in Table("ActConfig.xml", "RECORD"))
            {
                int bigType = int.Parse(act.GetAttribute("BigType")), type = int.Parse(act.GetAttribute("Type"));
                if (!acts.arrFrameInfo.Exists(f => f.BigType == bigType && f.Type == type))
                    acts.arrFrameInfo.Add(new ActivityFrameInfo { BigType = bigType, Type = type, Open = 1, EndTime = int.MaxValue, PrizeTime = int.MaxValue });
                acts.arrActivityInfo.Add(new ActivityInfo { ID = int.Parse(act.GetAttribute("ID")), BigType = bigType, Type = type, StdValue_1 = int.Parse(act.GetAttribute("StdValue_1")), State = bigType == 5 && type == 1 ? ActivityState.AS_State_Close : ActivityState.created });
            }
        // The sign-in calendar: this month's days, none signed, no prizes.
        ACSGetSignInfoResp sign = resp as ACSGetSignInfoResp;
        if (sign != null)
        {
            DateTime now = DateTime.Now;
            sign.today = now.Day;
            for (int day = 1; day <= DateTime.DaysInMonth(now.Year, now.Month); day++)
                sign.arrSignData.Add(new SignData());
        }
        // The online states asked for: a state per role, each offline (the server keeps no one online).
        COSGetRoleStateResp states = resp as COSGetRoleStateResp;
        if (states != null)
            states.arrRoleID.ForEach(id => states.arrState.Add(OnlineState.OS_OUTLINE));
        // The channels of each realm asked for: two a realm, named from it and numbered as the
        // client reads a channel's realm (the song realm's first is 101), each counting the rooms
        // kept of its realm, of room for 100. Entering a channel (of a realm) names it so and lists
        // the rooms kept of its realm, a row each from the room's general info.
        COSGetRealmInfoResp realms = resp as COSGetRealmInfoResp;
        if (realms != null)
            foreach (RealmType realm in ((COSGetRealmInfoReq)req).arrRealmType)
            {
                RealmInfo info = new RealmInfo();
                for (int n = 1; n <= 2; n++)
                    info.arrChannelStatus.Add(new ChannelStatus { realmType = realm, nChannelID = (int)realm * 100 + n, szChannelName = realm + " " + n, nCurRoomCount = (uint)RoomsOf(realm).Count, nMaxRoomCount = 100, nMaxPlayerCount = 100 });
                realms.arrRealmInfo.Add(info);
            }
        COSEnterChannelResp entered = resp as COSEnterChannelResp;
        COSEnterChannelReq entering = req as COSEnterChannelReq;
        if (entered != null && entering.realm != RealmType.none)
            entered.stChannelDetailInfo.stChannelStatus = new ChannelStatus { realmType = entering.realm, nChannelID = entering.nChannelID, szChannelName = entering.realm + " " + entering.nChannelID % 100 };
        if (entered != null)
            foreach (RoomGeneralInfo general in RoomsOf(entering.realm))
            {
                RoomListInfo row = new RoomListInfo();
                WaitingRoomManager.SetRoomListInfoByGeneralInfo(row, general);
                entered.stChannelDetailInfo.arrRoomList.Add(row);
            }
        // The roles asked for: each one as the server knows it (one it does not know by its id alone),
        // with a power each (none kept: 0), and their public info when it knows each one; the
        // arena's opponents: the other roles it knows, ranked in the order they were made, each one
        // challengeable.
        PDBGetRoleListInfoResp listed = resp as PDBGetRoleListInfoResp;
        if (listed != null)
            foreach (long id in ((PDBGetRoleListInfoReq)req).arrRoleID)
                listed.arrRoleGeneralInfo.Add(new RoleGeneralInfo { stRolePublicInfo = PublicInfo(id) });
        // A profile's roles asked for, when the server knows them all: each one as it knows it, its
        // private and avatar info blank.
        PDBGetRoleInfoResp profiles = resp as PDBGetRoleInfoResp;
        if (profiles != null && ((PDBGetRoleInfoReq)req).arrRoleID.TrueForAll(id => Roles().Exists(r => r.nRoleID == id)))
            foreach (long id in ((PDBGetRoleInfoReq)req).arrRoleID)
            {
                profiles.arrRolePublicInfo.Add(PublicInfo(id));
                profiles.arrRolePrivateInfo.Add(new RolePrivateInfo());
                profiles.arrAvatarInfo.Add(new AvatarInfo());
            }
        PDBGetRolePowerResp powers = resp as PDBGetRolePowerResp;
        if (powers != null)
            ((PDBGetRolePowerReq)req).arrRoleList.ForEach(id => powers.arrRolePower.Add(0));
        SGSGetOpponentsResp opponents = resp as SGSGetOpponentsResp;
        if (opponents != null)
            foreach (Role other in Roles().FindAll(r => r.nRoleID != ((SGSGetOpponentsReq)req).roleID).OrderBy(r => r.nRoleID))
                opponents.pkPlayerInfo_list.Add(new PKPlayerInfo { roleID = other.nRoleID, rank = opponents.pkPlayerInfo_list.Count + 1, canpk = true, genInfo = new RoleGeneralInfo { stRolePublicInfo = PublicInfo(other.nRoleID) } });
        // The guild's daily tasks (the game always has three): the first three of its guild task
        // table, none taken, and as many a day; each theme task's theme song is the first ring song
        // (the play type of a room made without one).
        List<GuildMemberTask> tasks = resp is RLSGetGuildTaskResp ? ((RLSGetGuildTaskResp)resp).arrTaskInfo
            : resp is RLSRefreshGuildTaskResp ? ((RLSRefreshGuildTaskResp)resp).arrTaskInfo : null;
        if (tasks != null)
            tasks.AddRange(GuildTasks());
        if (resp is RLSGetTodayGuildTaskCountResp)
            ((RLSGetTodayGuildTaskCountResp)resp).nTotalCount = GuildTasks().Count;
        RLSGetGuildThemeMusicResp themes = resp as RLSGetGuildThemeMusicResp;
        if (themes != null)
            foreach (GuildMemberTask task in GuildTasks())
                if (task.nTaskType == (int)GuildTaskType.GuildTask_MusicTheme)
                    themes.stThemeMusic.Add(new GuildThemeMusic { nIndex = task.nTaskSubType, nMusicID = FirstSong((int)GamePlay.OSUpiapia) });
        // A guild the role created: the role is its chief, and its members and posts are as the
        // others' applications and their answers made them; the applications are listed until
        // answered.
        bool founded = earlier.Find(r => r is RLSCreateGuildReq || r is RLSJoinGuildReq) is RLSCreateGuildReq;
        lock (applications)
            GuildOf(founded ? earlier.Select(RoleOf).FirstOrDefault(r => r != null) : null, earlier.Find(r => r is RLSCreateGuildReq || r is RLSSetDeclarationReq), req, resp);
        // The friends' info asked for: each one asked about as a friend, named and levelled as the
        // server holds the role (a role it did not make has no name, level 1).
        RLSGetFriendInfoReq asked = req as RLSGetFriendInfoReq;
        if (asked != null)
            foreach (long id in asked.friendID)
            {
                FriendInfo info = new FriendInfo { roleID = asked.roleID, friendID = id, friendType = (int)FriendType.FriendType_Normal, level = 1 };
                Role friend = Roles().Find(r => r.nRoleID == id);
                if (friend != null)
                {
                    info.friendName = friend.create.szRoleName;
                    info.gender = friend.create.gender;
                    info.level = friend.nLevel;
                }
                ((RLSGetFriendInfoResp)resp).friendInfo.Add(info);
            }
        // A join: the kept room asked for (a quick join: the first kept room of its type with a free
        // place), the joiner its new player.
        COSJoinRoomReq joining = req as COSJoinRoomReq;
        COSJoinRoomResp joined = resp as COSJoinRoomResp;
        COSJoinRoomNoti seated = null;
        lock (rooms)
        {
            RoomDetailInfo sought = joining == null ? null : joining.joinMeans != JoinMeans.QuickJoin ? rooms.GetValueOrDefault(joining.nRoomIndex)
                : rooms.Values.OrderBy(r => r.stRoomGeneralInfo.nRoomIndex).FirstOrDefault(r => r.stRoomGeneralInfo.roomType == joining.roomType && r.stRoomGeneralInfo.nCurPlayerCount < r.stRoomGeneralInfo.nValidPlaceCount);
            if (sought != null)
                seated = Seat(joined.stRoomDetailInfo = sought, joining.nRoleID, false);
        }
        // A created room (and a quick join's when none has a free place): its creator is its host
        // and its one player, at the server's next room.
        COSCreateRoomResp created = resp as COSCreateRoomResp;
        RoomDetailInfo hosted = created != null ? created.stRoomDetailInfo : joining != null && seated == null && joining.joinMeans == JoinMeans.QuickJoin ? joined.stRoomDetailInfo : null;
        if (hosted != null)
            Host(hosted, created != null ? ((COSCreateRoomReq)req).nRoleID : joining.nRoleID);
        // A room made without a play type has the server's default, the first its settings offer;
        // one without a background (a quick join's) the first waiting-room scene of the scene table.
        if (hosted != null && !(created != null ? ((COSCreateRoomReq)req).gamePlaySpecified : joining.gamePlaySpecified))
            hosted.stRoomGeneralInfo.gamePlay = GamePlay.OSUpiapia;
        if (hosted != null && hosted.stRoomGeneralInfo.nBackgroundID == 0)
            hosted.stRoomGeneralInfo.nBackgroundID = int.Parse(Table("scene.xml", "RECORD").Find(r => r.GetAttribute("Type") == "2").GetAttribute("SceneID"));
        int left = 0;
        lock (roomOf)
        {
            if (created != null || joined != null)
                roomOf[stream] = (created != null ? created.stRoomDetailInfo : joined.stRoomDetailInfo).stRoomGeneralInfo.nRoomIndex;
            if (req is COSExitRoomReq && roomOf.TryGetValue(stream, out left))
                roomOf.Remove(stream);
        }
        if (left != 0)
            Unseat(left, ((COSExitRoomReq)req).nRoleID);
        // Tracking a role: the room it is in.
        COSTrackResp tracked = resp as COSTrackResp;
        if (tracked != null)
            lock (rooms)
                foreach (RoomDetailInfo kept in rooms.Values)
                    if (kept.arrPlayerRoomDetailInfo.Exists(p => p.stRoleRoomGeneralInfo.nRoleID == ((COSTrackReq)req).nTargetID))
                        tracked.stRoomGeneralInfo = kept.stRoomGeneralInfo;
        GASGetRoomDetailResp detail = resp as GASGetRoomDetailResp;
        lock (rooms)
            if (detail != null && rooms.ContainsKey(((GASGetRoomDetailReq)req).nRoomIndex))
                detail.stRoomDetailInfo = rooms[((GASGetRoomDetailReq)req).nRoomIndex];
        Action<object, object> add;
        lock (additions)
            additions.TryGetValue(respType, out add);
        if (add != null)
            add(req, resp);
        Console.WriteLine("<- " + reqType.Name + " seq " + head.nSequence + "  -> " + respType.Name);
        Send(stream, respId, head.nSequence, role != null ? role.nRoleID : head.roleID, (IExtensible)resp);
        // Leaving a room: the leaver and the room's others are then told it has left; choosing the
        // keepsake's effect: the chooser is told the couple's effect.
        IExtensible told = req is COSExitRoomReq ? new COSExitRoomNoti() : req is RLSChooseKeepsakeSEReq ? new RLSChooseKeepsakeSENoti() : null;
        if (told != null)
        {
            Fill(told, sources, madeUp, 0);
            PushToRoom(left, stream, true, head.roleID, told);
        }
        int room;
        lock (roomOf)
            roomOf.TryGetValue(stream, out room);
        // A join: the room's others are told who joined.
        if (seated != null)
        {
            seated.joinMeans = joining.joinMeans;
            PushToRoom(room, stream, false, head.roleID, seated);
        }
        Dictionary<ParamType, int> set;
        lock (roomParams)
        {
            if (!roomParams.TryGetValue(room, out set))
                roomParams[room] = set = new Dictionary<ParamType, int>();
            GASSetRoomParamReq param = req as GASSetRoomParamReq;
            for (int i = 0; param != null && i < param.arrParamType.Count; i++)
                set[param.arrParamType[i]] = param.arrParams[i];
            set = new Dictionary<ParamType, int>(set);
        }
        // The room's players are told what its host changed: its settings, its name and password,
        // a player's part (player or observer); and what a player does (a move, a sit).
        if (req is GASSetRoomParamReq || req is GASSetRoomBaseInfoReq || req is GASUpdateGameMeansReq || req is GASDoActionReq)
        {
            IExtensible changed = (IExtensible)Activator.CreateInstance(reqType.Assembly.GetType(reqType.FullName.Replace("Req", "Noti")));
            Fill(changed, sources, madeUp, 0);
            changed.GetType().GetProperty("nRoomIndex").SetValue(changed, room);
            // A sit on the seat asked for takes its first place.
            if (changed is GASDoActionNoti sit && sit.actionID == ActionID.OnDoSit)
                sit.arr32Params.Add(0);
            PushToRoom(room, stream, true, head.roleID, changed);
        }
        // A ready and its cancel: the room's players, the sender too, are told the role's new
        // state, which its player in the kept room keeps for those who join later.
        GASReadyReq ready = req as GASReadyReq;
        GASCancelReadyReq unready = req as GASCancelReadyReq;
        if (ready != null || unready != null)
        {
            long id = ready != null ? ready.nRoleID : unready.nRoleID;
            PlayerRoomState state = ready != null ? PlayerRoomState.READY : PlayerRoomState.PRS_NOTREADY;
            lock (rooms)
                if (rooms.TryGetValue(room, out RoomDetailInfo readied))
                    readied.arrPlayerRoomDetailInfo.FindAll(p => p.stRoleRoomGeneralInfo.nRoleID == id).ForEach(p => p.stRoleRoomGeneralInfo.playerRoomState = state);
            PushToRoom(room, stream, true, head.roleID, ready != null ? new GASReadyNoti { nRoleID = id, playerRoomState = state } : new GASCancelReadyNoti { nRoleID = id, playerRoomState = state });
        }
        // The game flow of a room: its start is followed by the loading, to each of the room's
        // players, of the song, scene and mode its host set; a room left at Random gets the first
        // song of its play type in the song table; each client's load at 100% by its start of play.
        if (req is GASStartReq)
        {
            GASStartLoadingNoti loading = new GASStartLoadingNoti { stMatchStartInfo = new MatchStartInfo() };
            int value;
            if (set.TryGetValue(ParamType.musicId, out value)) loading.nMusicID = value;
            if (set.TryGetValue(ParamType.nSceneID, out value)) loading.nSceneID = value;
            if (set.TryGetValue(ParamType.mode, out value)) loading.gameMode = (GameMode)value;
            RoomDetailInfo made;
            lock (rooms)
                rooms.TryGetValue(room, out made);
            if (!set.TryGetValue(ParamType.playType, out value) && made != null)
                value = (int)made.stRoomGeneralInfo.gamePlay;
            if (loading.nMusicID <= 0)
                loading.nMusicID = FirstSong(value);
            PushMade(stream, head.roleID, req, loading, room);
        }
        GASLoadPercentReq load = req as GASLoadPercentReq;
        if (load != null && load.nPercent == 100)
            PushMade(stream, head.roleID, req, new GASStartPlayNoti());
        // The games the server matches at once, outside a room: the arena's challenge is a PK of
        // the challenger (red) against the challenged (blue); a match application is a game of the
        // mode and song asked for, the applicant alone. Its play starts as a room's does.
        Role me = earlier.Select(RoleOf).FirstOrDefault(r => r != null);
        if (req is SGSPKReq && me != null)
            PushMade(stream, head.roleID, req, Matched((GameMode)GamePlayMode.PK, 0, me.nRoleID, ((SGSPKReq)req).oppoID));
        COSFixupApplyReq apply = req as COSFixupApplyReq;
        if (apply != null && apply.stFixupApply != null)
            PushMade(stream, head.roleID, req, Matched((GameMode)apply.stFixupApply.nGameModeFixup, apply.stFixupApply.nMusicID, apply.nRoleID));
        // A chat message (on a channel, or private) is told to its sender and its readers: the
        // destination roles of a private one, the room's connections for one of the room (the
        // current channel), every connection for any other.
        CHSMultiCastChatReq cast = req as CHSMultiCastChatReq;
        CHSCenterMultiCastChatReq center = req as CHSCenterMultiCastChatReq;
        if (cast != null || center != null)
        {
            List<long> to = cast != null ? cast.destRoleIDList : center.destRoleIDList;
            CHSChatNoti chat = new CHSChatNoti();
            Fill(chat, sources, madeUp, 0);
            chat.chatType = cast != null ? cast.multiType : center.multiType;
            chat.timestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            chat.srcRoleInfo = ChatRole(cast != null ? cast.roleID : center.roleID);
            bool toRoles = chat.chatType == RALSAVO.ChatType.ChatType_RoleChat;
            chat.dstRoleInfo = toRoles && to.Count > 0 ? ChatRole(to[0]) : null;
            if (chat.chatType == RALSAVO.ChatType.CTPlayerScreen)
                PushToRoom(room, stream, true, head.roleID, chat);
            else
                lock (clients)
                    lock (roleAt)
                        foreach (Stream reader in clients.FindAll(c => c.CanWrite && (c == stream || !toRoles || to.Contains(roleAt.GetValueOrDefault(c)))))
                            Send(reader, respIds[chat.GetType()], -1, head.roleID, chat);
        }
    }

    // A role in a chat message: its id and its name as the server knows it.
    ChatRoleInfo ChatRole(long roleId)
    {
        return new ChatRoleInfo { roleID = roleId, rolename = PublicInfo(roleId).szRoleName };
    }

    // An application (JT_IDSPEC) is kept until answered; an answer's agreement makes the applicant a
    // member in the last post, until it is set to another. A new join setting is the one asked for.
    // The founder's guild: its info (at its first level) and own membership (chief), its declaration (the founding one
    // until another is set since), its members, a post's members, its posts (each post's members
    // counted); the applications.
    void GuildOf(Role founder, object declared, object req, object resp)
    {
        RLSJoinGuildReq join = req as RLSJoinGuildReq;
        if (join != null && join.joinType == JoinType.JT_IDSPEC)
            applications[join.roleID] = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        RLSHandleJoinReq answer = req as RLSHandleJoinReq;
        if (answer != null)
            foreach (long id in answer.dealList.Append(answer.roleID))
                if (applications.Remove(id) && answer.answerType == Answer.enmAnswer_Agree)
                    admitted[id] = (uint)s_posts.Length;
        RLSSetPostMemberReq appointed = req as RLSSetPostMemberReq;
        if (appointed != null)
            foreach (long id in appointed.roleList.Where(admitted.ContainsKey))
                admitted[id] = appointed.postIndex;
        RLSGetApplyListResp applied = resp as RLSGetApplyListResp;
        if (applied != null)
            foreach (KeyValuePair<long, uint> application in applications)
            {
                applied.roleGenInfo.Add(new RoleGeneralInfo { stRolePublicInfo = PublicInfo(application.Key) });
                applied.applyTime.Add(application.Value);
            }
        if (resp is RLSSetGuildJoinTypeResp)
            ((RLSSetGuildJoinTypeResp)resp).nNewJoinType = ((RLSSetGuildJoinTypeReq)req).nJoinType;
        if (founder == null)
            return;
        List<GuildMemberInfo> members = admitted.Prepend(new KeyValuePair<long, uint>(founder.nRoleID, (uint)GuildPostType.ChiefDirector)).Select(m =>
            new GuildMemberInfo { roleID = m.Key, postIndex = m.Value, genInfo = new RoleGeneralInfo { stRolePublicInfo = PublicInfo(m.Key) } }).ToList();
        RLSGetRoleGuildInfoResp mine = resp as RLSGetRoleGuildInfoResp;
        if (mine != null && mine.guildInfo != null && (((RLSGetRoleGuildInfoReq)req).roleid == 0 || ((RLSGetRoleGuildInfoReq)req).roleid == founder.nRoleID))
        {
            mine.guildInfo.creatorID = founder.nRoleID;
            mine.guildInfo.guildLevel = 1;
            mine.guildInfo.memberNum = members.Count;
            mine.guildInfo.declaration = declared is RLSSetDeclarationReq ? ((RLSSetDeclarationReq)declared).declaration : ((RLSCreateGuildReq)declared).decalaration;
            mine.memberInfo = members[0];
        }
        if (resp is RLSGetGuildMemberInfoListResp)
            ((RLSGetGuildMemberInfoListResp)resp).memberInfoList.AddRange(members);
        if (resp is RLSGetPostMemberListResp)
            ((RLSGetPostMemberListResp)resp).memberInfoList.AddRange(members.FindAll(m => m.postIndex == ((RLSGetPostMemberListReq)req).postIndex));
        RLSGetPostListResp posts = resp as RLSGetPostListResp;
        for (int i = 0; posts != null && i < s_posts.Length; i++)
            posts.postInfoList.Add(new PostInfo
            {
                postIndex = i + 1, postLevel = (uint)i + 1, postName = s_posts[i], postContain = s_postRoom[i],
                postNum = (uint)members.Count(m => m.postIndex == i + 1),
                postPower = i == 0 ? (uint)(GuildPowerType.GP_EDITNOTICE | GuildPowerType.GuildPowerType_ChangeGuildMemberDuty) : 0,
            });
    }

    // A matched game (COSFixupResultNoti) of the mode, on the stage hall (scene 1), with the song
    // (none asked: the first ring song of the song table, the play type of a room made without
    // one); the players as the server knows them, the first on the red team, the others on the blue.
    COSFixupResultNoti Matched(GameMode mode, int song, params long[] players)
    {
        COSFixupResultNoti match = new COSFixupResultNoti
        {
            fixupResult = FixupResult.FixupResult_Match, nSceneID = 1, nMusicID = song > 0 ? song : FirstSong((int)GamePlay.OSUpiapia),
            stMatchStartInfo = new MatchStartInfo(), stRoomDetailInfo = new RoomDetailInfo { stRoomGeneralInfo = new RoomGeneralInfo { gameMode = mode } },
        };
        foreach (long id in players)
        {
            Team team = id == players[0] ? Team.Red : Team.Blue;
            match.stRoomDetailInfo.arrPlayerPublicInfo.Add(PublicInfo(id));
            match.stRoomDetailInfo.arrPlayerRoomDetailInfo.Add(new RoleRoomDetailInfo { stRoleRoomGeneralInfo = new RoleRoomGeneralInfo { nRoleID = id, team = team } });
            match.stMatchStartInfo.arrRoleMatchStatus.Add(new RoleMatchStatus { nRoleID = id, team = team });
        }
        return match;
    }

    // A push the server makes of a request, with what a test adds to pushes of its type, to the
    // requester and the room's others (room 0: the requester alone).
    void PushMade(Stream stream, long roleId, object req, IExtensible push, int room = 0)
    {
        Action<object, object> add;
        lock (additions)
            additions.TryGetValue(push.GetType(), out add);
        if (add != null)
            add(req, push);
        PushToRoom(room, stream, true, roleId, push);
    }

    // The first song of the play type in the song table (the game's default language's), else 0.
    static int FirstSong(int playType)
    {
        XmlElement music = Table("Musics/music.xml", "music").Find(m => int.Parse(m.GetAttribute("id")) / 10000 == playType);
        return music != null ? int.Parse(music.GetAttribute("id")) : 0;
    }

    // A new room kept at the next index, with six places (the room panel's player rows), its
    // creator its host and first player.
    void Host(RoomDetailInfo room, long roleId)
    {
        RoomGeneralInfo general = room.stRoomGeneralInfo;
        general.nRoomIndex = general.nRoomID = Interlocked.Increment(ref lastRoomIndex);
        general.nHostID = general.nOwnerID = roleId;
        general.nValidPlaceCount = 6;
        lock (rooms)
        {
            Seat(room, roleId, true);
            rooms[general.nRoomIndex] = room;
        }
    }

    // The role made a player of the room (its host, or not): what the room's others are told of it.
    COSJoinRoomNoti Seat(RoomDetailInfo room, long roleId, bool host)
    {
        RoomGeneralInfo general = room.stRoomGeneralInfo;
        COSJoinRoomNoti seated = new COSJoinRoomNoti
        {
            nRoleID = roleId, stRolePublicInfo = PublicInfo(roleId), stAvatarInfo = new AvatarInfo(), stRoleLoverInfo = new RoleLoverInfo(), stRoleGuildInfo = new RoleGuildInfo(),
            stRoleRoomDetailInfo = new RoleRoomDetailInfo { stRoleRoomGeneralInfo = new RoleRoomGeneralInfo { nRoleID = roleId, nRoomIndex = general.nRoomIndex, roomType = general.roomType, bIsHost = host } },
        };
        room.arrPlayerPublicInfo.Add(seated.stRolePublicInfo);
        room.arrPlayerRoomDetailInfo.Add(seated.stRoleRoomDetailInfo);
        room.arrRoleLoverInfo.Add(seated.stRoleLoverInfo);
        room.arrRoleGuildInfo.Add(seated.stRoleGuildInfo);
        general.nCurPlayerCount = (uint)room.arrPlayerPublicInfo.Count;
        return seated;
    }

    // The leaver's place in the kept room; a room its last player left is kept no more.
    void Unseat(int index, long roleId)
    {
        lock (rooms)
        {
            RoomDetailInfo room = rooms.GetValueOrDefault(index);
            int i = room != null ? room.arrPlayerRoomDetailInfo.FindIndex(p => p.stRoleRoomGeneralInfo.nRoleID == roleId) : -1;
            if (i < 0)
                return;
            room.arrPlayerPublicInfo.RemoveAt(i);
            room.arrPlayerRoomDetailInfo.RemoveAt(i);
            room.arrRoleLoverInfo.RemoveAt(i);
            room.arrRoleGuildInfo.RemoveAt(i);
            room.stRoomGeneralInfo.nCurPlayerCount = (uint)room.arrPlayerPublicInfo.Count;
            if (room.arrPlayerPublicInfo.Count == 0)
                rooms.Remove(index);
        }
    }

    // A push to the connections in the room (index 0: none), and to the one given or not.
    void PushToRoom(int room, Stream stream, bool toStream, long roleId, IExtensible push)
    {
        lock (clients)
            lock (roomOf)
                foreach (Stream player in clients.FindAll(c => c.CanWrite && (c == stream ? toStream : room != 0 && roomOf.ContainsKey(c) && roomOf[c] == room)))
                    Send(player, respIds[push.GetType()], -1, roleId, push);
    }

    // A role's public info as the server knows it (its id alone for a role it does not know).
    RolePublicInfo PublicInfo(long roleId)
    {
        Role role = Roles().Find(r => r.nRoleID == roleId);
        RolePublicInfo info = new RolePublicInfo { nRoleID = roleId };
        List<object> sources = role != null ? new List<object> { role, role.create } : new List<object>();
        Fill(info, sources, sources, 0);
        return info;
    }

    // The general info of the rooms kept whose channel is of the realm.
    List<RoomGeneralInfo> RoomsOf(RealmType realm)
    {
        lock (rooms)
            return rooms.Values.Select(r => r.stRoomGeneralInfo).Where(g => WaitingRoomManager.GetChannelRealmType(g.nChannelID) == realm).ToList();
    }

    // The rows named row of the game's table file (Assets/ResXML/CHT/<file>).
    static List<XmlElement> Table(string file, string row)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(UnityEngine.Application.dataPath + "/ResXML/CHT/" + file);
        return doc.GetElementsByTagName(row).Cast<XmlElement>().ToList();
    }

    // The first three tasks of guildTask.xml, not taken.
    static List<GuildMemberTask> GuildTasks()
    {
        return Table("guildTask.xml", "RECORD").GetRange(0, 3).ConvertAll(r => new GuildMemberTask
        {
            nTaskID = int.Parse(r.GetAttribute("ID")), nTaskType = int.Parse(r.GetAttribute("Type")),
            nTaskSubType = int.Parse(r.GetAttribute("SubType")), nStdValue = int.Parse(r.GetAttribute("StdValue")),
        });
    }

    // XReq's response is XResp.
    static Type PairOf(Type reqType)
    {
        string name = reqType.FullName;
        return name.EndsWith("Req") ? reqType.Assembly.GetType(name.Substring(0, name.Length - "Req".Length) + "Resp") : null;
    }

    // The account's role; COSCreateRoleReq makes it.
    Role RoleOf(object req)
    {
        PropertyInfo account = req.GetType().GetProperty("szAccountID");
        if (account == null || account.GetValue(req) == null)
            return null;
        string name = (string)account.GetValue(req);
        lock (roles)
        {
            Role role;
            COSCreateRoleReq create = req as COSCreateRoleReq;
            if (create != null && !roles.ContainsKey(name))
                roles[name] = new Role { nRoleID = nextRoleId++, create = create };
            return roles.TryGetValue(name, out role) ? role : null;
        }
    }

    // Sets each property of the message from the first source with a field or property of the same
    // name and a fitting type; a message-typed property no source gives is a new message filled the
    // same way from madeUp's sources; a list takes the source list's items.
    static void Fill(object target, List<object> sources, List<object> madeUp, int depth)
    {
        foreach (PropertyInfo p in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (p.Name.EndsWith("Specified") || p.GetIndexParameters().Length > 0)
                continue;
            if (p.Name == "nServerTime" && p.CanWrite && p.PropertyType == typeof(long))
            {
                p.SetValue(target, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                continue;
            }
            object value = Find(sources, p.Name, p.PropertyType);
            if (typeof(IList).IsAssignableFrom(p.PropertyType) && !p.CanWrite)
            {
                IList list = (IList)p.GetValue(target);
                if (list != null && value != null && list != value)
                    foreach (object item in (IList)value)
                        list.Add(item);
                continue;
            }
            if (!p.CanWrite)
                continue;
            if (value != null)
                p.SetValue(target, value);
            else if (typeof(IExtensible).IsAssignableFrom(p.PropertyType) && depth < 2 &&
                     p.PropertyType.GetConstructor(Type.EmptyTypes) != null && p.GetValue(target) == null)
            {
                object inner = Activator.CreateInstance(p.PropertyType);
                Fill(inner, madeUp, madeUp, depth + 1);
                p.SetValue(target, inner);
            }
        }
    }

    // A name matches whatever its case: the messages spell one field in several ways (roomtype,
    // roomType).
    static object Find(List<object> sources, string name, Type type)
    {
        foreach (object source in sources)
        {
            PropertyInfo p = source.GetType().GetProperty(name) ?? Array.Find(source.GetType().GetProperties(), q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase));
            FieldInfo f = p == null ? source.GetType().GetField(name) ?? Array.Find(source.GetType().GetFields(), q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            Type t = p != null ? p.PropertyType : f != null ? f.FieldType : null;
            if (t == null || !type.IsAssignableFrom(t))
                continue;
            object value = p != null ? p.GetValue(source) : f.GetValue(source);
            if (value != null)
                return value;
        }
        return null;
    }

    // One server packet: nPackageLen (the whole packet, its own 4 bytes included) | CSHead | body.
    public static void Send(Stream stream, ushort msgId, int sequence, long roleId, IExtensible message)
    {
        MemoryStream body = new MemoryStream();
        Serializer.NonGeneric.Serialize(body, message);
        CSHead head = new CSHead { nMsgID = msgId, nSequence = sequence, roleID = roleId, nVersion = 1234 };
        byte[] buf = new byte[64 + body.Length];
        int offset = 0;
        head.Encode(ref buf, ref offset);
        body.Position = 0;
        body.Read(buf, offset, (int)body.Length);
        head.nPackageLen = offset + (int)body.Length;
        offset = 0;
        CodeEngine.Encode(ref buf, ref offset, head.nPackageLen);
        lock (stream)
            stream.Write(buf, 0, head.nPackageLen);
    }
}

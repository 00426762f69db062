/*
 * Numbers the guide stages from 0 to 36 with no gaps and no repeats, one ProtoEnum per name, so
 * each stage has the same number on the wire and in code. Stages that share a prefix mostly sit on
 * consecutive numbers, so a range test by value can pick out one run. A wire number above 36 still
 * deserializes but matches no name, and ToString then prints its digits.
 */
namespace RALSAVO
{
    /// <summary>
    /// Protocol enum; its numbers are this client's own choice (values the callers never name pass through).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuideStage", EnumPassthru=true)]
    public enum GuideStage
    {
        /// <summary>
        /// Zero is what an unset field of this type reads as. It is not the same as GuideNone at
        /// 30, so a check against one does not catch the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enmGuideStage_None", Value=0)]
        enmGuideStage_None = 0,
        /// <summary>
        /// The values of _11502 and _12702 are 1 and 2. The digits in the names are not the numbers
        /// that are sent.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"_11502", Value=1)]
        _11502 = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"_12702", Value=2)]
        _12702 = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"GSID_ExperienceMall", Value=3)]
        GSID_ExperienceMall = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"GUIDE_AVATAR_EXP", Value=4)]
        GUIDE_AVATAR_EXP = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"GUIDE_AVATAR_EXP_OVER", Value=5)]
        GUIDE_AVATAR_EXP_OVER = 5,
        /// <summary>
        /// The four In_Active_Guide stages take 6 to 9 in name order, ending with
        /// In_Active_Guide_Finish at 9.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"In_Active_Guide_Open_Tableware", Value=6)]
        In_Active_Guide_Open_Tableware = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"In_Active_Guide_Receive_Tableware", Value=7)]
        In_Active_Guide_Receive_Tableware = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"In_Active_Guide_Receive_Back", Value=8)]
        In_Active_Guide_Receive_Back = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"In_Active_Guide_Finish", Value=9)]
        In_Active_Guide_Finish = 9,
        /// <summary>
        /// Item_AvatarTest has no suffix, and the next three carry 2, 3 and 4, so for those three
        /// the value is 9 plus the suffix; for example, Item_AvatarTest3 is 12.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Item_AvatarTest", Value=10)]
        Item_AvatarTest = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"Item_AvatarTest2", Value=11)]
        Item_AvatarTest2 = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"Item_AvatarTest3", Value=12)]
        Item_AvatarTest3 = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"Item_AvatarTest4", Value=13)]
        Item_AvatarTest4 = 13,
        /// <summary>
        /// The StageCreateRoom run covers 14 to 22 in order, so a stage belongs to it when 14 &lt;=
        /// value &lt;= 22; for example, StageCreateRoomStart is 20.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomTaskTriggered", Value=14)]
        StageCreateRoomTaskTriggered = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomHallCreateRoom", Value=15)]
        StageCreateRoomHallCreateRoom = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomPopupCreate", Value=16)]
        StageCreateRoomPopupCreate = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomWaitingroomTask", Value=17)]
        StageCreateRoomWaitingroomTask = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomWaitingroomDonghuakaishi", Value=18)]
        StageCreateRoomWaitingroomDonghuakaishi = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomWaitingroomFenfuheduihua", Value=19)]
        StageCreateRoomWaitingroomFenfuheduihua = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomStart", Value=20)]
        StageCreateRoomStart = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomGotoSelectMaintask", Value=21)]
        StageCreateRoomGotoSelectMaintask = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomWatiForGonggao", Value=22)]
        StageCreateRoomWatiForGonggao = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"GUIDE_STAGE_GET_BATTLE_AWARD", Value=23)]
        GUIDE_STAGE_GET_BATTLE_AWARD = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"GUIDE_STAGE_GET_BATTLE_EXP", Value=24)]
        GUIDE_STAGE_GET_BATTLE_EXP = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"GSID_Challenge_Pos", Value=25)]
        GSID_Challenge_Pos = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"GSID_Challenge_End", Value=26)]
        GSID_Challenge_End = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"GSID_Begin_NewHand", Value=27)]
        GSID_Begin_NewHand = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"GSID_Begin_OldHand", Value=28)]
        GSID_Begin_OldHand = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"GSID_First_Victory", Value=29)]
        GSID_First_Victory = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"GuideNone", Value=30)]
        GuideNone = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"GuideStage_Store", Value=31)]
        GuideStage_Store = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"GuideMV", Value=32)]
        GuideMV = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"GUIDE_FIRST_WEAR", Value=33)]
        GUIDE_FIRST_WEAR = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"ENTER_MISSION2", Value=34)]
        ENTER_MISSION2 = 34,
        /// <summary>
        /// StageCreateRoomPortalGui has the create-room prefix but takes 35, outside 14 to 22, so a
        /// range test over that run misses it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"StageCreateRoomPortalGui", Value=35)]
        StageCreateRoomPortalGui = 35,
        /// <summary>
        /// 36 is the highest named stage.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TAKE_FIRST_PAY_GIFT", Value=36)]
        TAKE_FIRST_PAY_GIFT = 36
    }
}

/*
 * Describes one item record and answers classification questions about it by masking its packed
 * Type word against the ProtoPolicy and ItemBeautyPolicy constants. Most is* properties combine a
 * field check, a type check and a sub-type check, while a few compare the whole Type against fixed
 * values. Several derived values (spParams from SpParm, mOption from OptionStr, mModelName from
 * the icon path, mSuitList and mGender) are computed on first read or on assignment and then kept,
 * so they reflect their source fields only as of that moment. IsIntersect and IsBelongTo build on
 * SuitList and the sub-type groups to decide whether two wearable items compete for the same slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class ItemData
{
    /// <summary>
    /// Suffix that OriginalIconName appends for chip items.
    /// </summary>
    public static string C = "_c";
    /// <summary>
    /// Suffix that OriginalIconName appends for wings whose first option value is above zero.
    /// </summary>
    public static string WIN = "_win";
    public uint Id;
    public string Name;
    public uint useMeans;
    public string Desc;
    /// <summary>
    /// Packed classification word: field bits under 0xFF00000, type bits under 0xF0000, sub-type
    /// bits under 0xFF00, and Gender reads bits 28–29.
    /// </summary>
    private uint mtype;
    private string micon;
    private string mOptionStr;
    /// <summary>
    /// Filled from OptionStr; for suits it lists the part numbers the suit covers, and for wings
    /// its first value chooses the icon suffix.
    /// </summary>
    private uint[] mOption;
    private string mModelName;
    public uint SuitID;
    public uint Click;
    public uint LevLimit;



    public Nullable<bool> hasLocal;
    public string SpParm;
    /// <summary>
    /// Cache for paramss, filled on first successful read and not rebuilt afterwards, so later
    /// SpParm changes are not picked up.
    /// </summary>
    private List<KeyValuePair<uint, int>> spParams;
    public int kind;

    /// <summary>
    /// Parses SpParm of the form "type:key-value,key-value". Type 1 reads keys as decimal and type
    /// 3 as hexadecimal. Any other type, or text without exactly one colon, yields an empty list.
    /// For example, "3:1A-5,2B-7" gives (26,5),(43,7) and "1:10-2" gives (10,2). It returns null
    /// while SpParm is null or empty. Pieces without a dash are skipped, and non-numeric text
    /// throws from Convert or int.Parse.
    /// </summary>
    public List<KeyValuePair<uint, int>> paramss
    {
        get
        {
            if (string.IsNullOrEmpty(SpParm))
            {
                return null;
            }
            if (spParams != null)
            {
                return spParams;
            }
            spParams = new List<KeyValuePair<uint, int>>();
            string[] arr = this.SpParm.Split(':');
            if (arr.Length != 2)
            {
                return spParams;
            }
            int pType = Convert.ToInt32(arr[0], 10); ;
            int itype = 0;
            if (pType == 1)
            {
                itype = 10;
            }
            else if (pType == 3)
            {
                itype = 16;
            }
            else
            {
                return spParams;
            }
            string[] parameters = arr[1].Split(',');
            foreach (string kv in parameters)
            {
                string[] keyValue = kv.Split('-');
                if (keyValue.Length < 2)
                {
                    continue;
                }
                spParams.Add(new KeyValuePair<uint, int>(Convert.ToUInt32(keyValue[0], itype), int.Parse(keyValue[1])));
            }
            return spParams;
        }
    }

    /// <summary>
    /// MaxValue marks "not yet computed". The real result is a two-bit value from 0 to 3, so it can
    /// never equal the marker. It is computed once from Type on first read and then kept.
    /// </summary>
    private uint mGender = System.UInt32.MaxValue;
    public uint Gender
    {
        get { if (mGender == System.UInt32.MaxValue) { mGender = (uint)((mtype >> 28) & 3); } return mGender; }
    }

    public uint Type
    {
        get { return mtype; }
        set { mtype = value; }
    }

    public string Icon
    {
        get { return micon; }
        set { micon = value; }
    }

    /// <summary>
    /// Takes the last '/'-separated segment of Icon. Chips get the C suffix, and wings whose first
    /// option is above zero get the WIN suffix; for example, a chip with Icon "ui/item/gem" gives
    /// "gem_c". An Icon without a slash is used whole, and only the chip suffix can apply to it.
    /// </summary>
    public string OriginalIconName
    {
        get
        {
            string[] arr = Icon.Split('/');
            if (arr.Length < 2)
            {
                if (isChip)
                {
                    return Icon + C;
                }
                return Icon;
            }
            if (isChip)
            {
                return arr[arr.Length - 1] + C;
            }


            if (isWing && mOption != null && mOption.Length > 0 && mOption[0] > 0)
            {
                return arr[arr.Length - 1] + WIN;
            }
            return arr[arr.Length - 1];
        }
    }

    /// <summary>
    /// Defaults to the text after the last '/' in the icon and is cached on first read. A slash at
    /// index 0 is not treated as a separator, so "/hat" stays "/hat". The setter replaces the
    /// cached value, and once a value is cached, Icon changes no longer affect it.
    /// </summary>
    public string ModelName
    {
        get
        {
            if (mModelName == null)
            {
                int refresh = micon.LastIndexOf('/');
                if (refresh > 0)
                {
                    mModelName = micon.Substring(refresh + 1);
                }
                else
                {
                    mModelName = micon;
                }
            }
            return mModelName;
        }
        set
        {
            mModelName = value;
        }
    }

    public string OptionStr
    {
        get
        {
            return mOptionStr;
        }

        // Stores the raw text and parses its comma-separated numbers into mOption, so "3,4,6"
        // becomes {3,4,6}. An empty string leaves mOption as it was. Split always returns at least
        // one piece, so only the empty test decides. Null throws from Split, and non-numeric
        // pieces throw from uint.Parse.
        set
        {
            this.mOptionStr = value;
            string[] arr = mOptionStr.Split(',');
            if (mOptionStr != string.Empty && arr.Length > 0)
            {
                this.mOption = Array.ConvertAll(arr, s => uint.Parse(s));
            }
        }
    }

    public uint[]
        Option
    {
        get { return mOption; }
    }

    /// <summary>
    /// Sub-types that share the face area. faceIntersect counts two of these as clashing only when
    /// at least one is also in inerFaceList.
    /// </summary>
    private List<uint> faceList = new List<uint> {ItemBeautyPolicy.EnmItemBeauty_Face,ItemBeautyPolicy.EnmItemBeauty_Glass,
		ItemBeautyPolicy.EnmItemBeauty_Mouth,
		ItemBeautyPolicy.EnmItemBeauty_FaceMask,
		ItemBeautyPolicy.EnmItemBeauty_Exp};
    private List<uint> inerFaceList = new List<uint>
    {
        ItemBeautyPolicy.EnmItemBeauty_Face,
        ItemBeautyPolicy.EnmItemBeauty_Exp,
        ItemBeautyPolicy.EnmItemBeauty_FaceMask
    };
    //-----------------------   Function   ------------------------
    //substr of record cloth
    private List<uint> mSuitList = null;



    /// <summary>
    /// Part numbers a cloth item occupies, built once. A suit contributes every value in mOption,
    /// and any other player cloth contributes its single ClothPartPolicy part; pet cloth gets none.
    /// Non-cloth items get null and are re-checked on each read. Because suit options are compared
    /// against ClothPartPolicy numbers, a suit's OptionStr must use that numbering for overlaps to
    /// be found.
    /// </summary>
    public List<uint> SuitList
    {
        get
        {
            if (mSuitList == null)
                if (isCloth)
                {
                    mSuitList = new List<uint>();
                    if (isSuit)
                    {
                        foreach (uint iSubPart in mOption)
                        {
                            mSuitList.Add(iSubPart);
                        }
                    }
                    else
                    {
                        uint iPart = GetItemClothPart();
                        if (iPart != ClothPartPolicy.NOTAPART)
                        mSuitList.Add(iPart);
                    }
                }
            return mSuitList;
        }
    }

	/// <summary>
	/// Counts occupied parts that are not listed in excepts, and an item with no part list counts
	/// as one. Example: a suit over {2,3,4} with excepts {3} gives 2.
	/// </summary>
	public int SuitCount(List<uint> excepts)
	{
		int count = 0;
		// Reading SuitList here also fills mSuitList, which the loop then reads directly.
		if (SuitList == null)
			return 1;
		foreach(uint iPart in mSuitList)
		{
			if (excepts != null && excepts.Contains(iPart))
			continue;
			++count;
		}
		return count;
	} 

    /// <summary>
    /// Decides whether two items compete for one slot. An item that is neither cloth nor beauty
    /// logs an error and counts as clashing, while a cloth and a beauty never clash. Between
    /// cloths, a suit on either side clashes when the part lists share a number, two suits sharing
    /// none do not, and otherwise equal sub-types clash. Between beauties, the body group, the
    /// shoulder pair, the face rule and finally equal sub-types each count as a clash.
    /// </summary>
    public bool IsIntersect(ItemData item)
    {
        if (!item.isCloth && !item.isBeauty)
        {
            Debug.LogError("ItemData.IsIntersect:item is not a cloth or not a beauty");
            return true;
        }
        if (!isCloth && !isBeauty)
        {
            Debug.LogError("ItemData.IsIntersect:item2 is not a cloth or not a beauty");
            return true;
        }
        if (item.isCloth && this.isCloth)
        {
            if (item.isSuit || this.isSuit)
            {
                var suits = item.SuitList;
                var mSuits = this.SuitList;
                // Example: a suit over {2,4} against pants (part 3) shares nothing, so the
                // sub-types 0x500 and 0x300 are compared and differ, giving no clash; against a
                // jacket (part 2) it clashes here.
                foreach (uint suit in suits)
                {
                    if (mSuits.IndexOf(suit) > -1)
                    {
                        return true;
                    }
                }
                if (item.isSuit && this.isSuit)
                {
                    return false;
                }
            }
            return ((item.Type & ProtoPolicy.EnmItemSubType_Mask) == (this.Type & ProtoPolicy.EnmItemSubType_Mask));
        }

        if (item.isBeauty && this.isBeauty)
        {
            if (bodyBelong() && item.bodyBelong())
            {
                return true;
            }
            if (spriteBelong() && item.spriteBelong())
            {
                return true;
            }
            if (faceIntersect(item))
            {
                return true;
            }
            return ((item.Type & ProtoPolicy.EnmItemSubType_Mask) == (this.Type & ProtoPolicy.EnmItemSubType_Mask));
        }
        return false;
    }

    /// <summary>
    /// Uses the same cloth test as IsIntersect but without the two-suit shortcut, so two suits
    /// sharing no part fall through to the sub-type check and match each other. Beauties match only
    /// on an equal sub-type.
    /// </summary>
    public bool IsBelongTo(ItemData item)
    {
        if (!item.isCloth && !item.isBeauty)
        {
            Debug.LogError("ItemData.IsBelongTo:item is not a cloth or not a beauty");
            return true;
        }
        if (!isCloth && !isBeauty)
        {
            Debug.LogError("ItemData.IsBelongTo:item is not a cloth or not a beauty");
            return true;
        }
        if (item.isCloth && this.isCloth)
        {
            if (item.isSuit || this.isSuit)
            {
                var suits = item.SuitList;
                var mSuits = this.SuitList;
                foreach (uint suit in suits)
                {
                    if (mSuits.IndexOf(suit) > -1)
                    {
                        return true;
                    }
                }
            }
            return ((item.Type & ProtoPolicy.EnmItemSubType_Mask) == (this.Type & ProtoPolicy.EnmItemSubType_Mask));
        }
        if (item.isBeauty && this.isBeauty)
        {
            return ((item.Type & ProtoPolicy.EnmItemSubType_Mask) == (this.Type & ProtoPolicy.EnmItemSubType_Mask));
        }
        return false;
    }

    /// <summary>
    /// Back, wing, body and cloak form one group; IsIntersect treats any two of them as clashing,
    /// even two different ones.
    /// </summary>
    private bool bodyBelong()
    {
        return getSubType() == ItemBeautyPolicy.EnmItemBeauty_Back || getSubType() == ItemBeautyPolicy.EnmItemBeauty_Wing ||
            getSubType() == ItemBeautyPolicy.EnmItemBeauty_Body ||
             getSubType() == ItemBeautyPolicy.EnmItemBeauty_Cloak;
    }

    /// <summary>
    /// Example: face with glasses clashes because face is an inner sub-type, while glasses with
    /// mouth do not clash here because neither is inner.
    /// </summary>
    public bool faceIntersect(ItemData item)
    {
        var subtype = this.getSubType();
        var mSubType = item.getSubType();
        if (faceList.Contains(subtype) && faceList.Contains(mSubType))
        {
            if (inerFaceList.Contains(subtype) || inerFaceList.Contains(mSubType))
            {
                return true;
            }
        }
        return false;
    }

    private bool spriteBelong()
    {
        return getSubType() == ItemBeautyPolicy.EnmItemBeauty_LShoulder || getSubType() == ItemBeautyPolicy.EnmItemBeauty_RShoulder;
    }

    /// <summary>
    /// Maps the sub-type flags to a ClothPartPolicy number for player items only, so pet items get
    /// NOTAPART. The checks run in order, and the first true flag wins.
    /// </summary>
    public uint GetItemClothPart()
    {
        if (!isPlayerType)
        {
            return ClothPartPolicy.NOTAPART;
        }
        if (isHair)
        {
            return ClothPartPolicy.HAIR;
        }
        else if (isJacket)
        {
            return ClothPartPolicy.JACKET;
        }
        else if (isPant)
        {
            return ClothPartPolicy.PANT;
        }
        else if (isShoes)
        {
            return ClothPartPolicy.SHOES;
        }
        else if (isSuit)
        {
            return ClothPartPolicy.SUIT;
        }
        else if (isGlove)
        {
            return ClothPartPolicy.GLOVE;
        }
        else if (isBeauty)
        {
            return ClothPartPolicy.Beauty;
        }
        return ClothPartPolicy.NOTAPART;
    }

    public uint getSubType()
    {
        return (this.Type & ProtoPolicy.EnmItemSubType_Mask);
    }

    /// <summary>
    /// Example: Type 0x110200 masks to field 0x100000 (player), type 0x10000 (cloth) and sub-type
    /// 0x200, so isCloth and isJacket are both true.
    /// </summary>
    public bool isCloth
    {
        get { return (isPetType || isPlayerType) && isType(ProtoPolicy.EnmItemPlayerPetType_Cloth); }
    }

    public bool isBeauty
    {
        get { return (isPetType || isPlayerType) && isType(ProtoPolicy.EnmItemPlayerPetType_Beauty); }
    }


    //穿戴
    public bool isHair { get { return isCloth && isSubType(ProtoPolicy.EnmItemClothSubType_Hair); } }
    /// <summary>
    /// Cloth and beauty sub-type values overlap (0x100 is both hair and face), so each sub-type
    /// flag first requires isCloth or isBeauty.
    /// </summary>
    public bool isJacket { get { return isCloth && isSubType(ProtoPolicy.EnmItemClothSubType_Jacket); } }
    public bool isPant { get { return isCloth && isSubType(ProtoPolicy.EnmItemClothSubType_Pant); } }
    public bool isShoes { get { return isCloth && isSubType(ProtoPolicy.EnmItemClothSubType_Shoes); } }
    public bool isSuit { get { return isCloth && isSubType(ProtoPolicy.EnmItemClothSubType_X); } }
    public bool isGlove { get { return isCloth && isSubType(ProtoPolicy.EnmItemClothSubType_Glove); } }




    public bool isFace { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Face); } }   //脸部
    public bool isFaceExp { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Exp); } }    //脸部表情
    public bool isTop { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Top); } }    //头饰？
    public bool isGlass { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Glass); } }   //眼镜
    public bool isMouth { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Mouth); } }   //嘴
    public bool isLHand { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_LHand); } }   //左手
    public bool isRHand { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_RHand); } }   //右手
    public bool isBody { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Body); } }   //身体
    public bool isBack { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Back); } }   //背部？
    public bool isTail { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Tail); } }   //尾巴
    public bool isRShoulder { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_RShoulder); } }   //右肩
    public bool isRing { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Ring); } }  //光环
    public bool isWing { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Wing); } }   //翅膀
    /// <summary>
    /// True for a wing whose OptionStr is empty or "0"; a null OptionStr gives false.
    /// </summary>
    public bool IsWingAndCanFlay { get { return isWing && (OptionStr == string.Empty || OptionStr == "0"); } }
    public bool isPlane { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Plane); } }   //飞机
    public bool isLShoulder { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_LShoulder); } }   //左肩
    public bool isCloak { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Cloak); } }   //披风，斗篷
    public bool isGround { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Ground); } }   //地面特效
    public bool isFaceMask { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_FaceMask); } }   //面罩
    public bool isEar { get { return isBeauty && isSubType(ItemBeautyPolicy.EnmItemBeauty_Ear); } }   //耳朵效果

    public bool isPlayerType { get { return isField(ProtoPolicy.EnmItemField_Player); } }
    public bool isPetType { get { return isField(ProtoPolicy.EnmItemField_Pet); } }
    public bool isProps { get { return isField(ProtoPolicy.EnmItemField_Props); } }
    public bool isGames { get { return isField(ProtoPolicy.EnmItemField_Game); } }

    public bool isSubType(uint subTypeEnm) { return (Type & ProtoPolicy.EnmItemSubType_Mask) == subTypeEnm; }
    public bool isType(uint typeEnm) { return (Type & ProtoPolicy.EnmItemType_Mask) == typeEnm; }
    public bool isField(uint field) { return (Type & ProtoPolicy.EnmItemField) == field; }
    public bool isCommonBill { get { return isBill && isSubType(256); } }
    public bool isBill { get { return isProps && isType(0x40000); } }
    public bool isChip//碎片
    {
        get
        {
            // Whole-value comparisons like this require every bit of Type to match, including bits
            // outside the three masks, unlike the masked checks above.
            uint value = 0x30440200;
            return (this.Type == value);
        }
    }

    public bool isMaterial// material
    {
        get
        {
            uint value = 0x30440100;
            return (this.Type == value);
        }
    }

    // guild res
    public bool isGuildRes
    {
        get
        {
            uint value = 0x30440400;
            return (this.Type == value);
        }
    }
    // task
    public bool isTask
    {
        get
        {
            uint value = 0x30440300;
            return (this.Type == value);
        }
    }

    /// <summary>
    /// Builds the expected Type by OR-ing the enum value into the low bits of a fixed base, then
    /// compares whole values in the same way as isChip.
    /// </summary>
    public bool IsCommonGameMaterSub(RALSAVO.ItemType eType)
    {
        uint value = 0x30440000 | (uint)eType;
        return (this.Type == value);

    }
    public bool isActionCard { get { return isBill && isSubType(0x800); } }//行动
    public bool isEffectCard { get { return isBill && isSubType(0xA00); } }//效果
    public bool isGameCard { get { return isBill && isSubType(0xB00); } }//小游戏
    /// <summary>
    /// Same test as isGameCard.
    /// </summary>
    public bool isBillGame { get { return isBill && isSubType(0xB00); } }//小游戏
    public bool isBox { get { return isProps && isType(0x10000); } }//箱子
    public bool isFixedBox { get { return isBox && isSubType(0x200); } }// 固定内容的箱子
    public bool isRandomBox { get { return isBox && isSubType(0x100); } }// 随机内容的箱子
    /// <summary>
    /// isAttributeCard already requires props with type 0x30000; this adds sub-type 0xA00 within
    /// it.
    /// </summary>
    public bool isAttributeHeart { get { return isAttributeCard && isSubType(0xA00); } }//属性心
    public bool isAsset { get { return isGames && isType(0x20000); } }
    public bool isGift { get { return isGames && isType(0x50000); } }//礼物
    public bool isFunctionCard { get { return isProps && isType(0x20000); } }//功能卡
    public bool isAttributeCard { get { return isProps && isType(0x30000); } }//属性卡
    /// <summary>
    /// The speaker kinds are bill props told apart only by sub-type, from 0x200 to 0x700.
    /// </summary>
    public bool isSmallSpeaker { get { return isProps && isBill && isSubType(0x200); } }//小喇叭
    public bool isBigSpeaker { get { return isProps && isBill && isSubType(0x300); } }//大喇叭
    public bool isZoneSpeaker { get { return isProps && isBill && isSubType(0x400); } }//区域喇叭
    public bool isUSpeaker { get { return isProps && isBill && isSubType(0x500); } }//公会喇叭
    public bool isLSSpeaker { get { return isProps && isBill && isSubType(0x600); } }//小情人喇叭
    public bool isLBSpeaker { get { return isProps && isBill && isSubType(0x700); } }//大情人喇叭
    public bool isSpeaker
    {
        get
        {
            return isLBSpeaker || isLSSpeaker || isUSpeaker || isZoneSpeaker || isBigSpeaker || isSmallSpeaker;
        }
    }
    /// <summary>
    /// Reads bits 8–15 of kind: 0x1A5 masks to 0x100 and counts, while 0x2A5 masks to 0x200 and
    /// does not.
    /// </summary>
    public bool isMarkEffect
    {
        get
        {
            return 0x100 == (0xFF00 & kind);
        }
    }

}

/*
 * Defines the numeric constants items are classified by. ProtoPolicy and ItemBeautyPolicy hold bit
 * values that sit inside an item's packed Type: field under 0xFF00000, type under 0xF0000 and
 * sub-type under 0xFF00, which ItemData masks and compares. ClothPartPolicy numbers the wearable
 * parts used in suit part lists, and GenderPolicy's values fit the two-bit gender field that
 * ItemData reads. ItemFieldPolicy and ItemTypePolicy are small ordinal numberings, separate from
 * the bit values.
 */
using RALSAVO;
public class ProtoPolicy
{
    //Item
    public static readonly uint EnmItemField_Player = 0x100000;    //player
    public static readonly uint EnmItemField_Pet = 0x200000;    //pet
    public static readonly uint EnmItemField_Props = 0x300000;     //道具
    public static readonly uint EnmItemField_Game = 0x400000;      //小游戏
    public static readonly uint EnmItemField = 0xFF00000;  //mask

	public static readonly uint EnmItemType_Mask = 0xF0000;    //type mask
    /// <summary>
    /// Player and pet items share these type values; ItemData tells them apart by the field bits.
    /// </summary>
    public static readonly uint EnmItemPlayerPetType_Cloth = 0x10000;   //服装
    public static readonly uint EnmItemPlayerPetType_Beauty = 0x20000;  //非服装

	public static readonly uint EnmItemSubType_Mask = 0xFF00;     //type mask

	/// <summary>
	/// These cloth values reuse the beauty sub-type values (0x100 is also EnmItemBeauty_Face), so a
	/// sub-type only has meaning together with the type bits.
	/// </summary>
	public static readonly uint EnmItemClothSubType_Hair = 0x100; //头饰
	public static readonly uint EnmItemClothSubType_Jacket = 0x200; //上衣
	public static readonly uint EnmItemClothSubType_Pant = 0x300; //裤子
	public static readonly uint EnmItemClothSubType_Shoes = 0x400; //鞋子
	public static readonly uint EnmItemClothSubType_X = 0x500; //套装
	public static readonly uint EnmItemClothSubType_Glove = 0x600; //手套

}

public class ClothPartPolicy
{
    /// <summary>
    /// Zero means the item covers no part, and SuitList leaves it out.
    /// </summary>
    public static readonly uint NOTAPART = 0; //no this part
    public static readonly uint HAIR = 1; //头饰
    public static readonly uint JACKET = 2; //上衣
    public static readonly uint PANT = 3; //裤子
    public static readonly uint SHOES = 4; //鞋子
    public static readonly uint SUIT = 5; //套装
    public static readonly uint GLOVE = 6; //手套
    public static readonly uint Beauty = 7;//非服装

}

/// <summary>
/// Exposed to Lua through the SLua attribute.
/// </summary>
[SLua.CustomLuaClass]
public class GenderPolicy
{
    /// <summary>
    /// ItemData.Gender yields 0–3 from bits 28–29 of Type, and these values fall within that range.
    /// </summary>
    public static readonly uint MALE = 1;    //男
    public static readonly uint FEMALE = 2;    //女
    public static readonly uint COMMON = 3;    //通用

}

public class ItemFieldPolicy
{
    public static readonly uint NONE = 0;    //空
    public static readonly uint PLAYER = 1;    //角色
    public static readonly uint PET = 2;    //宠物
    public static readonly uint FURNITURE = 3;    //家具
    public static readonly uint STONE = 4;    //装备
    public static readonly uint CHIP = 5;    //芯片
    public static readonly uint PRODUCE = 6;    //初级产品
    public static readonly uint BOX = 7;    //箱子
    public static readonly uint TRIGGER = 8;    //触发器（使用后获得道具）
    public static readonly uint GAME = 9;    //小游戏道具
    public static readonly uint PACKET = 10;   //红包
    public static readonly uint GUILD = 11;   //公会
    public static readonly uint OTHER = 12;   //其他
}

public class ItemTypePolicy
{
    //Player    
    public static readonly uint PLAYER_CLOTH = 1;    //服饰道具
    public static readonly uint PLAYER_BEAUTY = 2;    //非服装
    public static readonly uint PLAYER_PROPS = 3;    //技能道具

    //Pet    
    public static readonly uint PET_CLOTH = 1;    //服饰道具
    public static readonly uint PET_BEAUTY = 2;    //非服装
    public static readonly uint PET_PROPS = 3;    //技能道具
    /// <summary>
    /// An instance field, unlike the static members around it, so reading it needs an
    /// ItemTypePolicy object.
    /// </summary>
    public uint FURNITURE_BIG = 1;    //大
}

public class ItemBeautyPolicy
{
    public static readonly uint EnmItemBeauty_Face = 0x100;
    public static readonly uint EnmItemBeauty_Exp = 0x200;
    public static readonly uint EnmItemBeauty_Top = 0x300;
    public static readonly uint EnmItemBeauty_Glass = 0x400;
    public static readonly uint EnmItemBeauty_Mouth = 0x500;
    public static readonly uint EnmItemBeauty_Ear = 0x600;
    public static readonly uint EnmItemBeauty_LHand = 0x700;
    public static readonly uint EnmItemBeauty_RHand = 0x800;
    public static readonly uint EnmItemBeauty_Body = 0x900;
    public static readonly uint EnmItemBeauty_Back = 0xA00;
    public static readonly uint EnmItemBeauty_Tail = 0xB00;
    public static readonly uint EnmItemBeauty_LShoulder = 0xC00;
    public static readonly uint EnmItemBeauty_RShoulder = 0xD00;
    public static readonly uint EnmItemBeauty_Ring = 0xE00;
    public static readonly uint EnmItemBeauty_Wing = 0xF00;
    /// <summary>
    /// Values from 0x1000 upward still lie inside the 0xFF00 sub-type mask.
    /// </summary>
    public static readonly uint EnmItemBeauty_Plane = 0x1000;
    public static readonly uint EnmItemBeauty_Pig = 0x1100;
    public static readonly uint EnmItemBeauty_Cloak = 0x1200;
    public static readonly uint EnmItemBeauty_Ground = 0x1300;
    public static readonly uint EnmItemBeauty_FaceMask = 0x1400;


}

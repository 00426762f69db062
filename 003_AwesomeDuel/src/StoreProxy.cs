/*
 * Drives the store screen as a singleton. At construction it sorts every goods record into
 * per-gender lists for each store group. T_UpdateList filters and sorts the current group into
 * m_ShowingList, which the panels read by row index. Clicking goods toggles entries in m_TryGoods
 * for the current gender; that dictionary feeds the try-on count, the pay panel, and the send and
 * ask-for flows, while m_CartGoods mirrors the server cart. Purchases, cart edits, gifts and
 * ask-for requests run as coroutines that wait for server replies and then refresh whichever
 * panels are open. RegisterEvent must run before the panels fire their static actions, and
 * PendingShowNormalStorePanel opens the panel whose callback, ShowStorePanel, builds the 3D
 * players and the first list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreProxy : Singleton<StoreProxy>
{
    #region Private Variables
    /// <summary>
    /// Item ids keyed first by gender and then by store group. The constructor creates the MALE and
    /// FEMALE maps, each with six group lists, before InitGoods fills them. InsertGoods indexes
    /// both levels directly, so a gender or group that was never created here would throw.
    /// T_UpdateList reads the list for the current gender and group.
    /// </summary>
    private Dictionary<uint, Dictionary<StoreGroupType, List<uint>>> m_TypeDatas               = new Dictionary<uint, Dictionary<StoreGroupType, List<uint>>>();
    /// <summary>
    /// Ids currently listed in the store panel, filtered and sorted. Panel row indexes are
    /// positions in this list, so T_ShowItem and the iIndex values stored in m_TryGoods only hold
    /// until the next rebuild clears and refills it.
    /// </summary>
    private List<uint>                                  m_ShowingList         = new List<uint>();
    /// <summary>
    /// Set by InitPalyer. GetPlayer takes its layer and target when it creates a player, so this
    /// must be assigned before the first player for a gender is created.
    /// </summary>
    private UIShow3D                                    m_Show3D;
    /// <summary>
    /// At most one Player per gender, created on first use by GetPlayer. SetGender and
    /// StopActionCard activate only the entry whose key matches m_eGender. DestroyStorePanel
    /// empties the map.
    /// </summary>
    private Dictionary<uint, Player>                    m_Players             = new Dictionary<uint, Player>();   // index = GenderPolicy
    /// <summary>
    /// Player for m_eGender, replaced on every SetGender call and set to null by DestroyStorePanel,
    /// which is why try-on and restore code checks it before use.
    /// </summary>
    public Player                                       m_CurPlayer;
    /// <summary>
    /// Gender currently shown in the store. It is the key into m_TypeDatas, m_TryGoods and
    /// m_Players, and it is ANDed as a bit mask with item genders when searching.
    /// </summary>
    private uint                                        m_eGender                    = GenderPolicy.FEMALE;
    private StoreGroupType                              m_eSelectGroup;
    private ItemFilterType                              m_eFilterType;
    private StorePanel                                  m_storePanel;
    private System.Action                               m_BuyCallback;
    private int                                         m_iSelectBagItemIndex;
    /// <summary>
    /// Items being tried on, per gender: item id to TryGoods, which holds the row index in
    /// m_ShowingList and the chosen quantity. The pay panel, the try-on badge and the send and
    /// ask-for flows all read the current gender's map. Both gender keys are created in the
    /// constructor and never removed.
    /// </summary>
    private Dictionary<uint, Dictionary<uint, TryGoods>>     m_TryGoods                   = new Dictionary<uint, Dictionary<uint, TryGoods>>(); // index = GenderPolicy
    /// <summary>
    /// Goods ids offered by BuyBagPanel, one per slot. m_BuyedBag is parallel to it by index, and
    /// BuyBagBuy buys the id at the selected slot.
    /// </summary>
    private int[]                                       m_BagItemId           = new int[] { 191, 307, 308 };
    /// <summary>
    /// Slot flags parallel to m_BagItemId. A slot is marked true by the callback that runs after
    /// its purchase succeeds. BuyBagSlot grays bought slots and starts the selection on the first
    /// slot that has not been bought.
    /// </summary>
    public  bool[]                                      m_BuyedBag            = new bool[3];
    /// <summary>
    /// Style labels that restrict T_UpdateList. When the list is empty, no label filtering is
    /// applied. Once any label is set, only cloth and beauty items that pass ItemHasLabel stay
    /// listed.
    /// </summary>
    private List<int>                                   m_SelectedLabels      = new List<int>();
    /// <summary>
    /// Selected row index in m_ShowingList. It is -1 when nothing is selected, and every list
    /// rebuild and Reset puts it back to -1.
    /// </summary>
    private SelectGoods                                 m_Select                = new SelectGoods();
    public class SelectGoods
    {
        public int iIndex = -1;
    }

    /// <summary>
    /// Filter buttons for each store group, in display order, built once by InitFilter.
    /// ShowFilterItem reads an entry by row index. The first entry of every group is All, which
    /// matches GroupTypeChanged resetting the filter to All.
    /// </summary>
    private Dictionary<StoreGroupType, List<FilterInfo>>    m_Filters       = new Dictionary<StoreGroupType, List<FilterInfo>>();
    /// <summary>
    /// Handle of the running action card effect. The value 0 means no effect is running. The handle
    /// is passed to EffectManager.WaitForPlayEffect so it can be filled while the effect plays, and
    /// StopActionCard uses it to stop the effect.
    /// </summary>
    private RefData<int>                                    m_ActionRefdata = new RefData<int>();
    /// <summary>
    /// Time options for timed goods, from key 0 to key 3. Use the Time_IndexToQuantity getter
    /// rather than this field, because the getter fills the table on first access.
    /// </summary>
    public static Dictionary<int, int>                      ms_Time_IndexToQuantity = new Dictionary<int, int>();
    /// <summary>
    /// Ordering used by Sort_Goods. DoPriceSort advances it through the integer values 0, 1 and 2,
    /// wrapping with modulo 3.
    /// </summary>
    private PriceSort                             m_ePriceSort          = PriceSort.Default;
    /// <summary>
    /// Sprite names for filter types, filled on the first call to GetAvatarSpriteName.
    /// </summary>
    public static Dictionary<ItemFilterType, string>        ms_AvatarTypeToSpriteName = new Dictionary<ItemFilterType, string>();
    /// <summary>
    /// String table keys for filter types, filled on the first call to GetAvatarString.
    /// </summary>
    public static Dictionary<ItemFilterType, string>        ms_AvatarStringTexts = new Dictionary<ItemFilterType, string>();
    /// <summary>
    /// Delay, in seconds, that SetGender passes to m_Show3D.DelayShow. GetPlayer sets it to 0.3
    /// when it creates a player, and SetGender resets it to 0 after use, so only the show that
    /// follows a creation is delayed.
    /// </summary>
    private float               m_DelayShowAvatarTime = 0;
    /// <summary>
    /// Friend chosen as the target of an ask-for request. It is restored from the stored
    /// "AskFromRole" string each time the ask panel opens, and saved again when a friend is picked.
    /// </summary>
    private long                m_AskRoleId = 0;
    /// <summary>
    /// Friend chosen to receive a gift. It is restored from "SendFromRole" when a send panel opens,
    /// and DoSendFor looks it up.
    /// </summary>
    private long                m_SendRoleId = 0;
    /// <summary>
    /// Labels for the four time options, parallel to the keys of Time_IndexToQuantity. The
    /// constructor fills them from the string table, and the cart, pay and ask-for rows pass them
    /// next to the four times.
    /// </summary>
    public static string[]      ms_defaultTimeDescs = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
    /// <summary>
    /// Last ask-for notification shown by ShowAskForInfo. The answer, pay, detail and ignore
    /// handlers all act on it.
    /// </summary>
    private RALSAVO.PDBAskForNoti   m_curAskForNoti = null;
    /// <summary>
    /// Position in the male effect list for AnimationTest. It wraps to 0 once it passes the end.
    /// </summary>
    private int testBoyIndex = 0;
    /// <summary>
    /// Position in the female effect list for AnimationTest, wrapping the same way.
    /// </summary>
    private int testGirlIndex = 0;
    /// <summary>
    /// Set once CheckExperienceHintable points the guide at the back button. T_ClickedGoods then
    /// leaves the guide running, and TryExitStorePanel exits the guide and clears the flag.
    /// </summary>
    private bool m_expAvatarPointing = false;
    /// <summary>
    /// Checked and cleared together with m_expAvatarPointing in TryExitStorePanel. Either flag
    /// being set makes that method exit the guide.
    /// </summary>
    private bool m_guidePointFirstAvatar = false;
    #endregion
    
    #region Properties
    public uint gender
    {
        get { return m_eGender; }
        set { m_eGender = value; }
    }

    public StoreGroupType selectGroup
    {
        get { return m_eSelectGroup; }
        set { m_eSelectGroup = value; }
    }

    public ItemFilterType filterType
    {
        get { return m_eFilterType; }
        set { m_eFilterType = value; }
    }

    /// <summary>
    /// Returns the live dictionary for the current gender rather than a copy, so callers see, and
    /// may change, the same entries this proxy uses.
    /// </summary>
    public Dictionary<uint, TryGoods> tryGoods
    {
        get { return m_TryGoods[m_eGender]; }
    }

    public List<int> selectLabels
    {
        // Copies the given labels into the existing list instead of keeping the caller's list, so
        // later changes to the argument do not change the active filter.
        set
        {
            m_SelectedLabels.Clear();
            m_SelectedLabels.AddRange(value);
        }
    }
    #endregion
    
    #region Public Methods
    public StoreProxy()
    {
        // The maps must exist before InitGoods runs, because InsertGoods indexes them without
        // checking. The six casts from 0 to 5 create one list per store group.
        m_TypeDatas[GenderPolicy.MALE]   = new Dictionary<StoreGroupType, List<uint>>();
        m_TypeDatas[GenderPolicy.FEMALE] = new Dictionary<StoreGroupType, List<uint>>();
        for (int i = 0; i < 6; ++i)
        {
            m_TypeDatas[GenderPolicy.MALE][(StoreGroupType)i]   = new List<uint>();
            m_TypeDatas[GenderPolicy.FEMALE][(StoreGroupType)i] = new List<uint>();
        }
        
        // Created before InitGoods, which clears both maps, and before any try-on code indexes
        // them by gender.
        m_TryGoods[GenderPolicy.MALE]   = new Dictionary<uint, TryGoods>();
        m_TryGoods[GenderPolicy.FEMALE] = new Dictionary<uint, TryGoods>();

        InitGoods();
        // InitFilter adds each group once. Calling it a second time on the same instance would
        // throw on the duplicate keys.
        InitFilter();

        ms_defaultTimeDescs[0] = Singleton<StringTableReader>.instance.GetItem("avatar_experience", 1);
        // Time option 0 gets its own text. Options 1 and 2 prefix the counts 7 and 30 to the "Day"
        // text, matching the 7-day and 30-day entries of Time_IndexToQuantity. Option 3 uses the
        // same text that GetItemQuantityString shows for a quantity of int.MaxValue.
        ms_defaultTimeDescs[1] = "7" + Singleton<StringTableReader>.instance.GetItem("Day");
        ms_defaultTimeDescs[2] = "30" + Singleton<StringTableReader>.instance.GetItem("Day");
        ms_defaultTimeDescs[3] = Singleton<StringTableReader>.instance.GetItem("card_y_1");
    }

    public static Dictionary<int, int> Time_IndexToQuantity
    {
        get 
        {
            // Fills the table on first access. Each value is in seconds: 1 day = 86400, 7 days =
            // 604800, 30 days = 2592000. Key 3 holds int.MaxValue, the open-ended option.
            // GetDefaultQuantity, the cart and the pay rows all read keys 0 to 3 by position.
            if (ms_Time_IndexToQuantity.Count == 0)
            {
                ms_Time_IndexToQuantity.Add(0, 24 * 60 * 60);
                ms_Time_IndexToQuantity.Add(1, 7 * 24 * 60 * 60);
                ms_Time_IndexToQuantity.Add(2, 30 * 24 * 60 * 60);
                ms_Time_IndexToQuantity.Add(3, int.MaxValue);
            }
            return ms_Time_IndexToQuantity;
        }
    }
    #region Action Funcs...
    /// <summary>
    /// Last Time.time at which each voice clip name was played. PlayTryOnSound uses it to suppress
    /// repeats of the same clip.
    /// </summary>
    private static Dictionary<string, float> ms_LastPlaySound = new Dictionary<string, float>();
    public static void PlayTryOnSound(uint gender, ItemData item)
    {
        // Only one common sound plays at a time, so a try-on voice is skipped while another common
        // sound is playing.
        if (SingletonBehaviour<AudioManager>.instance.IsCommonSoundPlaying())
        {
            return;
        }
        if (item == null)
        {
            return;
        }
        string voiceFileName = string.Empty;
        string voiceSpex = string.Empty;
        // val is in the range 0 to 99, so the female-specific branch runs with an 80 percent
        // chance. The other 20 percent, and every male case, fall through to the part-based clips.
        int val = Util.Random(0, 100);
        if (gender == GenderPolicy.FEMALE && val < 80)
        {
            // A second roll, pron in 0 to 99, selects both the branch and the clip number. For
            // example, pron 47 on cloth misses the 35 percent branch and plays clip number 47 % 10
            // + 1 = 8.
            int pron = Util.Random(0, 100);
            if (item.isCloth)
            {
                // 35%概率播放特殊声音
                if (pron < 35)
                {
                    // pron % 6 + 1 always gives a number from 1 to 6.
                    voiceFileName = "cloth_beatuy_female" + (pron % 6 + 1).ToString();
                }
                else
                {
                    voiceFileName = "cloth_female" + (pron % 10 + 1).ToString();
                }
            }
            else if (item.isBeauty)
            {
                // For beauty items, the single fixed clip has a 15 percent chance. Otherwise one
                // of the six numbered clips is used.
                if (pron < 15)
                {
                    voiceFileName = "beauty_female1";
                }
                else
                {
                    voiceFileName = "cloth_beatuy_female" + (pron % 6 + 1).ToString();
                }
            }
        }
        else
        {
            // The suffix depends on gender and is appended to the clip name only when the path is
            // picked here. The clip itself is chosen by the first matching part flag in the chain
            // below, checked in the order written.
            voiceSpex = gender == GenderPolicy.FEMALE ? "_nv" : "_nan";
            if (item.isSuit)
            {
                voiceFileName = "taozhuang";
            }
            // 发型
            else if (item.isHair)
            {
                voiceFileName = "faxing";
            }
            // 衣服
            else if (item.isJacket)
            {
                voiceFileName = "shangyi";
            }
            // 鞋子
            else if (item.isShoes)
            {
                voiceFileName = "xiezi";
            }
            // 裤子
            else if (item.isPant)
            {
                voiceFileName = "xiazhuang";
            }
            // 身体部位
            else if (item.isBody || item.isBack || item.isTail)
            {
                voiceFileName = "shentibuwei";
            }
            // 面部
            else if (item.isTop || item.isFace || item.isFaceExp || item.isGlass || item.isMouth || item.isEar || item.isFaceMask)
            {
                voiceFileName = "mianbu";
            }
            // 精灵挂件
            else if (item.isLShoulder || item.isRShoulder)
            {
                voiceFileName = "jingling";
            }
            // 手部
            else if (item.isLHand || item.isRHand || item.isGlove || item.isRing)
            {
                voiceFileName = "shoubu";
            }
            // 翅膀
            else if (item.isWing)
            {
                voiceFileName = "chibang";
            }
            else
            {
                // Items that match no part flag play nothing at all.
                return;
            }
        }
        // A clip name played less than 30 seconds ago is dropped. The first play of a name is
        // recorded, and every play that goes ahead refreshes the time stamp.
        if (ms_LastPlaySound.ContainsKey(voiceFileName))
        {
            if (Time.time - ms_LastPlaySound[voiceFileName] < 30)
            {
                return;
            }
        }
        else
        {
            ms_LastPlaySound.TryAddValue(voiceFileName, Time.time);
        }
        ms_LastPlaySound[voiceFileName] = Time.time;
        SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect("voice/" + voiceFileName + voiceSpex, true);
    }

    public static void Wear(Player player, uint iItemId, bool tryOnAnim = true)
    {
        if (player == null)
        {
            return;
        }
        player.Wear(iItemId);
        // tryOnAnim is false when AddTryOnAvatar wears an item while an action card effect is
        // running, so the try-on animation does not replace that effect.
        if (tryOnAnim) PlayTryonAnimation(player, iItemId);
    }

    public static void TakeOff(Player player, uint iItemId, bool bReset = true)
    {
        if (player == null)
        {
            return;
        }
        // bReset is passed through to Player.Takeoff. DeletePayGoods passes false. The try-on
        // animation below plays in every case, unlike in Wear.
        player.Takeoff(iItemId, bReset);
        
        PlayTryonAnimation(player, iItemId);
    }

    public static Dictionary<RALSAVO.AssetType, int> GetGoodsPriceEx(Dictionary<uint, uint> goods)
    {
        // Sums what the given goods cost, per asset type. The input maps item id to quantity, and
        // the quantity selects the price tier. Goods with no record, no item or no tier for that
        // quantity add nothing. While the experience mall is not unlocked, the result stays empty,
        // so CheckEnoughAsset_AndAction finds nothing to check. Example: money goods priced 100 at
        // rate 20 plus 50 at rate 0 give MONEY 80 + 50 = 130 and GIFTMONEY 20.
        Dictionary<RALSAVO.AssetType, int> prices = new Dictionary<RALSAVO.AssetType, int>();

        foreach (KeyValuePair<uint, uint> pair in goods)
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(pair.Key);
            if (kGoods == null || kGoods.item == null)
            {
                continue;
            }
            var p = kGoods.getPriceByQuantity(pair.Value);
            if (p == null)
            {
                continue;
            }
            if (Singleton<MissionProxy>.instance.GotExperienceMall())
            {
                Dictionary<RALSAVO.AssetType, int> pricePart = GetMoneyGoodsPrice(kGoods, (int)pair.Value);
                
                foreach (var p1 in pricePart)
                {
                    if (!prices.ContainsKey(p1.Key))
                    {
                        prices.Add(p1.Key, 0);
                    }
                    // Totals for each asset type, collected across all goods. A key is created at
                    // 0 the first time its asset type appears.
                    prices[p1.Key] += p1.Value;
                }
            }
        }
        return prices;
    }

    public static bool CheckEnoughAsset_AndAction(Dictionary<RALSAVO.AssetType, int> assetNeeds, System.Action action)
    {
        // Checks each needed asset against what the player owns. A shortfall in gift money can be
        // covered by real money. Any other shortfall ends the check with false and shows a
        // recharge panel or a "not enough" message. A true result means the check passed; the
        // action may still wait for the player to confirm in a message box.
        foreach (KeyValuePair<RALSAVO.AssetType, int> pair in assetNeeds)
        {
            int asset = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(pair.Key);
            if (asset < pair.Value)
            {
                // Gift money shortfall. If the real money held exceeds the missing amount, the
                // recharge panel opens and false is returned. Example: need 30, hold 10, money 50
                // gives a shortfall of 20, which is within 50, so the player is asked to confirm
                // spending 20 money.
                if (pair.Key == RALSAVO.AssetType.ASSET_GIFTMONEY)
                {
                    int rmb = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(RALSAVO.AssetType.ASSET_MONEY);
                    if (pair.Value - asset > rmb)
                    {
                        VipPayProxy.ShowRechangePanel();
                        return false;
                    }
                    else
                    {
                        if (action != null)
                        {
                            // When the stored "nontHintUseMoney" setting is non-zero, the
                            // confirmation is skipped and the action runs at once.
                            int mstSayOk = Util.GetInt("nontHintUseMoney");
                            if (mstSayOk == 0)
                            {
                                Singleton<MessageBoxManager>.instance.ShowMoneyConfirmBox(
                                    Singleton<StringTableReader>.instance.GetItem("confirm_use_money", pair.Value - asset), 
                                    delegate(MessageBoxManager.Result result)
                                {
                                    if (result == MessageBoxManager.Result.OK)
                                    {
                                        action();
                                    }
                                });
                            }
                            else
                            {
                                action();
                            }
                        }
                        // Returns true as soon as the gift money shortfall can be covered by
                        // money.
                        return true;
                    }
                }
                else if (pair.Key == RALSAVO.AssetType.ASSET_MONEY)
                {
                    VipPayProxy.ShowRechangePanel();
                    return false;
                }
                // Every asset type other than money and gift money reports its own name followed
                // by the "not_enough" text.
                string str = StoreLobbyProxy.GetAssetString(pair.Key);
                Singleton<MessageBoxManager>.instance.ShowMessage(str + Singleton<StringTableReader>.instance.GetItem("not_enough"));
                return false;
            }
        }
        if (action != null)
        {
            // Every need is covered. The confirm box appears only when real money above 0 is spent
            // and the hint setting is 0. Otherwise the action runs directly.
            if (Util.GetInt("nontHintUseMoney") == 0 && assetNeeds.ContainsKey(RALSAVO.AssetType.ASSET_MONEY) && assetNeeds[RALSAVO.AssetType.ASSET_MONEY] > 0)
            {
                Singleton<MessageBoxManager>.instance.ShowMoneyConfirmBox(
                Singleton<StringTableReader>.instance.GetItem("confirm_use_money_only", assetNeeds[RALSAVO.AssetType.ASSET_MONEY]),
                delegate(MessageBoxManager.Result result)
                {
                    if (result == MessageBoxManager.Result.OK)
                    {
                        action();
                    }
                });
            }
            else
            {
                action();
            }
        }
        return true;
    }
    #endregion
    #region CommonHelper
    public static string GetItemQuantityString(ItemData data, uint quantity)
    {
        // Quantity text for display. Count-based uses show the plain number. Timed goods show a
        // formatted duration, except int.MaxValue, which shows the open-ended text. An unknown use
        // logs an error and keeps the plain number set here.
        string strQuntity = quantity.ToString();
        if (data.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
            data.useMeans == GoodsUseMeans.EnmUseMeans_Trigger)
        {
            strQuntity = quantity.ToString();
        }
        else if (data.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps)
        {
            strQuntity = quantity.ToString();
        }
        else if (data.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps)
        {
            strQuntity = quantity.ToString();
        }
        else if (data.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            strQuntity = quantity.ToString();
        }
        else if (data.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            if (quantity == int.MaxValue)
            {
                strQuntity = Singleton<StringTableReader>.instance.GetItem("card_y_1");
            }
            else
            {
                strQuntity = DateTimeUtils.TimeFormat3((int)quantity);
            }
        }
        else
        {
            Debug.LogError("useMeans error!!");
        }
        return strQuntity;
    }

    public static string GetItemSmallIconPath(ItemData item)
    {
        // A chip has no icon of its own. It takes the icon of the item that Option[0] names,
        // resolved recursively. A chip with no option yields an empty path.
        if (item == null)
        {
            return string.Empty;
        }
        if (item.isChip)
        {
            if (item.Option == null || item.Option.Length <= 0)
            {
                return string.Empty;
            }
            ItemData itemToChip = Singleton<ItemReader>.instance.GetItem(item.Option[0]);
            return GetItemSmallIconPath(itemToChip);
        }
        else if (item.isPlayerType)
        {
            // Player-type goods and props or games share the buffer folder for small icons.
            // GetItemIconPath uses separate folders for the large icons.
            return "Icon/buffer/" + item.Icon;            
        }
        else if (item.isProps || item.isGames)
        {
            return "Icon/buffer/" + item.Icon;
        }
        else
        {
            // Any item that is neither a chip, player-type, props nor games logs an error and gets
            // an empty path.
            Debug.LogError("Icon Error");
            return string.Empty;
        }
    }
    public static string GetItemIconPath(ItemData item)
    {
        // Same chip resolution as GetItemSmallIconPath, but large icons come from the player and
        // props folders.
        if (item == null)
        {
            return string.Empty;
        }
        if (item.isChip)
        {
            if (item.Option == null || item.Option.Length <= 0)
            {
                return string.Empty;
            }
            ItemData itemToChip = Singleton<ItemReader>.instance.GetItem(item.Option[0]);
            return GetItemIconPath(itemToChip);
        }
        else if (item.isPlayerType)
        {
            return "Icon/player/" + item.Icon;
        }
        else if (item.isProps || item.isGames)
        {
            return "Icon/props/" + item.Icon;
        }
        else
        {
            Debug.LogError("Icon Error");
            return string.Empty;
        }
    }

    public static string GetGoodsMoneySprite(GoodsData goods)
    {
        if (goods == null)
        {
            return string.Empty;
        }
        // The sprite name starts as "money" and is changed only for game-coin goods. Goods paid in
        // neither currency log an error and still return "money".
        string spName = "money";
        if (goods.isMoney)
        {
            spName = "money";
        }
        else if (goods.isGameCoin)
        {
            spName = "goin";
        }
        else
        {
            Debug.LogError("GetGoodsMoneySprite !!!!!!!!!!!! ");
        }
        return spName;
    }

    public static string GetItemRaritySprite2(uint itemId)
    {
        // Rarity sprite name with an underscore. An item with no attribute or item record gives
        // "rarity_0". A chip resolves to the item it makes through GetItemRaritySpriteEx.
        // Otherwise the rarity is raised to at least 1, so rarity 0 gives "rarity_1" and rarity 3
        // gives "rarity_3".
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        ItemData itemData = Singleton<ItemReader>.instance.GetItem(itemId);
        string name = "rarity_0";
        if (kItem == null || itemData == null)
        {
            return name;
        }
        if (itemData.isChip)
        {
            uint itemId2 = Singleton<ItemReader>.instance.GetChipToItem(itemId);
            return GetItemRaritySpriteEx(itemId2);
        }
        int rarity = System.Math.Max(kItem.rarity, 1);
        name = "rarity_" + rarity;
        return name;
    }

    public static string GetItemRaritySprite(uint itemId)
    {
        return GetItemRaritySpriteEx(itemId);
    }

    public static int GetItemRarity(uint itemId)
    {
        // Numeric rarity, never below 1. Missing records give 1, and chips recurse to the item
        // they make. Example: a chip whose target has rarity 0 returns 1.
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        ItemData itemData = Singleton<ItemReader>.instance.GetItem(itemId);
        int rarity = 1;
        if (kItem == null || itemData == null)
        {
            return rarity;
        }
        if (itemData.isChip)
        {
            uint itemId2 = Singleton<ItemReader>.instance.GetChipToItem(itemId);
            return GetItemRarity(itemId2);
        }
        rarity = System.Math.Max(kItem.rarity, 1);
        return rarity;
    }

    public static string GetItemRaritySpriteEx(uint itemId)
    {
        // Rarity sprite name without an underscore, used by the store, cart, pay and ask-for rows.
        // Missing records give "rarity0". Chips recurse to their target item. Otherwise rarity 0
        // or 1 gives "rarity1" and rarity 4 gives "rarity4".
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        ItemData itemData = Singleton<ItemReader>.instance.GetItem(itemId);
        string name = "rarity0";
        if (kItem == null || itemData == null)
        {
            return name;
        }
        if (itemData.isChip)
        {
            uint itemId2 = Singleton<ItemReader>.instance.GetChipToItem(itemId);
            return GetItemRaritySpriteEx(itemId2);
        }
        int rarity = System.Math.Max(kItem.rarity, 1);
        name = "rarity" + rarity;
        return name;
    }

    public static string GetItemRarityName(uint itemId)
    {
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        if (kItem != null)
        {
            // Rarities 0 and 1 share the common name. Rarities 2 to 6 map to the keys Rarity_1 to
            // Rarity_5, one lower than the rarity. Any other value, and a missing record, also
            // gives the common name.
            switch (kItem.rarity)
            {
                case 0:
                case 1:
                    return Singleton<StringTableReader>.instance.GetItem("common");
                case 2:
                    return Singleton<StringTableReader>.instance.GetItem("Rarity_1");
                case 3:
                    return Singleton<StringTableReader>.instance.GetItem("Rarity_2");
                case 4:
                    return Singleton<StringTableReader>.instance.GetItem("Rarity_3");
                case 5:
                    return Singleton<StringTableReader>.instance.GetItem("Rarity_4");
                case 6:
                    return Singleton<StringTableReader>.instance.GetItem("Rarity_5");
                default:
                    break;
            }
        }
        return Singleton<StringTableReader>.instance.GetItem("common");
    }

    public static Color GetItemRarityEffectColor(uint itemId)
    {
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        if (kItem != null)
        {
            // Effect colour for a name, by rarity. Rarities 0 to 4 have fixed colours, with 0 and
            // 1 sharing one. Higher rarities and missing records fall back to white. T_ShowItem
            // uses this for nameEffectColor.
            switch (kItem.rarity)
            {
                case 0:
                case 1:
                    return GameUtils.IntToColor(0x225F00FF);
                case 2:
                    return GameUtils.IntToColor(0x075688FF);
                case 3:
                    return GameUtils.IntToColor(0x720882FF);
                case 4:
                    return GameUtils.IntToColor(0x70270CFF);
                default:
                    break;
            }
        }
        return Color.white;
    }

    public static Color GetItemRarityColor(uint itemId)
    {
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        if (kItem != null)
        {
            // Main name colour, with the same rarity ranges and white fallback as
            // GetItemRarityEffectColor. T_ShowItem uses this for nameColor.
            switch (kItem.rarity)
            {
                case 0:
                case 1:
                    return GameUtils.IntToColor(0x3CFF07FF);
                case 2:
                    return GameUtils.IntToColor(0xA6FAFFFF);
                case 3:
                    return GameUtils.IntToColor(0xF8CAFFFF);
                case 4:
                    return GameUtils.IntToColor(0xFFB74FFF);
                default:
                    break;
            }
        }
        return Color.white;
    }    

    public static int GetChipCompConsume(ItemData kItemData) 
    {
        // The amount is looked up from the rarity of the item the chip makes, not from the chip
        // itself. Non-chips and missing records give 0. Rarity 0 or 1 gives 10, 2 gives 20, 3
        // gives 30, 4 gives 50 and 5 gives 70. Anything else gives 0.
        if (kItemData == null || !kItemData.isChip)
        {
            return 0;
        }
        uint itemId2 = Singleton<ItemReader>.instance.GetChipToItem(kItemData.Id);
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId2));
        if (kItem == null)
        {
            return 0;
        }
        if (kItem.rarity == 0 || kItem.rarity == 1)
        {
            return 10;
        }
        else if (kItem.rarity == 2)
        {
            return 20;
        }
        else if (kItem.rarity == 3)
        {
            return 30;
        }
        else if (kItem.rarity == 4)
        {
            return 50;
        }
        else if (kItem.rarity == 5)
        {
            return 70;
        }
        return 0;
    }

    public static int GetMoneyGoodsRate(GoodsData kGoods)
    {
        // Percentage of a money price that GetMoneyGoodsPrice moves into ASSET_GIFTMONEY. Only
        // money-priced goods qualify. A ScoreLimitReader entry for the item takes priority over
        // every rule below.
        if (kGoods == null || kGoods.item == null || !kGoods.isMoney)
        {
            return 0;
        }

        var tmp = Singleton<ScoreLimitReader>.instance.GetItem(kGoods.item.Id);
        if (tmp != null)
        {
            return tmp.scoreRate;
        }

        // Without such an entry, only cloth and beauty items get a rate, and it falls as rarity
        // rises: 0 or 1 gives 100, 2 gives 80, 3 gives 50 and 4 gives 20. Everything else gives 0.
        if (!kGoods.item.isCloth && !kGoods.item.isBeauty )
        {
            return 0;
        }
        ItemAttributeReader.TInfo kItem = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)kGoods.item.Id));
        if (kItem == null)
        {
            return 0;
        }
        if (kItem.rarity == 0 || kItem.rarity == 1)
        {
            return 100;
        }
        else if (kItem.rarity == 2)
        {
            return 80;
        }
        else if (kItem.rarity == 3)
        {
            return 50;
        }
        else if (kItem.rarity == 4)
        {
            return 20;
        }
        return 0;
    }

    public static Dictionary<RALSAVO.AssetType, int> GetMoneyGoodsPrice(GoodsData kGoods, int iQuantity)
    {
        // Splits the price for the given quantity by asset type. Missing goods or a missing tier
        // give an empty map. Game-coin goods produce only ASSET_COIN.
        Dictionary<RALSAVO.AssetType, int> kPriceData = new Dictionary<RALSAVO.AssetType, int>();
        if (kGoods == null)
        {
            return kPriceData;
        }
        var price = kGoods.getPriceByQuantity((uint)iQuantity);
        if (price == null)
        {
            return kPriceData;
        }
        if (kGoods.isMoney)
        {
            // The gift part is the money price times the rate divided by 100, using integer
            // division, and the remainder stays as money. Example: price 250 at rate 80 gives 200
            // gift money and 50 money. Price 99 at rate 50 gives 49 gift money and 50 money. Money
            // goods always set both keys, even when one of them is 0.
            int rate = GetMoneyGoodsRate(kGoods);
            int moneyNum = price.money;
            int elongNum = moneyNum * rate / 100;
            moneyNum-=elongNum;
            kPriceData[RALSAVO.AssetType.ASSET_MONEY] = moneyNum;
            kPriceData[RALSAVO.AssetType.ASSET_GIFTMONEY] = elongNum;
            return kPriceData;
        }
        else if (kGoods.isGameCoin)
        {
            kPriceData[RALSAVO.AssetType.ASSET_COIN] = price.gCoin;
        }
        else
        {
            // Goods paid in neither money nor game coin log an error and return an empty map.
            Debug.LogError("未处理的货币类型！！");
        }
        return kPriceData;
    }

    public static string GetItemName(ItemData kItemData)
    {
        if (kItemData == null)
        {
            return string.Empty;
        }
        // A chip is named after the item it makes, followed by the "clip" text. If that item
        // cannot be found, the name is empty.
        if (kItemData.isChip)
        {
            uint itemId2 = Singleton<ItemReader>.instance.GetChipToItem(kItemData.Id);
            ItemData data = Singleton<ItemReader>.instance.GetItem(itemId2);
            if (data != null)
            {
                return data.Name + " " +Singleton<StringTableReader>.instance.GetItem("clip");
            }
        }
        else
        {
            return kItemData.Name;
        }
        return string.Empty;
    }

    public static void PlayTryonAnimation(Player player, uint itemID)
    {
        if (player == null)
        {
            return;
        }
        // Plays a body animation and a face animation chosen by the item's cloth part. Items
        // without a part, or missing items, do nothing.
        ItemData kItemData = Singleton<ItemReader>.instance.GetItem(itemID);
        if (kItemData == null)
        {
            return;
        }
        uint part = kItemData.GetItemClothPart();
        if (part == ClothPartPolicy.NOTAPART )
        {
            return;
        }
        // Default pair, kept for jacket, suit, glove and any part not handled below. Hair, pant
        // and shoes each replace both ids.
        int iAniId = 56;
        int iFaceAni = 111;
        if (part == ClothPartPolicy.HAIR)
        {
            iAniId = 53;
            iFaceAni = 110;
        }
        else if (part == ClothPartPolicy.JACKET)
        {
            // 使用默认动作
        }
        else if (part == ClothPartPolicy.PANT)
        {
            iAniId = 52;
            iFaceAni = 112;
        }
        else if (part == ClothPartPolicy.SHOES)
        {
            iAniId = 54;
            iFaceAni = 113;
        }
        else if (part == ClothPartPolicy.SUIT)
        {
            // 使用默认动作
        }
        else if (part == ClothPartPolicy.GLOVE)
        {
            // 使用默认动作
        }
        else if (part == ClothPartPolicy.Beauty)
        {
            // Beauty items pick their own pair only for left-hand or right-hand items. Other
            // beauty items keep the default pair.
            if (kItemData.isLHand)
            {
                iAniId = 50;
                iFaceAni = 114;
            }
            else if (kItemData.isRHand)
            {
                iAniId = 51;
                iFaceAni = 115;
            }
        }
        player.PlayAnimation(iAniId, 1, true);
        player.PlayFaceAnimation(iFaceAni, 1, false);
    }

    public static float[] ItemStyleBarValues(uint itemId)
    {
        // Turns each style value into a bar fill. A positive s gives 1 - (150 - s) / 300, so s =
        // 150 gives 1 and s = 30 gives 0.6. A zero or negative s gives (150 - s) / 300, so s = 0
        // gives 0.5 and s = -60 gives 0.7. Returns null when the item has no style entry or no
        // styles.
        ItemStyleReader.TInfo kItemStyle = Singleton<ItemStyleReader>.instance.GetItem(new ItemStyleReader.TKey(itemId));
        if (kItemStyle == null || kItemStyle.styles.Count <= 0)
        {
            return null;
        }
        float[] fBarValues = new float[kItemStyle.styles.Count];
        for (int i = 0; i < kItemStyle.styles.Count; ++i)
        {
            if (kItemStyle.styles[i] > 0)
            {
                fBarValues[i] = 1 - (150 - kItemStyle.styles[i]) / 300f;
            }
            else
            {
                fBarValues[i] = (150 - kItemStyle.styles[i]) / 300f;
            }
        }
        return fBarValues;
    }

    public static string[] ItemMainStyleDesc(uint itemId)
    {
        ItemStyleReader.TInfo kItemStyle = Singleton<ItemStyleReader>.instance.GetItem(new ItemStyleReader.TKey(itemId));
        if (kItemStyle == null || kItemStyle.styles.Count <= 0)
        {
            return null;
        }
        // Only the first three styles get text. For each, a positive value picks the first key and
        // zero or a negative value picks the second. Any entries past index 2 stay null.
        string[] strs = new string[kItemStyle.styles.Count];
        for (int i = 0; i < kItemStyle.styles.Count; ++i)
        {
            if (i == 0)
            {
                strs[i] = kItemStyle.styles[i] > 0 ? Singleton<StringTableReader>.instance.GetItem("formal") : Singleton<StringTableReader>.instance.GetItem("relaxation");
            }
            else if (i == 1)
            {
                strs[i] = kItemStyle.styles[i] > 0 ? Singleton<StringTableReader>.instance.GetItem("mature") : Singleton<StringTableReader>.instance.GetItem("youth");
            }
            else if (i == 2)
            {
                strs[i] = kItemStyle.styles[i] > 0 ? Singleton<StringTableReader>.instance.GetItem("ancients") : Singleton<StringTableReader>.instance.GetItem("fashion");
            }
        }
        return strs;
    }

    public static int[] ItemAttributeValues(uint itemId, int iRank, int iLevel = 0)
    {
        // Returns six values: strength first, then the five attribute columns. Null is returned
        // when the item has no attribute record, or when the strength table has no row for iLevel
        // itself.
        ItemAttributeReader.TInfo kItemAttribute = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId));
        if (kItemAttribute == null)
        {
            return null;
        }
        ItemStrengthReader.TInfo kItemStrength = Singleton<ItemStrengthReader>.instance.GetItem(new ItemStrengthReader.TKey(iLevel));
        if (kItemStrength == null)
        {
            return null;
        }
        int totalPer = 0;
        // Adds the strength percentages of levels 0 to iLevel - 1 and stops at the first missing
        // row. Example: base strength 200, with level 0 giving 5 and level 1 giving 10, at iLevel
        // 2 makes 15 percent, so 200 + 200 * 15 / 100 = 230.
        for (int i = 0; i < iLevel; ++i)
        {
            ItemStrengthReader.TInfo kItemStrength2 = Singleton<ItemStrengthReader>.instance.GetItem(new ItemStrengthReader.TKey(i));
            
            if (kItemStrength2 == null)
            {
                break;
            }
            totalPer += kItemStrength2.man;
        }
        int baseMan = kItemAttribute.man;
        int man = baseMan + baseMan * totalPer / 100;
        int[] values = new int[] { man, 0, 0, 0, 0, 0 };
        // Sums the attribute rows 0 to iRank - 1 into slots 1 to 5, so iRank must not exceed the
        // number of rows in attrs.
        for (int i = 0; i < iRank; ++i)
        {
            values[1] += kItemAttribute.attrs[i, 0];
            values[2] += kItemAttribute.attrs[i, 1];
            values[3] += kItemAttribute.attrs[i, 2];
            values[4] += kItemAttribute.attrs[i, 3];
            values[5] += kItemAttribute.attrs[i, 4];
        }
        return values;
    }

    public static int[] CompareAttributeDiffs(ulong insId1, ulong insId2)
    {
        RALSAVO.ItemUnit unit1 = Singleton<ItemProxy>.instance.GetItemUnit(insId1);
        RALSAVO.ItemUnit unit2 = Singleton<ItemProxy>.instance.GetItemUnit(insId2);
        // Returns unit1 minus unit2 for strength, intelligence-style and the other four stats, in
        // that fixed order. Null is returned when either owned unit or its attributes is missing.
        if (unit1 == null || unit2 == null || unit1.stItemAttr == null || unit2.stItemAttr == null)
        {
            return null;
        }
        
        int[] attrDiff = new int[] { unit1.stItemAttr.nMan - unit2.stItemAttr.nMan,
                                     unit1.stItemAttr.nInt - unit2.stItemAttr.nInt,
                                     unit1.stItemAttr.nDex - unit2.stItemAttr.nDex,
                                     unit1.stItemAttr.nPer - unit2.stItemAttr.nPer,
                                     unit1.stItemAttr.nCha - unit2.stItemAttr.nCha,
                                     unit1.stItemAttr.nFee - unit2.stItemAttr.nFee };

        return attrDiff;
    }

    public static int[] CompareAttributeDiffs(uint itemId1, ulong insId2)
    {
        RALSAVO.ItemUnit unit = Singleton<ItemProxy>.instance.GetItemUnit(insId2);
        if (unit == null)
        {
            return null;
        }
        ItemAttributeReader.TInfo kItemAttribute = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)itemId1));
        if (kItemAttribute == null)
        {
            return null;
        }
        // The table item is measured at its own rank and at level 0, then the owned unit's stats
        // are subtracted in the same order as the other overload.
        int[] attrsForItem = ItemAttributeValues(itemId1, kItemAttribute.rank, 0);
        if (attrsForItem == null)
        {
            return null;
        }
        int[] attrDiff = new int[] { attrsForItem[0] - unit.stItemAttr.nMan,
                                     attrsForItem[1] - unit.stItemAttr.nInt,
                                     attrsForItem[2] - unit.stItemAttr.nDex,
                                     attrsForItem[3] - unit.stItemAttr.nPer,
                                     attrsForItem[4] - unit.stItemAttr.nCha,
                                     attrsForItem[5] - unit.stItemAttr.nFee };
        return attrDiff;
    }

    public static bool ItemHasLabel(uint itemId, List<int> labels)
    {
        // Every requested label must match; one mismatch returns false. A null or empty label list
        // returns true. An item with no style entry, or fewer than three styles, fails any
        // non-empty request.
        if (labels != null && labels.Count > 0)
        {
            ItemStyleReader.TInfo itemStyle = Singleton<ItemStyleReader>.instance.GetItem(new ItemStyleReader.TKey(itemId));
            if (itemStyle == null || itemStyle.styles.Count < 3)
            {
                return false;
            }
            for (int i = 0; i < labels.Count; ++i)
            {
                // Labels 1 to 6 are sign tests on the three style axes. An odd label needs a
                // positive value and an even label needs a negative value, on axis (label - 1) /
                // 2, so a zero value fails both. Example: labels {1, 4} need styles[0] > 0 and
                // styles[1] < 0.
                if (labels[i] >= 1 && labels[i] <= 6)
                {
                    if (labels[i] == 1 && itemStyle.styles[0] <= 0)
                    {
                        return false;
                    }
                    if (labels[i] == 2 && itemStyle.styles[0] >= 0)
                    {
                        return false;
                    }
                    if (labels[i] == 3 && itemStyle.styles[1] <= 0)
                    {
                        return false;
                    }
                    if (labels[i] == 4 && itemStyle.styles[1] >= 0)
                    {
                        return false;
                    }
                    if (labels[i] == 5 && itemStyle.styles[2] <= 0)
                    {
                        return false;
                    }
                    if (labels[i] == 6 && itemStyle.styles[2] >= 0)
                    {
                        return false;
                    }
                }
                else
                {
                    // Any other label must appear in the item's own label list.
                    bool bFind = false;
                    for (int j = 0; j < itemStyle.labels.Count; ++j)
                    {
                        if (labels[i] == itemStyle.labels[j])
                        {
                            bFind = true;
                            break;
                        }
                    }
                    if (!bFind)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        return true;
    }

    #endregion

    #region Action Funcs...
    private void InitFilter()
    {
        // Each group's filter buttons, in display order, always starting with All. New uses Item2,
        // which excludes cloth, beauty and boxes, while NotSale uses Item, which needs props that
        // are not boxes. The two predicates differ in AvatarTypeFilter.
        m_Filters.Add(StoreGroupType.New, new List<FilterInfo>());
        m_Filters[StoreGroupType.New].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
        m_Filters[StoreGroupType.New].Add(new FilterInfo(ItemFilterType.Cloth, "cloth", Singleton<StringTableReader>.instance.GetItem("Clothing")));
        m_Filters[StoreGroupType.New].Add(new FilterInfo(ItemFilterType.Beauty, "beauty", Singleton<StringTableReader>.instance.GetItem("Ornament")));
        m_Filters[StoreGroupType.New].Add(new FilterInfo(ItemFilterType.Item2, "item", Singleton<StringTableReader>.instance.GetItem("Item")));

        m_Filters.Add(StoreGroupType.Cloth, new List<FilterInfo>());
        m_Filters[StoreGroupType.Cloth].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
        m_Filters[StoreGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Hair, "hair", Singleton<StringTableReader>.instance.GetItem("Hair")));
        m_Filters[StoreGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Jacket, "jacket", Singleton<StringTableReader>.instance.GetItem("Jacket")));
        m_Filters[StoreGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Pants, "pants", Singleton<StringTableReader>.instance.GetItem("Pants")));
        m_Filters[StoreGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Shoe, "shoe", Singleton<StringTableReader>.instance.GetItem("Shoe")));
        m_Filters[StoreGroupType.Cloth].Add(new FilterInfo(ItemFilterType.Suit, "suit", Singleton<StringTableReader>.instance.GetItem("Suit")));

        m_Filters.Add(StoreGroupType.Beauty, new List<FilterInfo>());
        m_Filters[StoreGroupType.Beauty].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
        m_Filters[StoreGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Head, "face_beauty", Singleton<StringTableReader>.instance.GetItem("Facing")));
        m_Filters[StoreGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Body, "body", Singleton<StringTableReader>.instance.GetItem("Body")));
        m_Filters[StoreGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Handy, "handy", Singleton<StringTableReader>.instance.GetItem("Handy")));
        m_Filters[StoreGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Sprite, "sprite", Singleton<StringTableReader>.instance.GetItem("Sprite")));
        m_Filters[StoreGroupType.Beauty].Add(new FilterInfo(ItemFilterType.Wing, "wing", Singleton<StringTableReader>.instance.GetItem("Wing")));

        m_Filters.Add(StoreGroupType.Item, new List<FilterInfo>());
        m_Filters[StoreGroupType.Item].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
        m_Filters[StoreGroupType.Item].Add(new FilterInfo(ItemFilterType.Item2, "item", Singleton<StringTableReader>.instance.GetItem("Item")));
        m_Filters[StoreGroupType.Item].Add(new FilterInfo(ItemFilterType.Treasure, "treasure", Singleton<StringTableReader>.instance.GetItem("Treasure")));

        m_Filters.Add(StoreGroupType.NotSale, new List<FilterInfo>());
        m_Filters[StoreGroupType.NotSale].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
        m_Filters[StoreGroupType.NotSale].Add(new FilterInfo(ItemFilterType.Cloth, "cloth", Singleton<StringTableReader>.instance.GetItem("Clothing")));
        m_Filters[StoreGroupType.NotSale].Add(new FilterInfo(ItemFilterType.Beauty, "beauty", Singleton<StringTableReader>.instance.GetItem("Ornament")));
        m_Filters[StoreGroupType.NotSale].Add(new FilterInfo(ItemFilterType.Item, "item", Singleton<StringTableReader>.instance.GetItem("Item")));

        m_Filters.Add(StoreGroupType.Experience, new List<FilterInfo>());
        m_Filters[StoreGroupType.Experience].Add(new FilterInfo(ItemFilterType.All, "all", Singleton<StringTableReader>.instance.GetItem("All")));
        m_Filters[StoreGroupType.Experience].Add(new FilterInfo(ItemFilterType.Cloth, "cloth", Singleton<StringTableReader>.instance.GetItem("Clothing")));
    }

    public void RegisterEvent()
    {
        // Panel actions are added with +=, so calling RegisterEvent twice would run every handler
        // twice. The AskForPanel actions further down are assigned with =, which replaces any
        // earlier handler.
        BuyBagPanel.Action_BagChanged                       += BuyBagSelectedChanged;
        BuyBagPanel.Action_Buy                              += BuyBagBuy;

        StorePanel.Action_ClickedGoods                      += ClickedGoods;
        StorePanel.Action_HintDownLoad                      += HintDownLoad;
        StorePanel.Action_TypeChanged                       += GroupTypeChanged;
        StorePanel.Action_Exit                              += TryExitStorePanel;
        StorePanel.Action_Destroy                           += DestroyStorePanel;
        StorePanel.Action_SwitchGender                      += SwitchGender;
        StorePanel.Action_Cart                              += AddCart;
        StorePanel.Action_Buy                               += BuyGoods;
        StorePanel.Action_GotoPay                           += GotoPay;
        StorePanel.Action_GotoCart                          += GotoCart;
        StorePanel.Action_GotoSetting                       += GotoSetting;
        StorePanel.Action_AvatarSort                        += ShowAvatarSort;
        StorePanel.Action_StoreType                         += StoreType;
        StorePanel.Action_Restore                           += DoRestore;
        StorePanel.Action_Search                            += DoSearch;
        StorePanel.Action_PriceSort                         += DoPriceSort;
        StorePanel.Action_ShowGoodsItem                     += StoreShowGoodsItem;
        StorePanel.Action_AnimationTest                     += AnimationTest;
        StorePanel.Action_Filter                            += DoAvatarFilter;
        StorePanel.Action_AvatarExpOver                     += AvatarExpOver;

        AskForPanel.Action_DetailInfo = AskForDetailInfo;
        AskForPanel.Action_Reject = AskForReject;
        AskForPanel.Action_Pay = AskForPay;
        AskForPanel.Action_Ingore = AskForIngore;

        // Server replies and notifications are routed by message id to the handlers that update
        // favour, experience counts and ask-for state.
        SingletonBehaviour<NetworkManager>.instance.Register(System.Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_UPDATEFAVOUR_RESP),      Resp_UpdateFavour);
        SingletonBehaviour<NetworkManager>.instance.Register(System.Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_EXPERINFO_NOTI), Noti_ExperInfo);
        SingletonBehaviour<NetworkManager>.instance.Register(System.Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_ASKFOR_NOTI), Noti_AskFor);
        SingletonBehaviour<NetworkManager>.instance.Register(System.Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_ANSWERASKFOR_NOTI), Noti_AnswerAskFor);

        // After any package finishes loading, items cached as not local (false) are set back to
        // unknown (null), so the next HasLocalItem call checks the file again. Items cached as
        // present stay cached.
        WeakAction.Add<int>(SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction, (int packageid) =>
            {
                foreach (var pair in Singleton<ItemReader>.instance.datas)
                {
                    if (pair.Value.hasLocal == false)
                    {
                        pair.Value.hasLocal = null;
                    }
                }
            });
    }

    public void AnimationTest()
    {
        if (m_CurPlayer == null)
        {
            return;
        }
        // Cycles through three fixed effect ids for each gender on every call, wrapping the index
        // before use, and plays the effect on the current player. Does nothing without a current
        // player.
        int aniId = 0;
        if (m_CurPlayer.mGender == GenderPolicy.MALE)
        {
            int[] actions = new int[] { 6, 7, 10 };
            if (testBoyIndex >= actions.Length)
            {
                testBoyIndex = 0;
            }
            aniId = actions[testBoyIndex];
            alvatro.DebugerLog.Log("testBoyAnimaiton: testBoyIndex = " + testBoyIndex + ", nAnimationID: " + aniId);
            testBoyIndex++;
        }
        else
        {
            int[] actions = new int[] { 8, 9, 11 };
            if (testGirlIndex >= actions.Length)
            {
                testGirlIndex = 0;
            }
            aniId = actions[testGirlIndex];
            alvatro.DebugerLog.Log("testBoyAnimaiton: testBoyIndex = " + testGirlIndex + ", nAnimationID: " + aniId);
            testGirlIndex++;
        }
        SingletonMonoBehaviour<EffectManager>.instance.PlayEffectWithoutIndex(aniId, m_CurPlayer.gameObject);
    }

    public static bool? HasLocalItem(ItemData item)
    {
        // The local-file check result is cached on the item. A cached true or false is returned as
        // is, and only a null cache triggers CheckItemFileInLocal. A null item returns false
        // without caching.
        if (item == null)
        {
            return false;
        }
        if (item.hasLocal == null)
        {
            item.hasLocal = SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal(item.Id);
        }
        return item.hasLocal;
    }

    /// <summary>
    /// 客户端自定义排序：本地是否存在 > 价格排序 > 上架时间(降序) > 时装、饰品、道具 > 分组排序(降序) > 套装(降序) > 部位
    /// </summary>
    int Sort_Goods(uint a, uint b)
    {
        // Comparison for List.Sort over goods ids. Negative puts a first. Goods with no record,
        // and then goods with no item, sort after those that have one. The local-file rule applies
        // only while the total package is absent.
        GoodsData data1 = Singleton<GoodsReader>.instance.GetItem(a);
        GoodsData data2 = Singleton<GoodsReader>.instance.GetItem(b);

        if (data1 == null || data2 == null )
        {
            return data1 == null && data2 == null ? 0 : (data1 == null ? 1 : -1);
        }
        if (data1.item == null || data2.item == null)
        {
            return data1.item == null && data2.item == null ? 0 : (data1.item == null ? 1 : -1);
        }
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Total))
        {
            var local1 = HasLocalItem(data1.item);
            var local2 = HasLocalItem(data2.item);
            {
                if (local1 != local2)
                {
                    // local1 and local2 are bool?; a null value (unknown) sorts after a known one.
                    if (local1 == true || local2 == null) return -1;
                    else return 1;
                }
            }
        }

        // Price ordering applies only when a price sort is chosen. Money prices are compared
        // first, and game-coin prices only when the money prices are equal. Down puts the higher
        // price first, Up the lower. Equal prices fall through to the rules below.
        if (m_ePriceSort != PriceSort.Default)
        {
            if (data1.defaultPrice.money != data2.defaultPrice.money)
            {
                if (m_ePriceSort == PriceSort.Down)
                {
                    return data1.defaultPrice.money > data2.defaultPrice.money ? -1 : 1;
                }
                else if (m_ePriceSort == PriceSort.Up)
                {
                    return data1.defaultPrice.money < data2.defaultPrice.money ? -1 : 1;
                }
            }
            else if (data1.defaultPrice.gCoin != data2.defaultPrice.gCoin)
            {
                if (m_ePriceSort == PriceSort.Down)
                {
                    return data1.defaultPrice.gCoin > data2.defaultPrice.gCoin ? -1 : 1;
                }
                else if (m_ePriceSort == PriceSort.Up)
                {
                    return data1.defaultPrice.gCoin < data2.defaultPrice.gCoin ? -1 : 1;
                }
            }
        }

        // Later sale times come first, then cloth before other goods, then beauty, then props.
        if (data1.OnSaleTime != data2.OnSaleTime)
        {
            return data1.OnSaleTime > data2.OnSaleTime ? -1 : 1;
        }

        if (data1.item.isCloth != data2.item.isCloth)
        {
            return data1.item.isCloth ? -1 : 1;
        }
        if (data1.item.isBeauty != data2.item.isBeauty)
        {
            return data1.item.isBeauty ? -1 : 1;
        }

        if (data1.item.isProps != data2.item.isProps)
        {
                return data1.item.isProps ? -1 : 1;
        }

        // Higher Sort values and then higher SuitID values come first. The final part order is
        // hair, suit, jacket, pant and shoes. Goods equal on every rule compare as 0.
        if (data1.Sort != data2.Sort)
        {
            return data1.Sort > data2.Sort ? -1 : 1;
        }

        if (data1.item.SuitID != data2.item.SuitID)
        {
            return data1.item.SuitID > data2.item.SuitID ? -1 : 1;
        }

        if (data1.item.isHair != data2.item.isHair)
        {
            return data1.item.isHair ? -1 : 1;
        }
        if (data1.item.isSuit != data2.item.isSuit)
        {
            return data1.item.isSuit ? -1 : 1;
        }
        if (data1.item.isJacket != data2.item.isJacket)
        {
            return data1.item.isJacket ? -1 : 1;
        }
        if (data1.item.isPant != data2.item.isPant)
        {
            return data1.item.isPant ? -1 : 1;
        }
        if (data1.item.isShoes != data2.item.isShoes)
        {
            return data1.item.isShoes ? -1 : 1;
        }
        return 0;
    }
    #region Bag
    public void BuyBagSlot()
    {
        // Opens the bag purchase panel and selects the first slot not yet bought. Example:
        // m_BuyedBag {true, false, false} selects slot 1. If every slot has been bought, slot 0 is
        // selected. Bought slots are grayed.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.BuyBagPanel, (GameObject go) =>
            {
                var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BuyBagPanel>(UIPath.BuyBagPanel);
                if (panel == null)
                {
                    return;
                }
                m_iSelectBagItemIndex = -1;
                for (int i = 0; i < m_BuyedBag.Length; ++i)
                {
                    panel.SetBagGray(i, m_BuyedBag[i]);
                    if (m_iSelectBagItemIndex == -1 && !m_BuyedBag[i])
                    {
                        m_iSelectBagItemIndex = i;
                    }
                }
                if (m_iSelectBagItemIndex == -1)
                {
                    m_iSelectBagItemIndex = 0;
                }
                panel.SelectBag(m_iSelectBagItemIndex);
                // Fills the detail area for the selected slot before the slot icons are set.
                BuyBagSelectedChanged(m_iSelectBagItemIndex);

                for (int i = 0; i < m_BagItemId.Length; ++i)
                {
                    panel.SetBagItem(i, (uint)m_BagItemId[i]);
                }
            });
    }

    private void BuyBagSelectedChanged(int iSelectBagItemIndex)
    {
        if (m_iSelectBagItemIndex < 0 || m_iSelectBagItemIndex >= m_BagItemId.Length)
        {
            return;
        }
        if (m_iSelectBagItemIndex < 0 || m_iSelectBagItemIndex >= m_BuyedBag.Length)
        {
            return;
        }

        // Shows the description, price, currency sprite, rarity and icon of the goods in the
        // selected slot, and grays the buy button when that slot has already been bought.
        m_iSelectBagItemIndex = iSelectBagItemIndex;
        var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<BuyBagPanel>(UIPath.BuyBagPanel);
        if (panel == null)
        {
            return;
        }
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem((uint)m_BagItemId[m_iSelectBagItemIndex]);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }
        string strRaritySprite = GetItemRaritySprite(kGoods.ID);
        string strIconPath = GetItemIconPath(kGoods.item);
        int price = kGoods.getDefaultPriceNum();
        string moneySprite = GetGoodsMoneySprite(kGoods);
        bool gray = m_BuyedBag[m_iSelectBagItemIndex];
        panel.SetItem(kGoods.item.Desc, moneySprite, price.ToString(), strRaritySprite, strIconPath);
        panel.SetBuyGray(gray);
    }

    private void BuyBagBuy()
    {
        // Buys one unit of the selected slot's goods. The callback is stored as m_BuyCallback, and
        // only a successful Resp_Buy runs it: it closes the panel and marks the slot bought. The
        // slot index is read when the callback runs.
        if (m_iSelectBagItemIndex < 0 || m_iSelectBagItemIndex >= m_BagItemId.Length)
        {
            return;
        }
        Req_BuySingle(0, (uint)m_BagItemId[m_iSelectBagItemIndex], 1, ()=>
        {
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.BuyBagPanel, false);
            m_BuyedBag[m_iSelectBagItemIndex] = true;
        });
    }    
    #endregion
    #region Sort
    /// <summary>
    /// Picking a category rebuilds the group's list through DoAvatarFilter with the chosen filter
    /// after the sort button has been updated.
    /// </summary>
    void DoAvatarSort(int i)
    {
        // Sets the filter first so that UpdateStoreAvatarSort and DoAvatarFilter both see the new
        // type.
        m_eFilterType = (ItemFilterType)i;
        UpdateStoreAvatarSort();
        DoAvatarFilter(m_eFilterType);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarSortPanel, false);
    }
    public static bool AvatarTypeFilter(ItemFilterType eSortType, ItemData item)
    {
        // An item must be non-null for every type except All. Part filters combine the same flags
        // used by PlayTryOnSound and GetItemTypeString. Clip also accepts one fixed item id
        // besides chips. Any type without a case, including future ones, matches nothing.
        switch (eSortType)
        {
            case ItemFilterType.All:
                return true;
            case ItemFilterType.Hair:
                return item.isHair;
            case ItemFilterType.Jacket:
                return item.isJacket;
            case ItemFilterType.Pants:
                return item.isPant;
            case ItemFilterType.Shoe:
                return item.isShoes;
            case ItemFilterType.Suit:
                return item.isSuit;
            case ItemFilterType.Head:
                return item.isTop || item.isFace || item.isFaceExp || item.isGlass || item.isMouth || item.isEar || item.isFaceMask;
            case ItemFilterType.Body:
                return item.isBody || item.isBack || item.isTail;
            case ItemFilterType.Sprite:
                return item.isLShoulder || item.isRShoulder;
            case ItemFilterType.Handy:
                return item.isLHand || item.isRHand || item.isGlove || item.isRing;
            case ItemFilterType.Wing:
                return item.isWing;
            case ItemFilterType.Item:
                return item.isProps && !item.isBox;
            case ItemFilterType.Treasure:
                return item.isBox;
            case ItemFilterType.Item2:
                return !item.isCloth && !item.isBeauty && !item.isBox;
            case ItemFilterType.Cloth:
                return item.isCloth;
            case ItemFilterType.Beauty:
                return item.isBeauty;
            case ItemFilterType.Material:
                return item.isMaterial;
            case ItemFilterType.Clip:
                return item.isChip || item.Id == 3513;

            default:
                return false;
        }
    }

    public static string GetItemTypeString(ItemData item)
    {
        if (item == null)
        {
            return string.Empty;
        }
        // Cloth and beauty items are named by their first matching part flag. Other items are
        // checked as material, chip, action card and then box. Anything that matches none of
        // these, including a cloth item without a part flag, gets the "Other" text.
        if (item.isCloth || item.isBeauty)
        {
            if (item.isHair )
            {
                return Singleton<StringTableReader>.instance.GetItem("Hair");
            }
            else if (item.isJacket )
            {
                return Singleton<StringTableReader>.instance.GetItem("Jacket");
            }
            else if (item.isPant )
            {
                return Singleton<StringTableReader>.instance.GetItem("Pants");
            }
            else if (item.isShoes )
            {
                return Singleton<StringTableReader>.instance.GetItem("Shoe");
            }
            else if (item.isSuit )
            {
                return Singleton<StringTableReader>.instance.GetItem("Suit");
            }
            else if (item.isTop || item.isFace || item.isFaceExp || item.isGlass || item.isMouth || item.isEar || item.isFaceMask )
            {
                return Singleton<StringTableReader>.instance.GetItem("Head");
            }
            else if (item.isBody || item.isBack || item.isTail )
            {
                return Singleton<StringTableReader>.instance.GetItem("Body");
            }
            else if (item.isLShoulder || item.isRShoulder )
            {
                return Singleton<StringTableReader>.instance.GetItem("Sprite");
            }
            else if (item.isLHand || item.isRHand || item.isGlove || item.isRing )
            {
                return Singleton<StringTableReader>.instance.GetItem("Handy");
            }
            else if (item.isWing )
            {
                return Singleton<StringTableReader>.instance.GetItem("Wing");
            }
        }
        else
        {
            if (item.isMaterial)
            {
                return Singleton<StringTableReader>.instance.GetItem("material");
            }
            else if (item.isChip)
            {
                return Singleton<StringTableReader>.instance.GetItem("Clothing") + Singleton<StringTableReader>.instance.GetItem("clip");
            }
            else if (item.isActionCard)
            {
                return Singleton<StringTableReader>.instance.GetItem("actioncard");
            }
            else if (item.isBox)
            {
                return Singleton<StringTableReader>.instance.GetItem("Treasure");
            }
        }

        return Singleton<StringTableReader>.instance.GetItem("Other");
    }

    public static string GetAvatarSpriteName(ItemFilterType eSort)
    {
        // Filled on first use. Cloth, Beauty, Item2, Material and Clip have no entry, so they
        // return an empty name.
        if (ms_AvatarTypeToSpriteName.Count == 0)
        {
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.All, "all (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Hair, "hair (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Jacket, "jacket (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Pants, "pants (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Shoe, "shoe (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Suit, "suit (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Head, "face_beauty (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Body, "body (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Sprite, "sprite (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Handy, "handy (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Wing, "wing (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Item, "item (1)");
            ms_AvatarTypeToSpriteName.Add(ItemFilterType.Treasure, "treasure (1)");
        }
        if (ms_AvatarTypeToSpriteName.ContainsKey(eSort))
        {
            return ms_AvatarTypeToSpriteName[eSort];
        }
        return string.Empty;
    }

    public static string GetAvatarString(ItemFilterType eSort)
    {
        // String table keys rather than display text. UpdateStoreAvatarSort passes the result to
        // StringTableReader. Types without an entry give an empty key.
        if (ms_AvatarStringTexts.Count == 0)
        {
            ms_AvatarStringTexts.Add(ItemFilterType.All, "All");
            ms_AvatarStringTexts.Add(ItemFilterType.Hair, "Hair");
            ms_AvatarStringTexts.Add(ItemFilterType.Jacket, "Jacket");
            ms_AvatarStringTexts.Add(ItemFilterType.Pants, "Pants");
            ms_AvatarStringTexts.Add(ItemFilterType.Shoe, "Shoe");
            ms_AvatarStringTexts.Add(ItemFilterType.Suit, "Suit");
            ms_AvatarStringTexts.Add(ItemFilterType.Head, "Head");
            ms_AvatarStringTexts.Add(ItemFilterType.Body, "Body");
            ms_AvatarStringTexts.Add(ItemFilterType.Sprite, "Sprite");
            ms_AvatarStringTexts.Add(ItemFilterType.Handy, "Handy");
            ms_AvatarStringTexts.Add(ItemFilterType.Wing, "Wing");
            ms_AvatarStringTexts.Add(ItemFilterType.Item, "Item");
            ms_AvatarStringTexts.Add(ItemFilterType.Treasure, "Treasure");
        }
        if (ms_AvatarStringTexts.ContainsKey(eSort))
        {
            return ms_AvatarStringTexts[eSort];
        }
        return string.Empty;
    }

    public static string GetStoreMallString(RALSAVO.MallType eType)
    {
        // Key for each mall type. Unknown types fall back to "Normal".
        switch (eType)
        {
            case RALSAVO.MallType.MT_NORMAL:
                return "Normal";
            case RALSAVO.MallType.MT_WELFARE:
                return "Welfare";
            case RALSAVO.MallType.MT_PRIVILEGE:
                return "Prest";
            case RALSAVO.MallType.MT_BLACKSHOP:
                return "BlackStore";
            case RALSAVO.MallType.MT_GUILD:
                return "Guild";
            case RALSAVO.MallType.MT_EXPRIENCE:
                return "AvatarCloth";
            default:
                break;
        }
        return "Normal";
    }

    public static string GetStoreMallSprite(RALSAVO.MallType eType)
    {
        // Sprite for each mall type. Unknown types fall back to the normal store sprite.
        switch (eType)
        {
            case RALSAVO.MallType.MT_NORMAL:
                return "normal_store";
            case RALSAVO.MallType.MT_WELFARE:
                return "welfare_store";
            case RALSAVO.MallType.MT_PRIVILEGE:
                return "prest_store";
            case RALSAVO.MallType.MT_BLACKSHOP:
                return "black_store";
            case RALSAVO.MallType.MT_GUILD:
                return "guild_store";
            case RALSAVO.MallType.MT_EXPRIENCE:
                return "avatar_store";
            default:
                break;
        }
        return "normal_store";
    }

    void DoPriceSort()
    {
        // Advances the sort through the values 0, 1 and 2, wrapping back to 0. The list is rebuilt
        // so Sort_Goods sees the new order, and then the sort button is updated.
        m_ePriceSort = (PriceSort)(((int)m_ePriceSort + 1) % 3);
        T_UpdateList<StorePanel>(UIPath.StorePanel, true);
        UpdatePriceSort();
    }

    private void UpdatePriceSort()
    {
        if (m_storePanel == null)
        {
            return;
        }
        // Down and Up share the "price" label and differ only in the final argument, 180 versus 0.
        // Default shows its own label with the flag set to false.
        switch (m_ePriceSort)
        {
            case PriceSort.Default:
                m_storePanel.SetPriceSort(Singleton<StringTableReader>.instance.GetItem("default_sort"), false, 0);
                break;
            case PriceSort.Down:
                m_storePanel.SetPriceSort(Singleton<StringTableReader>.instance.GetItem("price"), true, 180);
                break;
            case PriceSort.Up:
                m_storePanel.SetPriceSort(Singleton<StringTableReader>.instance.GetItem("price"), true, 0);
                break;
        }
    }

    public void UpdateStoreAvatarSort()
    {
        if (m_storePanel == null)
        {
            return;
        }
        // The string table key from GetAvatarString is turned into display text here.
        string spriteName = GetAvatarSpriteName(m_eFilterType);
        string sTextID = Singleton<StringTableReader>.instance.GetItem(GetAvatarString(m_eFilterType));
        m_storePanel.SetAvatarSort(spriteName, sTextID);
    }

    private void ShowAvatarSort()
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AvatarSortPanel, 
            (GameObject go) =>
        {
            // The sort callback is reassigned each time the panel opens. Filter types 0 to 12 are
            // enabled by casting the index, which relies on the enum order.
            var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarSortPanel>(UIPath.AvatarSortPanel);
            AvatarSortPanel.Action_SortChanged = DoAvatarSort;
            for (int i = 0; i < 13; ++i)
            {
                panel.SetSortTypeActive((ItemFilterType)i, true);
            }
            panel.ReSize();
        });
    }
    #endregion Sort
    
    #region Type
    void StoreType()
    {
        Singleton<StoreLobbyProxy>.instance.ShowStoreLobbyPanel();
    }
    #endregion
    #region Search
    void DoRestore()
    {
        if (m_CurPlayer == null)
        {
            return;
        }
        // Removes decorations and resets the outfit. When the store shows the player's own gender,
        // the saved avatar list is restored; otherwise the player's default avatars are used.
        m_CurPlayer.TakeOffAllDecoration();
        PlayerData myData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        if (m_eGender == myData.publicInfo.Gender)
        {
            m_CurPlayer.ResetAllAvatars(myData.publicInfo.avatarList);
        }
        else
        {
            m_CurPlayer.ResetAllAvatars(m_CurPlayer.defaultAvatars);
        }

        // Keys are collected first and removed afterwards, because removing entries while
        // enumerating a Dictionary throws. Only the current gender's try-ons are cleared, and
        // entries whose item record is missing are kept.
        List<uint> deletes = new List<uint>();
        foreach (var pair in m_TryGoods[m_eGender])
        {
            ItemData kItemData = Singleton<ItemReader>.instance.GetItem(pair.Key);
            if (kItemData == null)
            {
                continue;
            }
            if (m_storePanel != null)
            {
                m_storePanel.SetTryOnGoods(pair.Value.iIndex, false);
            }
            deletes.Add(pair.Key);
        }
        foreach (var key in deletes)
        {
            m_TryGoods[m_eGender].Remove(key);
        }
        UpdateTryCount();
    }

    public bool T_SearhCallback<T> (string value, string panel) where T : ItemListPanel
    {
        // An empty search restores the normal list, shows a hint and returns true.
        if (value == string.Empty)
        {
            T_UpdateList<T>(panel, true);
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("input_right_content"));
            return true;
        }
        alvatro.DebugerLog.Log("Searh : " + value);
        List<uint> WaitingForSearch = new List<uint>();
        foreach (var pair in Singleton<GoodsReader>.instance.datas)
        {
            if (pair.Value.item == null)
            {
                continue;
            }
            // Gender values are bit masks here, so goods whose gender shares no bit with the
            // current one are skipped.
            uint iGender = pair.Value.item.Gender;
            if ((m_eGender & iGender) == 0)
            {
                continue;
            }
		    // Before the experience mall is unlocked, only buyable cloth can be found.
		    if (!Singleton<MissionProxy>.instance.GotExperienceMall())
            {
                if (!pair.Value.item.isCloth)
                {
                    continue;
                }
                if (!pair.Value.CanBuy())
                {
                    continue;
                }
            }
            string itemName = GetItemName(pair.Value.item);
            // Matches on the display name from GetItemName, so chips are found by their target's
            // name.
            if (itemName.IndexOf(value) != -1)
            {
                WaitingForSearch.Add(pair.Value.ID );
            }
        }

        // With no matches, the current list is left unchanged and false is returned.
        if (WaitingForSearch.Count == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_search"));
            return false;
        }
        T_UpdateSearchList<T>(WaitingForSearch, panel, true);
        return true;
    }

    public void T_UpdateSearchList<T>(List<uint> searchResults, string panel, bool bRePos) where T : ItemListPanel
    {
        T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (kPanel == null || !Utility.IsVisible(kPanel.gameObject))
        {
            return;
        }

        // Replaces m_ShowingList with the search results for the visible panel and clears the
        // selection. Results without goods or items are dropped.
        m_Select.iIndex = -1;
        m_ShowingList.Clear();
        int index = 0;
        for (int i = 0; i < searchResults.Count; ++i)
        {
            GoodsData kTable = Singleton<GoodsReader>.instance.GetItem(searchResults[i]);
            if (kTable == null || kTable.item == null)
            {
                continue;
            }
            bool bChecked = m_TryGoods[m_eGender].ContainsKey(kTable.item.Id);
            if (bChecked)
            {
                m_TryGoods[m_eGender][kTable.item.Id].iIndex = index;
            }
            m_ShowingList.Add(searchResults[i]);
            index++;
        }
        // The results are sorted with the same rules as a normal group list before the panel rows
        // are reset.
        m_ShowingList.Sort(Sort_Goods);

        kPanel.ResetGoods(m_ShowingList.Count, bRePos);
    }

    void DoSearch()
    {
        // The search button toggles. When labels are active, it clears them and rebuilds the list.
        // Otherwise it opens the label filter page, whose callbacks are RefreshAvatarFilter for
        // labels and T_SearhCallback for text.
        if (m_SelectedLabels.Count > 0)
        {
            m_SelectedLabels.Clear();
            Singleton<AvatarStyleProxy>.instance.selectLabels = m_SelectedLabels;
            RefreshAvatarFilter(m_SelectedLabels);
        }
        else
        {
            Singleton<AvatarStyleProxy>.instance.DoShowLabelFilter(RefreshAvatarFilter, this.T_SearhCallback<StorePanel>, UIPath.StorePanel, FilterPage.Search);
        }
    }

    void RefreshAvatarFilter(List<int> selects)
    {
        // The button text shows the cancel option while labels are active and the screening option
        // otherwise. m_storePanel must be set, because it is used without a null check.
        m_SelectedLabels.Clear();
        m_SelectedLabels.AddRange(selects);
        T_UpdateList<StorePanel>(UIPath.StorePanel, true);
        if (m_SelectedLabels.Count > 0)
        {
            m_storePanel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("cancel_screen"));
        }
        else
        {
            m_storePanel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("screening"));
        }
    }
    #endregion

    private void GotoSetting()
    {
    }

    #region 点赞
    private void Resp_UpdateFavour(object obj)
    {
        RALSAVO.PDBUpdateFavourResp resp = obj as RALSAVO.PDBUpdateFavourResp;
        // An error code of 0 means success. Any other code shows the server's error message.
        if (resp.nErrorCode == 0)
        {
            alvatro.DebugerLog.Log("Resp_UpdateFavour Goods ok");
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(resp.nErrorCode));
        }
    }
    #endregion
    #region Buy
    IEnumerator Do_Req_BuySingle(ulong iInsId, uint iItemId, uint iQuantity)
    {
        // Sends a buy request for a single goods entry. The instance id is included only when it
        // is non-zero.
        RALSAVO.PDBBuyReq req = new RALSAVO.PDBBuyReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;

        RALSAVO.ItemExtra item = new RALSAVO.ItemExtra();
        if (iInsId != 0)
        {
            item.nItemInsID = iInsId;
        }
        item.nItemID = (int)iItemId;
        item.nQuantity = iQuantity;
        req.arrGoodsInfo.Add(item);
        var net = new WaitForResp<RALSAVO.PDBBuyReq, RALSAVO.PDBBuyResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        // On success, the buy is applied, the matching cart entry is deleted on the server, the
        // item stops being tried on, and the list, pay rows and badge are refreshed without moving
        // the scroll position. If the request errors, nothing changes.
        if (net.error == null)
        {
            Resp_Buy(net.resp, req.buyType);
            CoroutineProvider.instance.StartCoroutine(Do_Req_DeleteCart((int)iItemId));
            m_TryGoods[m_eGender].Remove(iItemId);
            T_UpdateList<StorePanel>(UIPath.StorePanel, false);
            UpdatePayGoodsList(false);
            UpdateTryCount();
            yield break;
        }
    }

    public void Req_BuySingle(ulong iInsId, uint iItemId, uint iQuantity, System.Action callback = null)
    {
        // A quantity of 0 is rejected with a hint.
        if (iQuantity == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("input_right_content"));
            return;
        }
        Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
        goods.Add(iItemId, iQuantity);
        // The request starts only from the action passed to CheckEnoughAsset_AndAction, which may
        // wait for the player to confirm.
        Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
        if (!CheckEnoughAsset_AndAction(prices, () => 
            {
                CoroutineProvider.instance.StartCoroutine(Do_Req_BuySingle(iInsId, iItemId, iQuantity));
            }))
        {
            return;
        }
        // The callback is stored only when the check passes, and Resp_Buy runs and clears it after
        // a successful reply. When the check fails, any earlier m_BuyCallback is left in place.
        m_BuyCallback = callback;
    }

    public void BuyGoods(Hashtable data)
    {
        // The Hashtable values must be boxed with the exact type, uint here, or the unboxing cast
        // throws.
        uint iItemId = (uint)data["id"];
        ItemData item = Singleton<ItemReader>.instance.GetItem(iItemId);
        if (item == null)
        {
            return;
        }
        // Two special ids open the physical-buy panel for a specific asset type instead of the
        // item buy panel.
        if ((int)iItemId == PhysicalBuyProxy.stamina)
        {
            SingletonMonoBehaviour<PhysicalBuyProxy>.instance.ShowPanel(RALSAVO.AssetType.ASSET_ENERGY);
            return;
        }
        else if ((int)iItemId == PhysicalBuyProxy.energe)
        {
            SingletonMonoBehaviour<PhysicalBuyProxy>.instance.ShowPanel(RALSAVO.AssetType.ASSET_ACTIVE);
            return;
        }
        Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(iItemId);
    }

    private void Resp_Buy(object resp_, RALSAVO.BuyType buyType)
    {
        RALSAVO.PDBBuyResp resp = resp_ as RALSAVO.PDBBuyResp;
        // On success, a success message is shown unless this was an experience buy, the bought
        // avatars are applied, the one-shot m_BuyCallback runs and is cleared, and the BuyAvatar
        // guide advances when it is at step 7.
        if (resp.nErrorCode == 0)
        {
            if (buyType != RALSAVO.BuyType.BT_MALL_EXPERIENCE_BUY)
            {
                SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.MessagePanel, 
                    (GameObject go) =>
                    {
                        var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<MessagePanel>(UIPath.MessagePanel, true);
                        if (panel != null)
                        {
                            panel.AddSuccessBuyMessage();
                            SingletonBehaviour<AudioManager>.instance.Play("effect/buyitem", 0);
                        }
                    });
            }
            Noti_BuyAvatar(resp.arrItemUnit);
            if (m_BuyCallback != null)
            {
                m_BuyCallback();
                m_BuyCallback = null;
            }
            if (Singleton<GuideProxy>.instance.curType == GuideType.BuyAvatar &&
            Singleton<GuideProxy>.instance.step == 7)
            {
                Singleton<GuideProxy>.instance.Next();
            }
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(resp.nErrorCode));
        }
    }

    private void ResetTryWidget()
    {
        // Clears the try-on marks for the current gender only, both in the panel rows and in
        // m_TryGoods.
        if (m_storePanel != null)
        {
            foreach (var pair in m_TryGoods[m_eGender])
            {
                m_storePanel.SetTryOnGoods(pair.Value.iIndex, false);
            }
        }

        m_TryGoods[m_eGender].Clear();
        UpdateTryCount();
    }
    #endregion
    private void SwitchGender()
    {
        // The action card effect is stopped before the gender changes, so it does not keep running
        // with players that are about to be hidden.
        StopActionCard();
        SetGender(m_eGender == GenderPolicy.MALE ? GenderPolicy.FEMALE : GenderPolicy.MALE);      
        T_UpdateList<StorePanel>(UIPath.StorePanel, true);
        UpdateTryCount();
    }

    /// <summary>
    /// When true, the next ShowStorePanel performs the full setup. It is set by Clear, by
    /// TryExitStorePanel in experience mode, and by PendingShowNormalStorePanel when no store panel
    /// exists.
    /// </summary>
    private bool m_bNeedRefreshStore = true;
    /// <summary>
    /// Distinct basic parts (hair, jacket, pant and shoes) tried during the experience guide.
    /// Collecting all four triggers the exit hint.
    /// </summary>
    private List<uint> m_expAvatarParts = new List<uint>();
    /// <summary>
    /// Role ids whose ask-for notifications Noti_AskFor suppresses. Clear empties the list.
    /// </summary>
    private List<long> m_AskForIngores = new List<long>();

    public void Clear()
    {
        m_bNeedRefreshStore = true;
        m_AskForIngores.Clear();
    }

    public void Reset()
    {
        // Clears the try-ons for both genders, the pending buy callback and the selection, without
        // touching cart or player state.
        m_TryGoods[GenderPolicy.MALE].Clear();
        m_TryGoods[GenderPolicy.FEMALE].Clear();
        m_BuyCallback = null;
        m_Select.iIndex = -1;
    }

    private void ShowStorePanel(GameObject go)
    {
        // The panel reference, filter row callback and package-load handler are bound every time
        // the panel opens. Everything after the early return runs only when a refresh is pending.
        m_storePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StorePanel>(UIPath.StorePanel, true);
        m_storePanel.m_Filters.Action_ShowItems = ShowFilterItem;
        SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction.Add(PackageLoaded);

        if (!m_bNeedRefreshStore)
            return;
        m_bNeedRefreshStore = false;

        bool bIsBuffActive = false;
        int nBuffLastMinutes = 0;
        RALSAVO.ItemBuffer buffInfo = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.GetItemBuffer(RALSAVO.BufferType.BT_FASHION_TRAIL);
        if (buffInfo != null)
        {
            bIsBuffActive = PlayerPublicInfo.BufferEnable(buffInfo);
            nBuffLastMinutes = buffInfo.nEndTime;
        }
        // Shows whether the fashion trial buff is active and its end time value. The third
        // argument is a fixed number passed to the panel.
        m_storePanel.SetExpBuffInfo(bIsBuffActive, nBuffLastMinutes, 228);
        UpdateStoreAvatarSort();
        UpdatePriceSort();
        // Players are created before the first list so that try-ons can be worn right away.
        InitPalyer(m_storePanel.m_Show3D);
        // Before the player reaches the avatar experience guide stage, the store opens on the
        // Experience group; otherwise it opens on New.
        if (SingletonMonoBehaviour<RoleManager>.instance.guidePoint < RALSAVO.GuideStage.GUIDE_AVATAR_EXP)
        {
            m_eSelectGroup = StoreGroupType.Experience;
        }
        else
        {
            m_eSelectGroup = StoreGroupType.New;
        }
        m_SelectedLabels.Clear();
        m_storePanel.SetSearchStyle(Singleton<StringTableReader>.instance.GetItem("screening"));
        m_storePanel.SelectTopType(m_eSelectGroup);
        GroupTypeChanged(m_eSelectGroup);
        UpdateTryCount();
        UpdateCartCount();
        m_storePanel.NewbieBatchGray_OneKey(!Singleton<MissionProxy>.instance.GotExperienceMall());
        // The cart is fetched from the server only while the local copy is empty.
        if(m_CartGoods.Count <= 0)
            CoroutineProvider.instance.StartCoroutine(Req_GetCart());

        // Before the experience mall is unlocked, dialog 2001 plays and, when it ends, refreshes
        // the rows and switches the guide to AvatarExperience. Afterwards, dialog 2020 plays once
        // per account, guarded by the GDF_HasHintDressing flag.
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2001, ()=>
            {
                SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2001);
                T_UpdateList_Fast<StorePanel>(UIPath.StorePanel, true);
                Singleton<GuideProxy>.instance.curType = GuideType.AvatarExperience;
            });
            SingletonMonoBehaviour<DialogMananger>.instance.Play(2001);
        }
        else if (!SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag(RALSAVO.GameDataFlag.GDF_HasHintDressing))
        {
            SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2020, ()=>
                {
                    SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2020);
                    SingletonMonoBehaviour<RoleManager>.instance.AddDataFlag(RALSAVO.GameDataFlag.GDF_HasHintDressing, true);
                });
            SingletonMonoBehaviour<DialogMananger>.instance.Play(2020);
        }
    }

    private void PackageLoaded(int i)
    {
        // Re-renders rows without rebuilding the list, so the download markers from HasLocalItem
        // can change after a package arrives.
        T_UpdateList_Fast<StorePanel>(UIPath.StorePanel, false);
    }

    public void PendingShowNormalStorePanel()
    {
        // The |= keeps a refresh that is already pending, and adds one when the panel does not
        // exist yet.
        m_bNeedRefreshStore |= SingletonBehaviour<UIManager>.instance.GetPanel(UIPath.StorePanel) == null;
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.StorePanel, ShowStorePanel);
    }

    private void InitGoods()
    {
        // Both maps are cleared first, so this method can rebuild the group lists from
        // GoodsReader.
        m_TryGoods[GenderPolicy.MALE].Clear();
        m_TryGoods[GenderPolicy.FEMALE].Clear();
        foreach (var pair in Singleton<GoodsReader>.instance.datas)
        {
            if (pair.Value.item == null)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.LogError("InitGoods Error: Item( " + pair.Value.ID + ") is null");
                }
                continue;
            }

            uint iGender = pair.Value.item.Gender;
            // uGender walks every value from MALE to FEMALE. The AND with the item's gender mask
            // is passed to InsertGoods, which keeps only results exactly equal to MALE or FEMALE,
            // so an item is listed under each gender its mask contains.
            for (uint uGender = GenderPolicy.MALE; uGender <= GenderPolicy.FEMALE; ++uGender)
            {
                if (pair.Value.isNoShowBuy)
                {
                    continue;
                }
                // Goods that are out of sale go only to NotSale. Cloth goes to both Cloth and
                // Experience. Goods that are neither cloth nor beauty go to Item. New goods are
                // added to New as well as their own group.
                if (pair.Value.isOutOfSale)
                {
                    InsertGoods(iGender & uGender, StoreGroupType.NotSale, pair.Value.item.Id);
                }
                else
                {
                    if (pair.Value.item.isCloth)
                    {
                        InsertGoods(iGender & uGender, StoreGroupType.Cloth, pair.Value.item.Id);
                        InsertGoods(iGender & uGender, StoreGroupType.Experience, pair.Value.item.Id);
                    }
                    if (pair.Value.item.isBeauty)
                    {
                        InsertGoods(iGender & uGender, StoreGroupType.Beauty, pair.Value.item.Id);
                    }
                    if (!pair.Value.item.isBeauty && !pair.Value.item.isCloth)
                    {
                        InsertGoods(iGender & uGender, StoreGroupType.Item, pair.Value.item.Id);
                    }
                    if (pair.Value.isNew)
                    {
                        InsertGoods(iGender & uGender, StoreGroupType.New, pair.Value.item.Id);
                    }
                }
            }
        }
    }

    private void InsertGoods(uint gender, StoreGroupType eType, uint id)
    {
        // Values other than exactly MALE or FEMALE, including 0 from an AND with no shared bits,
        // are ignored.
        if (gender != GenderPolicy.MALE && gender != GenderPolicy.FEMALE)
        {
            return;
        }
        m_TypeDatas[gender][eType].Add(id);
    }
    
    private void InitPalyer(UIShow3D show3D)
    {
        // m_Show3D must be set before SetGender, because SetGender may create a player through
        // GetPlayer.
        m_Show3D = show3D;
        SetGender(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender);
        m_Players[m_eGender].Wear(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.avatarList, true);
        // Puts the saved outfit on the player's own gender, then re-wears any try-ons kept from
        // before. Only cloth and beauty items are worn.
        foreach (var pair in m_TryGoods[m_eGender])
        {
            ItemData kItemData = Singleton<ItemReader>.instance.GetItem(pair.Key);
            if (kItemData == null)
            {
                continue;
            }
            if (!kItemData.isCloth && !kItemData.isBeauty)
            {
                continue;
            }
            m_Players[m_eGender].Wear(pair.Key);
        }
    }

    public void PlayerAvatarPutFailed(string strMsg)
    {
        // strMsg is ignored. A fixed "avatar not finished" message is shown instead.
        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("avatar_not_finish"));
    }
    
    public Player GetPlayer(uint gender)
    {
        // Creates the player for a gender on first request and keeps it until DestroyStorePanel
        // clears the map. Only the player matching the role's gender gets the VIP bridge.
        if (!m_Players.ContainsKey(gender))
        {
            // 1. 创建
            Player player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(gender, m_Show3D.layer, m_Show3D.target);
            if( gender == SingletonMonoBehaviour<RoleManager>.instance.RoleGender)
                VipPlayerBridge.Get(player.gameObject);  //get vip effect;
            // The next SetGender call delays the 3D view by this many seconds, once, after a new
            // player is created.
            m_DelayShowAvatarTime = 0.3f;
            // 2. 披上默认装备
            player.PutonDefaultAvatar();
            // 3. 存起来
            m_Players.Add(gender, player);
        }
        return m_Players[gender];
    }

    public void SetGender(uint gender)
    {
        m_eGender = gender;
        m_CurPlayer = GetPlayer(m_eGender);
        // PutonFailed gets this handler added on every gender change.
        m_CurPlayer.PutonFailed.Add(PlayerAvatarPutFailed);
        m_CurPlayer.Idle();
        // Only the player for the selected gender stays active.
        foreach (var pair in m_Players)
        {
            pair.Value.gameObject.SetActive (m_eGender == pair.Key);
        }
        if (m_storePanel != null)
        {
            // The sprite name passed to the panel depends only on whether the gender is FEMALE.
            m_storePanel.SelectGender(gender == GenderPolicy.FEMALE ? "gender Maleicon" : "gender_femaleicon");
        }
        if (m_Show3D != null)
        {
            m_Show3D.DelayShow(m_DelayShowAvatarTime);
            m_DelayShowAvatarTime = 0;
        }
    }
    
    private void DestroyStorePanel()
    {
        // Only the references are dropped, so GetPlayer builds new players the next time the store
        // opens.
        m_Players.Clear();
        m_CurPlayer = null;
        m_storePanel = null;
    }

    private void Action_ExperienceAvatar_Exp()
    {
        // Leaving the experience before the mall is unlocked sets the guide point to EXP_OVER and
        // drops the try-ons for both genders.
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage.GUIDE_AVATAR_EXP_OVER);
            m_TryGoods[GenderPolicy.MALE].Clear();
            m_TryGoods[GenderPolicy.FEMALE].Clear();
        }
        // When FreshType is 0, dialog 2005 plays and calls TryExitStorePanel when it ends;
        // otherwise the exit happens at once.
        if (SingletonMonoBehaviour<RoleManager>.instance.FreshType == 0)
        {
            SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2005, TryExitStorePanel);
            SingletonMonoBehaviour<DialogMananger>.instance.Play(2005);
        }
        else
        {
            TryExitStorePanel();
        }
    }

    private void Cancle_2002()
    {
        SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2002);
    }

    private void Cancle_2003()
    {
        // Declining dialog 2003 moves the guide point to GUIDE_FIRST_WEAR.
        SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2003);
        SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage.GUIDE_FIRST_WEAR);
    }

    private void Ok_2003()
    {
        // Accepting dialog 2003 buys the current try-ons, which is an experience buy while the
        // mall is locked, then plays dialog 2004, which ends in Action_ExperienceAvatar_Exp.
        Req_BuyPayGoods();
        SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2004, Action_ExperienceAvatar_Exp);
        SingletonMonoBehaviour<DialogMananger>.instance.Play(2004);
        SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(RALSAVO.GuideStage.GUIDE_AVATAR_EXP);
    }


    public void TryExitStorePanel()
    {
        // Any active guide pointer is closed before leaving.
        if (m_expAvatarPointing || m_guidePointFirstAvatar)
        {
            Singleton<GuideProxy>.instance.ExitGuide();
            m_expAvatarPointing = false;
            m_guidePointFirstAvatar = false;
        }
        SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2005);
        // While the experience mall is locked, the panel stays open and a dialog appears: 2002
        // when nothing has been tried on, or 2003, which offers to take the tried items,
        // otherwise. A refresh is marked so that the next show sets the store up again.
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            if (m_TryGoods[m_eGender].Count == 0)
            {
                SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2002, Action_ExperienceAvatar_Exp, Cancle_2002);
                SingletonMonoBehaviour<DialogMananger>.instance.Play(2002);
            }
            else
            {
                SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2003, Ok_2003, Cancle_2003);
                SingletonMonoBehaviour<DialogMananger>.instance.Play(2003);
            }

            m_bNeedRefreshStore = true;
            return;
        }
        DoExitStorePanel();
        // After a normal exit, the experience mission ends if the guide point has already reached
        // EXP_OVER.
        if (SingletonMonoBehaviour<RoleManager>.instance.guidePoint == RALSAVO.GuideStage.GUIDE_AVATAR_EXP_OVER)
        {
            Singleton<MissionProxy>.instance.End_ExperienceAvatar();
        }
    }

    private void DoExitStorePanel()
    {
        // The pay and cart panels depend on store state, so they are closed before the store
        // panel.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsPanel);
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.CartPanel);
        
        StopActionCard();
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.StorePanel);
        m_storePanel = null;
        // Only standalone builds save the outfit worn in the store to the local player data.
        if (Const.standAlone)
        {
            SaveAvatar();
        }
        Singleton<AvatarStyleProxy>.instance.CheckStartShow();
        m_Select.iIndex = -1;
        // Unregisters the handler that ShowStorePanel added, then releases loaded textures and
        // memory.
        SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction.Remove(PackageLoaded);
        SingletonMonoBehaviour<TextureLoader>.instance.Clear();
        Util.ClearMemory();
    }

    public void SaveAvatar()
    {
        if (m_CurPlayer == null)
        {
            return;
        }
        alvatro.DebugerLog.Log("SaveAvatar");
        List<uint> wears = m_CurPlayer.GetAllAvatar();
        SingletonMonoBehaviour<RoleManager>.instance.UpdateMyPlayerAvatar(wears);
    }

    public void ClickedGoods(Hashtable data)
    {
        // Both values must be boxed with the exact types int and uint, or the unboxing casts
        // throw.
        int iIndex = (int)data["index"];
        uint iItemId = (uint)data["id"];
        T_ClickedGoods<StorePanel>(iIndex, iItemId, UIPath.StorePanel);
        // During the avatar experience guide, each click advances the guide one step.
        if (Singleton<GuideProxy>.instance.curType == GuideType.AvatarExperience)
        {
            Singleton<GuideProxy>.instance.Next();
        }
    }

    public void HintDownLoad(Hashtable data)
    {
        uint iItemId = (uint)data["id"];
        // Passes true to CheckItemFileInLocal, which HasLocalItem does not do.
        SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal(iItemId, true);
    }

    private int TryOnBuyableCount()
    {
        // Counts the current try-ons that can actually be paid for, skipping out-of-sale goods and
        // the stamina id. UpdatePayGoodsList uses the same filter, so the badge count matches the
        // number of pay rows.
        int count = 0;
        foreach (var pair in m_TryGoods[m_eGender])
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(pair.Key);
            if (kGoods == null || kGoods.item == null)
            {
                continue;
            }
            if (kGoods.isOutOfSale)
            {
                continue;
            }
            if (kGoods.item.Id == PhysicalBuyProxy.stamina)
            {
                continue;
            }
            count++;
        }
        return count;
    }

    private void UpdateTryCount()
    {
        if (m_storePanel != null)
        {
            int count = TryOnBuyableCount();
            // A count of 0 clears the badge text instead of showing "0".
            if (count != 0)
            {
                m_storePanel.SetPayGoodsCount(count.ToString());
            }
            else
            {
                m_storePanel.SetPayGoodsCount(string.Empty);
            }
        }
    }

    public void GroupTypeChanged(StoreGroupType eType)
    {
        // Ignores groups that were never created. A valid change resets the filter to All and
        // clears the selection, then rebuilds the list and the filter bar with the scroll reset.
        if ( !m_TypeDatas[m_eGender].ContainsKey(eType))
        {
            return;
        }
        m_eSelectGroup = eType;
        m_eFilterType = ItemFilterType.All;
        m_Select.iIndex = -1;
        T_UpdateList<StorePanel>(UIPath.StorePanel, true);
        this.RefreshItemFilter<StorePanel>(UIPath.StorePanel, m_eSelectGroup);
    }

    private void DoAvatarFilter(ItemFilterType eType)
    {
        // Keeps the current group and reapplies the filter. The filter bar is refreshed without
        // repositioning, so it does not scroll.
        m_eFilterType = eType;
        T_UpdateList<StorePanel>(UIPath.StorePanel, true);
        this.RefreshItemFilter<StorePanel>(UIPath.StorePanel, m_eSelectGroup, false);
    }

    
    /// <summary>
    /// Daily experience data from the server. nResetTimes is the count of experience uses the cart
    /// and pay panels subtract from. nTotalTimes is shown as the denominator. arrItemID lists items
    /// whose one-day option is grayed.
    /// </summary>
    public class ExperInfo
    {
        public int nTotalTimes;
        public int nResetTimes;
        public List<int> arrItemID = new List<int>();
    }

    public ExperInfo expInfo
    {
        get
        {
            return m_expInfo;
        }
    }
    ExperInfo m_expInfo = new ExperInfo();
    // 时装体验
    void AvatarExpOver()
    {
        // Sets the remaining experience uses to 0, then redraws each open pay, cart or item tips
        // panel, so one-day options gray out.
        m_expInfo.nResetTimes = 0;
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel != null && kPanel.gameObject.activeSelf)
        {
            UpdatePayGoodsList(false);
        }
        CartPanel kCartPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (kCartPanel != null && kCartPanel.gameObject.activeSelf)
        {
            UpdateCart();
        }
        ItemTipsPanel _itemPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
        if (_itemPanel != null && _itemPanel.gameObject.activeSelf)
        {
            Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(0);
        }
    }


    // ***********itemfilter*******************
    public void RefreshItemFilter<T>(string panel, StoreGroupType eGroup, bool rePos = true) 
        where T : ItemListPanel
    {
        // Resets the filter bar to the number of filters in the given group. Groups without
        // filters are skipped.
        T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (kPanel == null)
        {
            return;
        }
        if (!m_Filters.ContainsKey(eGroup))
        {
            return;
        }
        kPanel.ResetStoreFilterItem(m_Filters[eGroup].Count, rePos);
    }

    public void ShowFilterItem(WrapContentImpl<ItemFilterItem> impl, int index, int deIndex)
    {
        // vo.select marks the button whose type equals the current filter.
        if (!m_Filters.ContainsKey(m_eSelectGroup))
        {
            return;
        }
        if (index < 0 || index >= m_Filters[m_eSelectGroup].Count)
        {
            return;
        }
        ItemFilterItemVo vo = new ItemFilterItemVo();
        vo.eType = m_Filters[m_eSelectGroup][index].eType;
        vo.sprite = m_Filters[m_eSelectGroup][index].spriteName;
        vo.label = m_Filters[m_eSelectGroup][index].label;
        vo.select = m_eFilterType == m_Filters[m_eSelectGroup][index].eType;
        impl.SetItem(index, vo);
    }
    // *********************************
    // 刷新时装显示面板 fast
    public void T_UpdateList_Fast<T>(string panel, bool bRePos) where T : ItemListPanel
    {
        // Only resets the row count from the current m_ShowingList, without filtering or sorting
        // again, so rows redraw with the same ids.
        T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (kPanel == null || !Utility.IsVisible(kPanel.gameObject))
        {
            return;
        }
        kPanel.ResetGoods(m_ShowingList.Count, bRePos);
    }

    // *********************************
    // 刷新时装显示面板
    public void T_UpdateList<T>(string panel, bool bRePos = true, System.Action<List<uint>> cb = null) where T : ItemListPanel
    {
        // Does nothing while the panel is missing or hidden; in that case m_ShowingList keeps its
        // previous contents.
        T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (kPanel == null || !Utility.IsVisible(kPanel.gameObject))
        {
            return;
        }

        m_Select.iIndex = -1;
        m_ShowingList.Clear();
        // Builds the rows from the current gender and group.
        List<uint> shows = m_TypeDatas[m_eGender][m_eSelectGroup];
        for (int i = 0; i < shows.Count; ++i)
        {
            GoodsData kTable = Singleton<GoodsReader>.instance.GetItem(shows[i]);
            if (kTable == null || kTable.item == null)
            {
                continue;
            }
			// Before the experience mall is unlocked, only cloth and beauty goods are listed.
			if (!Singleton<MissionProxy>.instance.GotExperienceMall() && 
				!kTable.item.isBeauty && !kTable.item.isCloth)
            {
				continue;
            }
            // With labels active, goods that are neither cloth nor beauty are always dropped, and
            // wearables must pass ItemHasLabel.
            if (m_SelectedLabels.Count > 0)
            {
                if (kTable.item.isCloth || kTable.item.isBeauty )
                {
                    if (!ItemHasLabel(kTable.item.Id, m_SelectedLabels))
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            if (!AvatarTypeFilter(m_eFilterType, kTable.item))
            {
                continue;
            }
            
            m_ShowingList.Add(shows[i]);
        }
        // The callback receives the sorted list before try-on row indexes are assigned.
        m_ShowingList.Sort(Sort_Goods);

        if (cb != null)
        {
            cb(m_ShowingList);
        }
        // Each try-on shown gets its sorted position as its row index, so SetTryOnGoods later
        // targets the right row. Example: an item sorted to position 3 gets iIndex 3.
        for (int i = 0; i < m_ShowingList.Count; ++i)
        {
            bool bChecked = m_TryGoods[m_eGender].ContainsKey(m_ShowingList[i]);
            if (bChecked)
            {
                m_TryGoods[m_eGender][m_ShowingList[i]].iIndex = i;
            }
        }
        kPanel.ResetGoods(m_ShowingList.Count, bRePos);
    }

    public void ResetTryOnAvatars(List<uint> goods)
    {
        // Replaces the current gender's try-ons with the given goods. Their row indexes are -1
        // because their positions in m_ShowingList are not known. Only the AvatarStylePanel rows
        // are redrawn.
        m_TryGoods[m_eGender].Clear();
        foreach (uint id in goods)
        {
            GoodsData kGoodsTable = Singleton<GoodsReader>.instance.GetItem(id);
            if (kGoodsTable == null || kGoodsTable.item == null)
            {
                continue;
            }

            TryGoods goodValue = new TryGoods();
            goodValue.iIndex = -1;
            goodValue.iQuantity = (int)GetDefaultQuantity(kGoodsTable);
            m_TryGoods[m_eGender].Add(id, goodValue);

        }
        if (m_CurPlayer != null)
        {
            m_CurPlayer.ResetAllAvatars(goods);
        }
        T_UpdateList_Fast<AvatarStylePanel>(UIPath.AvatarStylePanel, false);
    }

    // 显示时装
    public void T_ShowItem<T>(string panel, int index) where T : ItemListPanel
    {
        // Builds the view data for one store row from m_ShowingList[index]. Indexes outside the
        // list, and missing goods, are ignored.
        T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (kPanel == null)
        {
            return;
        }
        if (index < 0 || index >= m_ShowingList.Count )
        {
            return;
        }
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(m_ShowingList[index]);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }

        int iPrice = kGoods.getDefaultPriceNum();
        string moneySprite = GetGoodsMoneySprite(kGoods);
        bool tryOn = m_TryGoods[m_eGender].ContainsKey(kGoods.item.Id);
        string iconPath = string.Empty;
        bool hasLocal = true;
        // Only wearables and action cards need a downloaded file. An unknown (null) result counts
        // as not local and shows the download marker.
        if (kGoods.item.isBeauty || kGoods.item.isCloth ||
            kGoods.item.isActionCard)
        {
            bool? local = HasLocalItem(kGoods.item);
            hasLocal = (local == true && local != null);
        }
        iconPath = GetItemIconPath(kGoods.item);
        string strRaritySprite = GetItemRaritySpriteEx(kGoods.item.Id);
        string itemName = GetItemName(kGoods.item);
        GoodsItemVO ivo = new GoodsItemVO();
        ivo.index = index;
        ivo.iItemId = kGoods.item.Id;
        ivo.lv = string.Empty;
        ivo.nameColor = GetItemRarityColor(kGoods.item.Id);
        ivo.nameEffectColor = GetItemRarityEffectColor(kGoods.item.Id);
        ivo.name = itemName;
        // Before the mall is unlocked, the row shows the experience text instead of a price.
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            ivo.moneyType1 = string.Empty;
            ivo.value1 = Singleton<StringTableReader>.instance.GetItem("experience");
            ivo.moneyType2 = string.Empty;
            ivo.value2 = string.Empty;
        }
        else
        {
            // After unlock, out-of-sale goods show no price. A rate of 100 shows the price with
            // the score sprite. A lower rate shows the normal currency sprite, and for a rate
            // above 0, also the percentage: rate 50 shows "50%".
            if (!kGoods.isOutOfSale)
            {
                int rate = GetMoneyGoodsRate(kGoods);
                if (rate == 100)
                {
                    ivo.moneyType1 = "score_1";
                    ivo.value1 = iPrice.ToString();
                }
                else
                {
                    ivo.moneyType1 = moneySprite;
                    ivo.value1 = iPrice.ToString();
                    if (rate > 0)
                    {
                        ivo.moneyType2 = "score_1";
                        ivo.value2 = string.Format("{0}%", rate);
                    }
                }
            }
        }
        // A row appears selected only when it is the clicked row and its goods are still on sale.
        ivo.selected = index == m_Select.iIndex && !kGoods.isOutOfSale;
        ivo.bTryOn = tryOn;
        ivo.icon = iconPath;
        ivo.rarity = strRaritySprite;
        ivo.count = string.Empty;
        ivo.bChip = kGoods.item.isChip;
        ivo.downLoadable = !hasLocal;
        ivo.addAble = kGoods.item.Id != PhysicalBuyProxy.stamina;
        ivo.markLight = kGoods.item.isMarkEffect;                     
        // set item state
        var itemUnit = Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)kGoods.item.Id);
        // The tag prefers "owned", which only wearables get, then the light effect mark, then new.
        if (itemUnit != null && (kGoods.item.isBeauty || kGoods.item.isCloth))
        {
            ivo.state = "tag_owned";
            ivo.stateValue = Singleton<StringTableReader>.instance.GetItem("have_owned");
        }
        else
        {
            if (kGoods.item.isMarkEffect)
            {
                ivo.state = "tag_light";
                ivo.stateValue = Singleton<StringTableReader>.instance.GetItem("light_effect");
            }
            else if (kGoods.isNew)
            {
                ivo.state = "tag_new";
                ivo.stateValue = "New";
            }
        }

        PlayerData myData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        uint myGender = myData.publicInfo.Gender;
        uint goodGender = kGoods.item.Gender;
        // Goods that share a gender bit with the player are labelled as a buy, and others as a
        // send.
        if ((myGender & goodGender) != 0)
        {
            ivo.buyTitle = Singleton<StringTableReader>.instance.GetItem("buy_1");
        }
        else
        {
            ivo.buyTitle = Singleton<StringTableReader>.instance.GetItem("send_1");
        }
        kPanel.SetGoods(ivo);
    }
    #endregion

    public void StopActionCard()
    {
        // A handle of 0 means no effect is running.
        if (m_ActionRefdata.data != 0)
        {
            SingletonMonoBehaviour<EffectManager>.instance.StopEffect(m_ActionRefdata.data);
            m_ActionRefdata.data = 0;
        }
        
        // Restores what PlayActionCardEffect changed: the avatar view and visibility for the
        // current gender only.
        if (m_storePanel != null)
        {
            m_storePanel.SetAvatarViewRootActive(true);
        }
        foreach (var pair in m_Players)
        {
            pair.Value.gameObject.SetActive(m_eGender == pair.Key);
        }
    }

    public IEnumerator PlayActionCardEffect(uint iItemId)
    {
        // A running effect is stopped first, and three frames pass before the new one starts.
        if (m_ActionRefdata.data != 0)
        {
            StopActionCard();
            yield return null;
            yield return null;
            yield return null;
        }
        ItemData kItemData = Singleton<ItemReader>.instance.GetItem(iItemId);
        if (kItemData == null)
        {
            yield break;
        }
        ActionCardReader.TInfo actionCard = Singleton<ActionCardReader>.instance.GetItem((int)iItemId);
        if (actionCard == null)
        {
            yield break;
        }
        int effectId = Singleton<ActionCardReader>.instance.GetItemEffectId((int)iItemId);
        if (effectId == EffectManager.InvalidId || Singleton<EffectReader>.instance.GetItem(effectId) == null)
        {
            yield break;
        }
        Player go1 = null;
        Player go2 = null;
        // A COMMON card uses the current gender and, when it has a target, the opposite gender as
        // well. Male or female cards always use that gender, whatever the store shows. A
        // targetGender of 0 means only one player takes part.
        uint eOpGender = m_eGender == GenderPolicy.FEMALE ? GenderPolicy.MALE : GenderPolicy.FEMALE;
        if (actionCard.userGender == GenderPolicy.COMMON)
        {
            go1 = GetPlayer(m_eGender);
            if (actionCard.targetGender != 0)
            {
                go2 = GetPlayer(eOpGender);
            }
        }
        else if (actionCard.userGender == GenderPolicy.MALE)
        {
            go1 = GetPlayer(GenderPolicy.MALE);
            if (actionCard.targetGender != 0)
            {
                go2 = GetPlayer(GenderPolicy.FEMALE);
            }
        }
        else if (actionCard.userGender == GenderPolicy.FEMALE)
        {
            go1 = GetPlayer(GenderPolicy.FEMALE);
            if (actionCard.targetGender != 0)
            {
                go2 = GetPlayer(GenderPolicy.MALE);
            }
        }
        
        // The avatar view root is hidden and both players are activated while the effect plays.
        // The handle stays in m_ActionRefdata so that StopActionCard can cut the effect short.
        if (m_storePanel != null)
        {
            m_storePanel.SetAvatarViewRootActive(false, true);
        }
        if (go1 != null)
        {
            go1.gameObject.SetActive(true);
        }
        if (go2 != null)
        {
            go2.gameObject.SetActive(true);
        }
        yield return CoroutineProvider.instance.StartCoroutine(
            SingletonMonoBehaviour<EffectManager>.instance.WaitForPlayEffect(effectId, 
            go1 != null ? go1.gameObject : null, go2 != null ? go2.gameObject : null, null, m_ActionRefdata, LayerMask.NameToLayer("UI3d")));

        // Clears the handle once the effect finishes, waits one frame, then restores the view and
        // shows only the current gender's player.
        m_ActionRefdata.data = 0;
        yield return null;
        
        if (m_storePanel != null)
        {
            m_storePanel.SetAvatarViewRootActive(true);
        }

        foreach (var player in m_Players)
        {
            player.Value.gameObject.SetActive(m_eGender == player.Key);
        }
    }

    private bool CheckExperienceHintable(ItemData kItemData)
    {
        if (kItemData == null)
        {
            return false;
        }
        // Once four parts are recorded, later clicks return true without pointing the guide again.
        if (m_expAvatarParts.Count >= 4)
        {
            return true;
        }
        if (kItemData.isCloth)
        {
            // Records each of the four basic parts found in a cloth item's SuitList, once per
            // part.
            for (int i = 0; i < kItemData.SuitList.Count; ++i)
            {
                if (kItemData.SuitList[i] == ClothPartPolicy.HAIR || kItemData.SuitList[i] == ClothPartPolicy.JACKET ||
                    kItemData.SuitList[i] == ClothPartPolicy.PANT || kItemData.SuitList[i] == ClothPartPolicy.SHOES)
                {
                    if (!m_expAvatarParts.Contains(kItemData.SuitList[i]))
                    {
                        m_expAvatarParts.Add(kItemData.SuitList[i]);
                    }
                }
            }
        }
        // When all four parts have been tried, the guide clears its type and points at the back
        // button. The size passed is 4096 on each axis. m_storePanel must be set here.
        if (m_expAvatarParts.Count >= 4)
        {
            Vector2 size;
            size = new Vector2();
            Vector3 pos;
            pos = new Vector3();
            Transform transBtn = m_storePanel.transform.FindChild("TopMenu/root/left/BackBtn");
            if (transBtn != null)
            {
                Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
                if (BasePanel.GetWidgetScreenPos(transBtn, ref pos, ref size))
                {
                    Singleton<GuideProxy>.instance.TriggerGuidePointScreen(0, pos, new Vector3(0,0,0), new Vector2(2048*2, 2048*2));
                    m_expAvatarPointing = true;
                }
            }
        }
        return m_expAvatarParts.Count >= 4;
    }

    public static bool PaddingDefaultPart(Player player, List<uint> wears)
    {
        if (player == null)
        {
            return false;
        }
        // Lists the four basic parts, then removes each part covered by a worn item that is not
        // one of the player's defaults. Whatever remains is filled from DefaultAvatarReader.
        List<uint> parts = new List<uint>();
        parts.Add(ClothPartPolicy.HAIR);
        parts.Add(ClothPartPolicy.JACKET);
        parts.Add(ClothPartPolicy.PANT);
        parts.Add(ClothPartPolicy.SHOES);

        foreach (var id in wears)
        {
            ItemData kItemData = Singleton<ItemReader>.instance.GetItem(id);
            if (kItemData == null)
            {
                continue;
            }
            if (player.defaultAvatars.Contains(id))
            {
                continue;
            }
            if (kItemData.SuitList != null)
            {
                for (int i = 0; i < kItemData.SuitList.Count; ++i)
                {
                    parts.Remove(kItemData.SuitList[i]);
                }
            }
        }

        bool hasDefaultItem = false;
        for (int i = 0; i < parts.Count; ++i)
        {
            // For each uncovered part, the first default item that passes every check is worn. It
            // must cover exactly that one part and have a gender equal to the store's current
            // gender. When the player has the role's gender, the item must also be owned.
            foreach (var itemId in Singleton<DefaultAvatarReader>.instance.defaultAvatarIds)
            {
                ItemData kItemData = Singleton<ItemReader>.instance.GetItem(itemId);
                if (kItemData == null)
                {
                    continue;
                }

                if ( player.mGender == SingletonMonoBehaviour<RoleManager>.instance.RoleGender 
                    && Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)itemId) == null)
                {
                    continue;
                }
                if (kItemData.SuitList == null || kItemData.SuitList.Count != 1)
                {
                    continue;
                }
                if (kItemData.SuitList[0] != parts[i])
                {
                    continue;
                }
                if (kItemData.Gender != Singleton<StoreProxy>.instance.gender)
                {
                    continue;
                }
                player.Wear(itemId);
                break;
            }
        }
        // PutonEnd is called once, after all the padding items have been worn.
        player.PutonEnd();
        return hasDefaultItem;
    }

    public void T_ClickedGoods<T>(int iIndex, uint iItemId, string panel) where T : ItemListPanel
    {
        // Handles a click on a store row. Missing panels, items or goods do nothing.
        T kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (kPanel == null)
        {
            return;
        }
        
        ItemData kItemData = Singleton<ItemReader>.instance.GetItem(iItemId);
        if (kItemData == null)
        {
            return;
        }
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null)
        {
            return;
        }

        // Before the mall is unlocked, the click feeds the experience guide instead of changing
        // the selection.
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            if (!m_expAvatarPointing)
            {
                Singleton<GuideProxy>.instance.ExitGuide();
            }
            CheckExperienceHintable(kItemData);
        }
        else
        {
            PlayerData myData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
            uint myGender = myData.publicInfo.Gender;
            uint goodGender = kItemData.Gender;
            bool bShowBuyHint = iItemId != PhysicalBuyProxy.stamina;

            // Deselects the previous row, then selects the new one unless its goods are out of
            // sale. The buy hint appears only for non-stamina goods that share a gender bit with
            // the player.
            if (m_Select.iIndex != -1)
            {
                kPanel.SetSelectGoods(m_Select.iIndex, false, bShowBuyHint && (myGender & goodGender) != 0);
            }
            if (!kGoods.isOutOfSale)
            {
                m_Select.iIndex = iIndex;
                kPanel.SetSelectGoods(m_Select.iIndex, true, bShowBuyHint && (myGender & goodGender) != 0);
            }
            else
            {
                m_Select.iIndex = -1;
            }
        }
        // Action cards play their effect instead of being toggled as try-ons.
        if (kItemData.isActionCard)
        {
            CoroutineProvider.instance.StartCoroutine(PlayActionCardEffect(iItemId));
        }
        else
        {
            // Clicking a tried item removes it and takes it off. Clicking a new one adds it, and
            // the rows of any try-ons it replaced are unchecked.
            bool bChecked = m_TryGoods[m_eGender].ContainsKey(iItemId);
            SingletonMonoBehaviour<RoleManager>.instance.Req_ButtonClick((int)iItemId);
            kPanel.SetTryOnGoods(iIndex, !bChecked);
            if (bChecked)
            {
                RemoveTryAvatar(iItemId);
                TakeOff(m_CurPlayer, iItemId);
            }
            else
            {
                List<int> needClear = AddTryOnAvatar(iItemId, iIndex);
                if (needClear != null)
                {
                    foreach (var i in needClear)
                    {
                        kPanel.SetTryOnGoods(i, false);
                    }
                }
            }
            // Gaps in basic parts are filled with defaults only when the store shows the player's
            // own gender.
            if (m_eGender == SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender)
            {
                PaddingDefaultPart(m_CurPlayer, m_CurPlayer.GetAllAvatar());
            }
            // An open pay panel is redrawn, and the voice plays only when an item was added.
            PayGoodsPanel payPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
            if (payPanel != null && payPanel.gameObject.activeSelf)
            {
                UpdatePayGoodsList(false);
                UpdatePayGoodsPrice();
                UpdatePayGoodsExpInfo();
            }
            UpdateTryCount();
            if (!bChecked)
            {
                PlayTryOnSound(m_eGender, kItemData);
            }
        }
    }

    public List<uint> GetIntersectTryAvatars(ItemData newAvatar)
    {
        // Returns the current try-ons that are wearables and that IsIntersect reports as
        // overlapping the new item. A null item returns null.
        if (newAvatar == null)
        {
            return null;
        }
        List<uint> intersects = new List<uint>();
        foreach (var pair in m_TryGoods[m_eGender])
        {
            ItemData itemData = Singleton<ItemReader>.instance.GetItem(pair.Key);
            if (itemData == null)
            {
                continue;
            }
            if (!itemData.isCloth && !itemData.isBeauty)
            {
                continue;
            }
            if (newAvatar.IsIntersect(itemData))
            {
                intersects.Add(pair.Key);
            }
        }
        return intersects;
    }

    private List<int> AddTryOnAvatar(uint iItemId, int iIndex)
    {
        // Records a new try-on. For a wearable, the overlapping try-ons are removed first and
        // their row indexes returned for unchecking, and the item is worn. Other goods are only
        // recorded and return null. The caller must check that the id is not already present,
        // because Add throws on duplicates.
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null || kGoods.item == null)
        {
            return null;
        }

        List<int> clearIndexs = null;
        if (kGoods.item.isCloth || kGoods.item.isBeauty)
        {
            clearIndexs = new List<int>();
            List<uint> intersects = GetIntersectTryAvatars(kGoods.item);
            if (intersects != null)
            {
                foreach (var key in intersects)
                {
                    if (!m_TryGoods[m_eGender].ContainsKey(key))
                    {
                        continue;
                    }
                    clearIndexs.Add(m_TryGoods[m_eGender][key].iIndex);
                    m_TryGoods[m_eGender].Remove(key);                   
                }
            }
            Wear(m_CurPlayer, iItemId, m_ActionRefdata.data == 0);
        }

        TryGoods goodValue = new TryGoods();
        goodValue.iIndex = iIndex;
        goodValue.iQuantity = (int)GetDefaultQuantity(kGoods);
        m_TryGoods[m_eGender].Add(iItemId, goodValue);
        return clearIndexs;
    }

    public int RemoveTryAvatar(uint iItemId)
    {
        // Returns the row index of the removed try-on, or -1 when the id was not being tried on.
        if (!m_TryGoods[m_eGender].ContainsKey(iItemId))
        {
            return -1;
        }
        int outIndex = m_TryGoods[m_eGender][iItemId].iIndex;
        m_TryGoods[m_eGender].Remove(iItemId);
        return outIndex;
    }

    public static int GetDefaultQuantity(GoodsData goodsTable)
    {
        // Returns 1 for count-based goods. Timed goods take the first of time options 1 to 3 that
        // has a price, so option 0 is never the default. Example: with no 7-day tier but a 30-day
        // tier, the result is 2592000. If no tier exists, the 7-day value is used. Any other use
        // logs and returns 0. goodsTable.item must not be null.
        if (goodsTable == null)
        {
            return 0;
        }
        if (goodsTable.item.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
            goodsTable.item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
                goodsTable.item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
                goodsTable.item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
                goodsTable.item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            return 1;
        }
        else if (goodsTable.item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            for (int i = 1; i < Time_IndexToQuantity.Count; ++i)
            {
                var p = goodsTable.getPriceByQuantity((uint)Time_IndexToQuantity[i]);
                if (p != null)
                {
                    return (int)p.quantity;
                }
            }
            return Time_IndexToQuantity[1];
        }
        else
        {
            Debug.LogError("error");
        }
        return 0;
    }    

    #region Common DelegateFuncs...
    private void StoreShowGoodsItem(int index, int deIndex)
    {
        T_ShowItem<StorePanel>(UIPath.StorePanel, index);
    }
    #endregion

    #region Cart
    private void UpdateCartPrice()
    {
        // Totals the prices of the cart in display order and passes them to the cart panel.
        CartPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (panel == null)
        {
            return;
        }
        Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
        foreach (var iItemId in m_CartGoodsShowList)
        {
            if (!m_CartGoods.ContainsKey(iItemId))
            {
                continue;
            }
            goods.Add((uint)m_CartGoods[iItemId].nItemID, m_CartGoods[iItemId].nQuantity);
        }
        Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
        panel.SetPriceInfo(prices);
    }

    /// <summary>
    /// Shows the remaining experience uses as "remaining/total". Remaining is nResetTimes minus the
    /// number of one-day cart entries, floored at 0. Example: 3 uses and 2 one-day entries with a
    /// total of 5 show "1/5". When no uses remain, the text is cleared.
    /// </summary>
    private void UpdateCartExpInfo()
    {
        CartPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (panel == null)
        {
            return;
        }
        if (m_expInfo.nResetTimes <= 0)
        {
            panel.SetDesc(string.Empty);
            return;
        }
        int count = 0;
        foreach (var pair in m_CartGoods)
        {
            if (pair.Value.nQuantity == 24 * 60 * 60)
            {
                count++;
            }
        }
        panel.SetDesc(Singleton<StringTableReader>.instance.GetItem("today_left_exp_count", (Mathf.Max(0, m_expInfo.nResetTimes - count)).ToString() + "/" + m_expInfo.nTotalTimes));
    }

    /// <summary>
    /// Only asks the server. Do_Req_DeleteCart removes the local entry after a successful reply.
    /// </summary>
    private void Req_DeleteCart(Hashtable data)
    {
        uint iItemId = (uint)data["id"];
        CoroutineProvider.instance.StartCoroutine(Do_Req_DeleteCart((int)iItemId));
    }

    private void DeleteCartGoods(uint iItemId)
    {
        // Removes the entry from both the cart map and the display list, then refreshes the rows,
        // price, badge and experience text.
        if (!m_CartGoods.ContainsKey(iItemId))
        {
            return;
        }
        m_CartGoods.Remove(iItemId);
        int index = m_CartGoodsShowList.IndexOf(iItemId);
        if (index != -1)
        {
            m_CartGoodsShowList.RemoveAt(index);
        }
        CartPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (kPanel != null)
        {
            kPanel.ResetGoods(m_CartGoods.Count, false);
        }
        UpdateCartPrice();
        UpdateCartCount();
        UpdateCartExpInfo();
    }

    private void Req_BuyCartGoods()
    {
        // Prices the cart in display order. The request itself, in Do_Req_BuyCartGoods, sends
        // every entry of m_CartGoods.
        if (m_CartGoods.Count == 0)
        {
            return;
        }

        Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
        foreach (var iItemId in m_CartGoodsShowList)
        {
            if (!m_CartGoods.ContainsKey(iItemId))
            {
                continue;
            }
            goods.Add((uint)m_CartGoods[iItemId].nItemID, m_CartGoods[iItemId].nQuantity);
        }
        Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
        if (!CheckEnoughAsset_AndAction(prices, () =>
            {
                CoroutineProvider.instance.StartCoroutine(Do_Req_BuyCartGoods());
            }))
        {
            return;
        }
    }

    private IEnumerator Do_Req_BuyCartGoods()
    {
        RALSAVO.PDBBuyReq req = new RALSAVO.PDBBuyReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
        // Sends the stored cart entries themselves as the goods list.
        foreach(var goods in m_CartGoods)
        {
            req.arrGoodsInfo.Add(goods.Value);
        }

        var net = new WaitForResp<RALSAVO.PDBBuyReq, RALSAVO.PDBBuyResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        // On success, each bought item gets a server delete and stops being tried on. The local
        // cart is then cleared at once, so later DeleteCartGoods calls for these ids find nothing
        // and return.
        if (net.error == null)
        {
            Resp_Buy(net.resp, req.buyType);
            foreach (var goods in m_CartGoods)
            {
                CoroutineProvider.instance.StartCoroutine(Do_Req_DeleteCart(goods.Value.nItemID));
                m_TryGoods[m_eGender].Remove((uint)goods.Value.nItemID);
            }
            T_UpdateList<StorePanel>(UIPath.StorePanel, false);
            UpdateTryCount();
            m_CartGoods.Clear();
            UpdateCartCount();
            ExitCartPanel();
        }
    }

    /// <summary>
    /// Fills one cart row. Count-based goods select their raw quantity. Timed goods select the
    /// option key whose seconds value equals the stored quantity.
    /// </summary>
    private void ShowCartGoods(int index, int deIndex)
    {
        if (index < 0 || index >= m_CartGoodsShowList.Count)
        {
            return;            
        }
        uint iItemId = m_CartGoodsShowList[index];
        if (!m_CartGoods.ContainsKey(iItemId))
        {
            return;
        }
        RALSAVO.ItemExtra extra = m_CartGoods[iItemId];

        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }
        bool[] grays = new bool[4];
        int selectGoodsTimeIndex = -1;
        int quantity = 0;
        bool bTimeGoods = false;

        if (kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            uint iQuantity = extra.nQuantity;
            selectGoodsTimeIndex = (int)iQuantity;
            quantity = (int)iQuantity;
        }
        else if (kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            bTimeGoods = true;
            foreach (var pair in Time_IndexToQuantity)
            {
                if (pair.Value == 24 * 60 * 60)
                {
                    // The one-day option is grayed when no experience uses remain or when this
                    // item has already been experienced. If that grayed option is the one stored,
                    // the local cart entry is switched to 7 days without telling the server.
                    grays[pair.Key] = m_expInfo.nResetTimes <= 0 || m_expInfo.arrItemID.Contains((int)iItemId);
                    if (grays[pair.Key] && pair.Value == extra.nQuantity)
                    {
                        extra.nQuantity = 7 * 24 * 60 * 60;
                    }
                }
                else
                {
                    // Other time options are grayed when the goods have no price for that length.
                    var p = kGoods.getPriceByQuantity((uint)pair.Value);
                    if (p == null)
                    {
                        grays[pair.Key] = true;
                    }
                }
                if (pair.Value == extra.nQuantity)
                {
                    selectGoodsTimeIndex = pair.Key;
                    quantity = pair.Value;
                }
            }
        }
        else
        {
            Debug.LogError(" which usemeans on this goods? id = " + iItemId);
            uint iQuantity = extra.nQuantity;
            selectGoodsTimeIndex = (int)iQuantity;
            quantity = (int)iQuantity;
        }

        CartPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (kPanel == null)
        {
            return;
        }

        Dictionary<RALSAVO.AssetType, int> kPriceData = GetMoneyGoodsPrice(kGoods, quantity);
        string iconPath = GetItemIconPath(kGoods.item);
        string moneySprite = GetGoodsMoneySprite(kGoods);
        int[] times = new int[4];
        times[0] = Time_IndexToQuantity[0];
        times[1] = Time_IndexToQuantity[1];
        times[2] = Time_IndexToQuantity[2];
        times[3] = Time_IndexToQuantity[3];
        kPanel.SetGoodTimeInfo(index, times, ms_defaultTimeDescs, grays);
        string itemName = GetItemName(kGoods.item);
        string strRaritySprite = GetItemRaritySpriteEx(iItemId);
        kPanel.SetGood(index, kGoods.item.Id, itemName, strRaritySprite, iconPath, kPriceData, bTimeGoods, selectGoodsTimeIndex, true);
    }

    private bool CartPrevQuantityChanged(int index, uint iItemId, int priceIndex)
    {
        // priceIndex carries the quantity in seconds, and only the one-day value is limited. The
        // change is refused when other one-day entries exist and their count has reached
        // nResetTimes. Example: 2 uses with 2 other one-day entries is refused. With no other
        // one-day entries, the change is always allowed.
        if (priceIndex == 24 * 60 * 60)
        {
            int count = 0;
            foreach (var pair in m_CartGoods)
            {
                if (pair.Value.nQuantity == 24 * 60 * 60)
                {
                    if (pair.Key == iItemId)
                    {
                        continue;
                    }
                    count++;
                }
            }
            if (count != 0 && count >= m_expInfo.nResetTimes)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_enough_experience"));
                return false;
            }
        }
        return true;
    }

    private void CartQuantityChanged(int index, uint iItemId, int priceIndex)
    {
        // The server is asked first. The local quantity changes only in RespCartQuantityChanged,
        // after Req_AddCart succeeds.
        CoroutineProvider.instance.StartCoroutine(Req_AddCart(index, (int)iItemId, priceIndex));
    }

    private void CartNumberChanged(int index, int count)
    {
        if (index < 0 || index >= m_CartGoodsShowList.Count)
        {
            return;
        }
        uint iItemId = m_CartGoodsShowList[index];
        if (!m_CartGoods.ContainsKey(iItemId))
        {
            return;
        }
        RALSAVO.ItemExtra goods = m_CartGoods[iItemId];
        // Adds the step and clamps the result to 1 through 9999999, so 1 + (-1) stays 1.
        uint newQuantity = (uint)Mathf.Clamp((int)goods.nQuantity + count, 1, 9999999);
        CoroutineProvider.instance.StartCoroutine(Req_AddCart(index, (int)iItemId, (int)newQuantity));
    }

    private void RespCartQuantityChanged(int index, uint itemId, int quantity)
    {
        // Runs after the server accepts a new quantity, then redraws that row and updates the
        // price and experience text.
        if (m_CartGoods.ContainsKey(itemId))
        {
            m_CartGoods[itemId].nQuantity = (uint)quantity;
        }
        ShowCartGoods(index, -1);
        UpdateCartPrice();
        UpdateCartExpInfo();
    }

    private void CartNumberInput(int index, Vector3 pos)
    {
        if (index < 0 || index >= m_CartGoodsShowList.Count)
        {
            return;
        }
        // The item is looked up when input finishes, not when the board opens. Empty input counts
        // as 1, and the value is clamped like CartNumberChanged.
        Singleton<NumberBoardProxy>.instance.BeginNumber(3, string.Empty, pos, new Vector3(30,30,0), (string count) =>
            {
                uint iItemId = m_CartGoodsShowList[index];
                if (!m_CartGoods.ContainsKey(iItemId))
                {
                    return;
                }
                if (count == string.Empty)
                {
                    count = "1";
                }
                int newValue = int.Parse(count);
                newValue = Mathf.Clamp(newValue, 1, 9999999);
                CoroutineProvider.instance.StartCoroutine(Req_AddCart(index, (int)iItemId, newValue));
            }, null);
    }
    
    /// <summary>
    /// 点击加入购物车按钮
    /// </summary>
    /// <param name="data"></param>
    private void AddCart(Hashtable data)
    {
        // Adds the goods at their default quantity. The index -1 marks a new entry that does not
        // belong to any cart row yet.
        uint iItemId = (uint)data["id"];
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }
        int quantity = GetDefaultQuantity(kGoods);
        CoroutineProvider.instance.StartCoroutine(Req_AddCart(-1, (int)iItemId, quantity));
    }

    private void UpdateCartCount()
    {
        if (m_storePanel != null)
        {
            // An empty cart clears the badge instead of showing "0".
            if (m_CartGoods.Count > 0)
            {
                m_storePanel.SetCartCount(m_CartGoods.Count.ToString());
            }
            else
            {
                m_storePanel.SetCartCount(string.Empty);
            }
        }
    }

    private void GotoCart()
    {
        // While the local cart is empty, only a server fetch runs and the panel does not open on
        // this call.
        if (m_CartGoods.Count <= 0)
        {
            CoroutineProvider.instance.StartCoroutine(Req_GetCart());
            return;
        }

        // The static callbacks are bound before the panel opens, so the panel's first events reach
        // this proxy.
        CartPanel.Action_Delete = Req_DeleteCart;
        CartPanel.Action_ShowAsk = ClickShowAskCartGoods;
        CartPanel.Action_ShowSend = ClickShowSendCartGoods;
        CartPanel.Action_Buy = Req_BuyCartGoods;
        CartPanel.Action_ShowCartGoods = ShowCartGoods;
        CartPanel.Action_QuantityChange = CartQuantityChanged;
        CartPanel.Action_PrevQuantityChange = CartPrevQuantityChanged;
        CartPanel.Action_NumberChanged = CartNumberChanged;
        CartPanel.Action_BegingInput = CartNumberInput;

        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.CartPanel, 
            (GameObject go) =>
            {
                UpdateCart();
            });
    }

    private void UpdateCart()
    {
        CartPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (kPanel == null)
        {
            return;
        }

        // Rebuilds the display list from m_CartGoods. Entries with no goods data are deleted on
        // the server and left out of the list.
        m_CartGoodsShowList.Clear();
        int expCount = 0;
        foreach (var pair in m_CartGoods)
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem((uint)pair.Value.nItemID);
            if (kGoods == null || kGoods.item == null)
            {
                CoroutineProvider.instance.StartCoroutine(Do_Req_DeleteCart(pair.Value.nItemID));
            }
            else
            {
                // One-day entries beyond the remaining experience uses are switched to 7 days and
                // the change is sent to the server. The row index passed is the entry's position
                // in the new list. Example: 1 use with two one-day entries converts the second
                // one.
                if (pair.Value.nQuantity == 24 * 60 * 60)
                {
                    if (expCount >= m_expInfo.nResetTimes)
                    {
                        pair.Value.nQuantity = 7 * 24 * 60 * 60;
                        CoroutineProvider.instance.StartCoroutine(Req_AddCart(m_CartGoodsShowList.Count, pair.Value.nItemID, (int)pair.Value.nQuantity));
                    }
                    expCount++;
                }
                m_CartGoodsShowList.Add(pair.Key);
            }
        }
        
        kPanel.ResetGoods(m_CartGoodsShowList.Count, false);
        UpdateCartPrice();
        UpdateCartExpInfo();

        // Send and ask buttons appear only when the "AskAndSend" module is on and sharing is open.
        bool bActive = Singleton<ModuleToggleReader>.instance.GetItem("AskAndSend");
        bActive &= (ShareProxy.IsOpen());
        kPanel.SetSendActive(bActive);
        kPanel.SetAskActive(bActive);
    }
    #endregion
    
    // goto pay
    private void GotoPay()
    {
        // The pay panel deletes rows through DeletePayGoods, and a successful buy closes it and
        // clears the try-ons.
        DoGotoPayGoods(DeletePayGoods, Success_BuyAvatar);
    }
    // askfor
    public void ShowAskForInfo(RALSAVO.PDBAskForNoti noti)
    {
        if (noti == null)
        {
            return;
        }
        // Stored for the answer, pay and ignore handlers, which act on this notification after the
        // panel closes.
        m_curAskForNoti = noti;
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<AskForPanel>(UIPath.AskForPanel, 
            (AskForPanel panel) =>
            {
                panel.m_Goods.Action_ShowItems = AskForShowItems;
                m_AskFors.Clear();
                m_AskFors.AddRange(noti.arrGoodsInfo);
                panel.m_Goods.ResetContent(m_AskFors.Count, false);
                // Prices the requested goods and folds gift money into money. The loop breaks
                // right after writing, so the enumerator is never advanced after the dictionary
                // changes.
                Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
                foreach (var item in m_curAskForNoti.arrGoodsInfo)
                {
                    goods.Add((uint)item.nItemID, item.nQuantity);
                }
                Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
                foreach (var price in prices)
                {
                    if (price.Key == RALSAVO.AssetType.ASSET_GIFTMONEY)
                    {
                        prices[RALSAVO.AssetType.ASSET_GIFTMONEY] = 0;
                        prices[RALSAVO.AssetType.ASSET_MONEY] += price.Value;
                        break;
                    }
                }
                string dest = Singleton<StringTableReader>.instance.GetItem("send_money_desc", SingletonMonoBehaviour<RoleManager>.instance.payMoney);

                // 发送者
                string nickName = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(noti.stAskerPublicInfo.nRoleID);
                // A friend nickname takes priority over the asker's role name.
                if (string.IsNullOrEmpty(nickName))
                {
                    nickName = noti.stAskerPublicInfo.szRoleName;
                }
                panel.SetInfo(nickName, m_curAskForNoti.szMsg, prices[RALSAVO.AssetType.ASSET_MONEY].ToString(), dest);
            });
    }
    /// <summary>
    /// Goods listed in the open ask-for panel, which AskForShowItems reads by row index.
    /// </summary>
    private List<RALSAVO.ItemExtra> m_AskFors = new List<RALSAVO.ItemExtra>();
    private void AskForShowItems(WrapContentImpl<PayGoodsItem> impl, int index, int deIndex)
    {
        if (index < 0 || index >= m_AskFors.Count)
        {
            return;
        }
        // Builds a read-only row. It cannot be deleted or have its count changed.
        PayGoodsItemVo vo = new PayGoodsItemVo();
        vo.index = index;
        vo.bDeteleable = false;
        uint iItemId = (uint)m_AskFors[index].nItemID;
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }
        bool[] grays = new bool[4];
        int realCount = 0;

        if (kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            realCount = vo.iSelectedQuantity = (int)m_AskFors[index].nQuantity;
        }
        else if (kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            vo.bTimeItem = true;
            // For timed goods, only the requested time option stays enabled, and options without a
            // price are grayed as well.
            foreach (var pair in Time_IndexToQuantity)
            {
                var p = kGoods.getPriceByQuantity((uint)pair.Value);
                if (p == null || pair.Value != (int)m_AskFors[index].nQuantity)
                {
                    grays[pair.Key] = true;
                }
                if (pair.Value == (int)m_AskFors[index].nQuantity)
                {
                    vo.iSelectedQuantity = pair.Key;
                    realCount = pair.Value;
                }
            }
        }
        else
        {
            Debug.LogError(" which usemeans on this goods? id = " + iItemId);
            realCount = vo.iSelectedQuantity = (int)m_AskFors[index].nQuantity;
        }

        vo.icon = GetItemIconPath(kGoods.item);
        vo.kGoodsPrices = GetMoneyGoodsPrice(kGoods, realCount);
        // Gift money is shown as part of the money price. The loop breaks right after the change,
        // as in ShowAskForInfo.
        foreach (var p in vo.kGoodsPrices)
        {
            if (p.Key == RALSAVO.AssetType.ASSET_GIFTMONEY)
            {
                vo.kGoodsPrices[RALSAVO.AssetType.ASSET_GIFTMONEY] = 0;
                vo.kGoodsPrices[RALSAVO.AssetType.ASSET_MONEY] += p.Value;
                break;
            }
        }

        vo.times = new int[4];
        vo.times[0] = Time_IndexToQuantity[0];
        vo.times[1] = Time_IndexToQuantity[1];
        vo.times[2] = Time_IndexToQuantity[2];
        vo.times[3] = Time_IndexToQuantity[3];
        vo.descs = ms_defaultTimeDescs;
        vo.grays = grays;
        vo.name = GetItemName(kGoods.item);
        vo.rarity = GetItemRaritySpriteEx(iItemId);
        vo.bSelectable = true;
        vo.bCountChangeable = false;
        vo.iItemId = kGoods.item.Id;
        impl.SetItem(index, vo);
    }

    // quick buy
    private uint m_quickGender;
    /// <summary>
    /// Goods shown in the quick buy panel after filtering, indexed by row. m_quickGender is the
    /// gender they were requested for.
    /// </summary>
    private List<uint> m_QuickGoodsList = new List<uint>();
    private List<uint> m_QuickPayList = new List<uint>();
    // cart
    private List<uint> m_CartGoodsShowList = new List<uint>();
    /// <summary>
    /// The local copy of the server cart, keyed by item id. m_CartGoodsShowList holds the same ids
    /// in display order.
    /// </summary>
    private Dictionary<uint, RALSAVO.ItemExtra> m_CartGoods = new Dictionary<uint, RALSAVO.ItemExtra>();
    private void ExitCartPanel()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.CartPanel);
    }

    // pay
    private void Noti_BuyAvatar(List<RALSAVO.ItemUnit> addeds_)
    {
        UpdateSavedAvatars(addeds_);
    }

    public void UpdateSavedAvatars(List<RALSAVO.ItemUnit> addeds)
    {
        List<RALSAVO.ItemUnit> addedsUnique = new List<RALSAVO.ItemUnit>();
        // Walks the bought units from last to first and keeps a unit only if it does not intersect
        // a unit already kept, so later units win. Example: [hair A, hair B, shoes C] keeps C and
        // B and drops A.
        for (int j = addeds.Count - 1; j >= 0; --j)
        {
            ItemData added = Singleton<ItemReader>.instance.GetItem((uint)addeds[j].nItemID);
            if (added == null)
            {
                continue;
            }
            bool add = false;
            for (int k = 0; k < addedsUnique.Count; ++k)
            {
                ItemData added2 = Singleton<ItemReader>.instance.GetItem((uint)addedsUnique[k].nItemID);
                if (added2 == null)
                {
                    continue;
                }
                if (added.IsIntersect(added2))
                {
                    add = true;
                    break;
                }
            }
            if (!add)
            {
                addedsUnique.Add(addeds[j]);
            }
        }


        // 穿上买的时装
        bool bNeedSendToServer = false;
        PlayerData myData = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        // Starts from the saved outfit, keyed by instance id.
        Dictionary<ulong, RALSAVO.AvatarItem> realItemIndexs = new Dictionary<ulong, RALSAVO.AvatarItem>();
        foreach (var item in myData.publicInfo.AvatrInfo.arrAvatarItem)
        {
            realItemIndexs.TryAddValue(item.nItemInsID, item);
        }
        // Each bought wearable removes every saved item it intersects and adds itself once. The
        // server is updated only when at least one unit was added.
        foreach (var added in addedsUnique)
        {
            ItemData realItem1 = Singleton<ItemReader>.instance.GetItem((uint)added.nItemID);
            if (realItem1 == null )
            {
                continue;
            }
            if (!realItem1.isCloth && !realItem1.isBeauty )
            {
                continue;
            }

            foreach (var item in myData.publicInfo.AvatrInfo.arrAvatarItem)
            {
                ItemData realItem2 = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
                if (realItem2 == null )
                {
                    continue;
                }

                if (realItem1.IsIntersect(realItem2))
                {
                    realItemIndexs.Remove(item.nItemInsID);
                    if (!realItemIndexs.ContainsKey(added.nItemInsID))
                    {
                        bNeedSendToServer = true;
                        RALSAVO.AvatarItem avatar = new RALSAVO.AvatarItem();
                        avatar.nItemInsID = added.nItemInsID;
                        realItemIndexs.Add(added.nItemInsID, avatar);
                    }
                }
                else
                {
                    if (!realItemIndexs.ContainsKey(added.nItemInsID))
                    {
                        bNeedSendToServer = true;
                        RALSAVO.AvatarItem avatar = new RALSAVO.AvatarItem();
                        avatar.nItemInsID = added.nItemInsID;
                        realItemIndexs.Add(added.nItemInsID, avatar);
                    }
                }
            }
        }
        if (!bNeedSendToServer)
        {
            return;
        }
        List<RALSAVO.AvatarItem> realItems = new List<RALSAVO.AvatarItem>();
        foreach (var pair in realItemIndexs)
        {
            realItems.Add(pair.Value);
        }
        // Base parts are padded before the new outfit is sent.
        ItemProxy.PaddingBaseAvatarPart(realItems);
        Singleton<ItemProxy>.instance.Req_UpdateAvatar(realItems);
    }

    private void Success_BuyAvatar()
    {
        // Runs as the pay panel's success callback: it closes the panel and clears the current
        // gender's try-ons.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsPanel);
        ResetTryWidget();
    }

    private void UpdatePayGoodsList(bool rePos)
    {
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel == null)
        {
            return;
        }
        // The pay rows are the current try-ons without out-of-sale goods or the stamina id, in
        // dictionary order, matching TryOnBuyableCount.
        m_PayGoodsList.Clear();
        foreach (var pair in m_TryGoods[m_eGender])
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(pair.Key);
            if (kGoods == null || kGoods.item == null)
            {
                continue;
            }
            if (kGoods.isOutOfSale)
            {
                continue;
            }
            if (kGoods.item.Id == PhysicalBuyProxy.stamina)
            {
                continue;
            }
            m_PayGoodsList.Add(kGoods.item.Id);
        }
        kPanel.m_Goods.ResetContent(m_PayGoodsList.Count, rePos);
    }

    private List<uint> m_PayGoodsList = new List<uint>();

    public void DoGotoPayGoods(System.Action<Hashtable> ActionDelete, System.Action successBuy = null,
        System.Action clickBuy = null, bool bSend = true, bool bAsk = true)
    {
        // Opens the pay panel for the current try-ons. Nothing happens when there is nothing
        // buyable.
        int count = TryOnBuyableCount();
        if (count <= 0)
        {
            return;
        }
        PayGoodsPanel.Action_Exit               = ExitCartPanel;
        PayGoodsPanel.Action_Delete             = ActionDelete;
        PayGoodsPanel.Action_PrevQuantityChange = PayGoodsPrevQuantityChanged;
        PayGoodsPanel.Action_QuantityChange     = PayGoodsQuantityChanged;
        PayGoodsPanel.Action_ShowSend = ClickShowSendPayGoods;
        PayGoodsPanel.Action_ShowAsk = ClickShowAskPayGoods;
        // A caller-supplied buy action replaces Req_BuyPayGoods.
        PayGoodsPanel.Action_Buy = clickBuy != null ? clickBuy : Req_BuyPayGoods;
        PayGoodsPanel.Action_NumberChanged = PayGoodsNumberChanged;
        PayGoodsPanel.Action_BegingInput = PayGoodsNumberInput;

        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.PayGoodsPanel, 
            (GameObject go) =>
            {
                // The success callback is stored when the panel opens. Buying and asking are
                // enabled only when the store shows the player's own gender.
                m_BuyCallback = successBuy;
                PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
                kPanel.m_Goods.Action_ShowItems = ShowPayGoodsX;
                kPanel.SetBuyable(m_eGender == SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender);
                kPanel.SetAskable(m_eGender == SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender);
                UpdatePayGoodsList(true);
                UpdatePayGoodsPrice();
                UpdatePayGoodsExpInfo();
                bool bActive = Singleton<ModuleToggleReader>.instance.GetItem("AskAndSend");
                bActive &= (ShareProxy.IsOpen());
                kPanel.SetSendActive(bActive);
                kPanel.SetAskActive(bActive);
            });
    }

    private void ShowPayGoods(int index, int deIndex)
    {
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel == null)
        {
            return;
        }
        ShowPayGoodsX(kPanel.m_Goods, index, deIndex);
    }

    private void ShowPayGoodsX(WrapContentImpl<PayGoodsItem> impl, int index, int deIndex)
    {
        if (index < 0 || index >= m_PayGoodsList.Count)
        {
            return;
        }
        PayGoodsItemVo vo = new PayGoodsItemVo();
        vo.index = index;
        uint iItemId = m_PayGoodsList[index];
        // Builds a pay row from the matching try-on entry. Rows whose id is no longer being tried
        // on are skipped.
        if (!m_TryGoods[m_eGender].ContainsKey(iItemId))
        {
            return;
        }
        TryGoods tryGoods = m_TryGoods[m_eGender][iItemId];
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }
        bool[] grays = new bool[4];
        int realCount = 0;

        if (kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Count ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
            kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
        {
            realCount = vo.iSelectedQuantity = tryGoods.iQuantity;
        }
        else if (kGoods.item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            vo.bTimeItem = true;
            foreach (var pair in Time_IndexToQuantity)
            {
                if (pair.Value == 24 * 60 * 60)
                {
                    // The same one-day rule as ShowCartGoods, except that a grayed one-day choice
                    // is switched to the 7-day value on the try-on entry.
                    grays[pair.Key] = m_expInfo.nResetTimes <= 0 || m_expInfo.arrItemID.Contains((int)iItemId);
                    if (grays[pair.Key] && pair.Value == tryGoods.iQuantity)
                    {
                        tryGoods.iQuantity = Time_IndexToQuantity[1];
                    }
                }
                else
                {
                    var p = kGoods.getPriceByQuantity((uint)pair.Value);
                    if (p == null)
                    {
                        grays[pair.Key] = true;
                    }
                }
                if (pair.Value == tryGoods.iQuantity)
                {
                    vo.iSelectedQuantity = pair.Key;
                    realCount = pair.Value;
                }
            }
        }
        else
        {
            Debug.LogError(" which usemeans on this goods? id = " + iItemId);
            realCount = vo.iSelectedQuantity = tryGoods.iQuantity;
        }
        vo.icon = GetItemIconPath(kGoods.item);
        vo.kGoodsPrices = GetMoneyGoodsPrice(kGoods, realCount);
        vo.times = new int[4];
        vo.times[0] = Time_IndexToQuantity[0];
        vo.times[1] = Time_IndexToQuantity[1];
        vo.times[2] = Time_IndexToQuantity[2];
        vo.times[3] = Time_IndexToQuantity[3];
        vo.descs = ms_defaultTimeDescs;
        vo.grays = grays;
        vo.name = GetItemName(kGoods.item);
        vo.rarity = GetItemRaritySpriteEx(iItemId);
        vo.bSelectable = true;
        vo.iItemId = kGoods.item.Id;
        impl.SetItem(index, vo);
    }

    private void UpdatePayGoodsPrice()
    {
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel == null)
        {
            return;
        }
        // Totals the same goods as the pay rows, each at its try-on quantity.
        Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
        foreach (var pair in m_TryGoods[m_eGender])
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(pair.Key);
            if (kGoods == null || kGoods.item == null)
            {
                continue;
            }
            if (kGoods.isOutOfSale)
            {
                continue;
            }
            if (kGoods.item.Id == PhysicalBuyProxy.stamina)
            {
                continue;
            }
            goods.Add(pair.Key, (uint)pair.Value.iQuantity);
        }
        Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
        kPanel.SetPriceInfo(prices);
    }

    public void DoDeletePayGoods(int iCartIndex)
    {        
        // The scroll bar value is saved and restored around the reset, so deleting a row does not
        // jump the list. The pay panel must be open.
        m_PayGoodsList.RemoveAt(iCartIndex);
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        float current = kPanel.goodsBarValue;
        kPanel.m_Goods.ResetContent(m_PayGoodsList.Count, true);
        kPanel.goodsBarValue = current;
        UpdatePayGoodsPrice();
        UpdatePayGoodsExpInfo();
    }

    private void UpdatePayGoodsExpInfo()
    {
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel == null)
        {
            return;
        }
        // Remaining uses are nResetTimes minus the one-day try-ons. Example: 3 uses and 1 one-day
        // try-on with a total of 5 show "2/5".
        if (m_expInfo.nResetTimes <= 0)
        {
            kPanel.SetDesc(string.Empty);
            return;
        }
        int count = 0;
        foreach (var pair in m_TryGoods[m_eGender])
        {
            if (pair.Value.iQuantity == 24 * 60 * 60)
            {
                count++;
            }
        }
        kPanel.SetDesc(Singleton<StringTableReader>.instance.GetItem("today_left_exp_count", (m_expInfo.nResetTimes - count).ToString() + "/" + m_expInfo.nTotalTimes));
    }

    private void DeletePayGoods(Hashtable data)
    {
        // Stops trying the item on and takes it off without reset, then fills any uncovered basic
        // parts with defaults.
        int index = (int)data["index"];
        uint iItemId = (uint)data["id"];
        if (m_TryGoods[m_eGender].ContainsKey(iItemId))
        {
            m_TryGoods[m_eGender].Remove(iItemId);
            if (m_CurPlayer != null)
            {
                TakeOff(m_CurPlayer, iItemId, false);
                PaddingDefaultPart(m_CurPlayer, m_CurPlayer.GetAllAvatar());
            }
        }
        // Store rows are redrawn so their try-on marks update, then the pay row is removed and the
        // badge refreshed.
        T_UpdateList_Fast<StorePanel>(UIPath.StorePanel, false);
        DoDeletePayGoods(index);
        UpdateTryCount();
    }

    private void PayGoodsNumberChanged(int index, int count)
    {
        if (index < 0 || index >= m_PayGoodsList.Count)
        {
            return;
        }
        uint iItemId = m_PayGoodsList[index];
        if (!m_TryGoods[m_eGender].ContainsKey(iItemId))
        {
            return;
        }
        
        TryGoods goods = m_TryGoods[m_eGender][iItemId];
        // Adds the step to the try-on quantity and clamps it to 1 through 9999999, then redraws
        // the row and the total.
        goods.iQuantity = (int)Mathf.Clamp(goods.iQuantity + count, 1, 9999999);
        ShowPayGoods(index, -1);
        UpdatePayGoodsPrice();
    }

    private void PayGoodsNumberInput(int index, Vector3 pos)
    {
        if (index < 0 || index >= m_PayGoodsList.Count)
        {
            return;
        }
        // Empty input counts as 1. The clamped value is written back to the number board so it
        // shows what was accepted.
        Singleton<NumberBoardProxy>.instance.BeginNumber(3, string.Empty, pos, new Vector3(30,30,0), (string count) =>
            {
                uint iItemId = m_PayGoodsList[index];
                if (!m_TryGoods[m_eGender].ContainsKey(iItemId))
                {
                    return;
                }
                TryGoods goods = m_TryGoods[m_eGender][iItemId];
                if (count == string.Empty)
                {
                    count = "1";
                }
                int newValue = int.Parse(count);
                goods.iQuantity = (int)Mathf.Clamp(newValue, 1, 9999999);
                Singleton<NumberBoardProxy>.instance.SetNumber(goods.iQuantity.ToString());
                ShowPayGoods(index, -1);
                UpdatePayGoodsPrice();
            }, null);
    }

    private bool PayGoodsPrevQuantityChanged(int index, uint iItemId, int priceIndex)
    {
        // The same one-day limit as CartPrevQuantityChanged, counted over the other try-ons.
        if (priceIndex == 24 * 60 * 60)
        {
            int count = 0;
            foreach (var pair in m_TryGoods[m_eGender])
            {
                if (pair.Value.iQuantity == 24 * 60 * 60)
                {
                    if (pair.Key == iItemId)
                    {
                        continue;
                    }
                    count++;
                }
            }
            if (count != 0 && count >= m_expInfo.nResetTimes)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_enough_experience"));
                return false;
            }
        }
        return true;
    }

    private void PayGoodsQuantityChanged(int index, uint iItemId, int priceIndex)
    {
        // The value received is stored directly as iQuantity, in the same seconds unit that
        // PayGoodsPrevQuantityChanged compares with 24 * 60 * 60.
        if (m_TryGoods[m_eGender].ContainsKey(iItemId))
        {
            m_TryGoods[m_eGender][iItemId].iQuantity = priceIndex;
        }
        ShowPayGoods(index, -1);
        UpdatePayGoodsPrice();
        UpdatePayGoodsExpInfo();
    }

    private void SelectAskFriend()
    {
        SingletonMonoBehaviour<FriendManager>.instance.SelectFriendAction(Singleton<StringTableReader>.instance.GetItem("OK"), 
            (long roleId)=>
        {
            // The choice is saved under "AskFromRole", so the next ask panel starts with this
            // friend.
            m_AskRoleId = roleId;
            Util.SetString("AskFromRole", m_AskRoleId.ToString());
            RefreshAskGoodsPage();
        });
    }

    private void RefreshAskGoodsPage()
    {
        PayGoodsAskPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsAskPanel>(UIPath.PayGoodsAskPanel);
        if (kPanel == null)
        {
            return;
        }
        FriendVO friend = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(m_AskRoleId);
        if (friend != null)
        {
            kPanel.SetAskName(friend.NickName);
        }
    }

    private void SelectSendFriend()
    {
        SingletonMonoBehaviour<FriendManager>.instance.SelectFriendAction(Singleton<StringTableReader>.instance.GetItem("OK"), 
            (long roleId)=>
        {
            // The choice is saved under "SendFromRole" for the next send panel.
            m_SendRoleId = roleId;
            Util.SetString("SendFromRole", m_SendRoleId.ToString());
            RefreshSendGoodsPage();
        });
    }

    private void RefreshSendGoodsPage()
    {
        PayGoodsSendPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsSendPanel>(UIPath.PayGoodsSendPanel);
        if (kPanel == null)
        {
            return;
        }
        // The nickname is used when present; otherwise the FriendVO's name is used.
        string nickName = SingletonMonoBehaviour<FriendManager>.instance.GetFriendNickName(m_SendRoleId);
        if (string.IsNullOrEmpty(nickName))
        {
            FriendVO friend = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(m_SendRoleId);            
            if (friend != null)
            {
                kPanel.SetSendName(friend.NickName);
            }
        }
        else
        {
            kPanel.SetSendName(nickName);
        }

        kPanel.SetMoneyDest(Singleton<StringTableReader>.instance.GetItem("send_money_desc", SingletonMonoBehaviour<RoleManager>.instance.payMoney));
    }

    private void ClickShowSendPayGoods()
    {
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel == null)
        {
            return;
        }
        Vector3 pos = kPanel.GetAskSendScreenPos();
        ShowSendPayGoods(SendPayGoods, pos);
    }
    // Screen
    public void ShowSendPayGoods(System.Action actionOk, Vector3 screen)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<PayGoodsSendPanel>(UIPath.PayGoodsSendPanel, 
            (PayGoodsSendPanel panel) =>
            {
                PayGoodsSendPanel.Action_DoSend = actionOk;
                PayGoodsSendPanel.Action_SelectSendFriend = SelectSendFriend;

                // A missing or unreadable stored id leaves roleId at 0. A zero screen position
                // leaves the panel at its default place.
                string roleIdstr = Util.GetString("SendFromRole");
                long roleId = 0;
                long.TryParse(roleIdstr, out roleId);
                m_SendRoleId = roleId; 
                RefreshSendGoodsPage();

                if (screen != Vector3.zero)
                {
                    panel.SetRootPosition(screen);
                }
            });
    }

    private void SendPayGoods()
    {
        // One try-on with the one-day quantity cancels the whole send. Out-of-sale goods and the
        // stamina id are skipped.
        if (m_TryGoods[m_eGender].Count == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("not_select_goods");
            return;
        }
        List<RALSAVO.ItemExtra> infos = new List<RALSAVO.ItemExtra>();
        foreach (var pair in m_TryGoods[m_eGender])
        {
            GoodsData kGoodsTable = Singleton<GoodsReader>.instance.GetItem(pair.Key);
            if (kGoodsTable == null || kGoodsTable.item == null)
            {
                continue;
            }
            if (kGoodsTable.isOutOfSale)
            {
                continue;
            }
            if (kGoodsTable.item.Id == PhysicalBuyProxy.stamina)
            {
                continue;
            }
            if (pair.Value.iQuantity == 24 * 60 * 60)
            {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage("canot_send_experience_goods");
                return;
            }
            RALSAVO.ItemExtra extra = new RALSAVO.ItemExtra();
            extra.nItemID = (int)pair.Key;
            extra.nQuantity = (uint)pair.Value.iQuantity;
            infos.Add(extra);
        }
        DoSendFor(infos);
    }

    public void DoSendFor(List<RALSAVO.ItemExtra> infos)
    {
        PayGoodsSendPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsSendPanel>(UIPath.PayGoodsSendPanel);
        if (kPanel == null)
        {
            return;
        }
        // Sends only to a known friend. Every item must share a gender bit with the friend, or the
        // whole send stops.
        FriendVO friend = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(m_SendRoleId);

        if (friend == null)
        {
            return;
        }

        Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
        foreach (var info in infos)
        {
            ItemData kItemData = Singleton<ItemReader>.instance.GetItem((uint)info.nItemID);
            if (kItemData == null)
            {
                continue;
            }
            if ((kItemData.Gender & friend.gender) == 0)
            {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage("gender_not_match");
                return;
            }
            goods.Add((uint)info.nItemID, info.nQuantity);
        }
        Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
        // Gift money is folded into money, and the total is compared with payMoney before
        // confirmation. The loop breaks right after the write.
        foreach (var p in prices)
        {

            if (p.Key == RALSAVO.AssetType.ASSET_GIFTMONEY)
            {
                prices[RALSAVO.AssetType.ASSET_GIFTMONEY] = 0;
                prices[RALSAVO.AssetType.ASSET_MONEY] += p.Value;
                break;
            }
        }

        if (prices[RALSAVO.AssetType.ASSET_MONEY] > SingletonMonoBehaviour<RoleManager>.instance.payMoney)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("pay_money_not_enough");
        }
        else
        {
            Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("confirm_use_paymoney", prices[RALSAVO.AssetType.ASSET_MONEY]), 
                (MessageBoxManager.Result result)=>
                {
                    // Only the OK result sends, using the message typed in the send panel.
                    if (result == MessageBoxManager.Result.OK)
                    {
                        string desc = kPanel.GetSendDesc();
                        CoroutineProvider.instance.StartCoroutine(Req_Give(infos, m_SendRoleId, desc, RALSAVO.GiveType.GIVE_TYPE_SEND, string.Empty));
                    }
                }, true);
        }
    }
    
    private void ClickShowAskCartGoods()
    {
        CartPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (kPanel == null)
        {
            return;
        }
        Vector3 pos = kPanel.GetAskSendScreenPos();
        ShowAskPayGoods(AskCartGoods, pos);
    }

    private void ClickShowSendCartGoods()
    {
        CartPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
        if (kPanel == null)
        {
            return;
        }
        Vector3 pos = kPanel.GetAskSendScreenPos();
        ShowSendCartGoods(SendCartGoods, pos);
    }

    public void ShowSendCartGoods(System.Action actionOk, Vector3 pos)
    {
        // Unlike ShowSendPayGoods, this always sets the panel position.
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<PayGoodsSendPanel>(UIPath.PayGoodsSendPanel, 
            (PayGoodsSendPanel panel) =>
            {
                PayGoodsSendPanel.Action_DoSend = actionOk;
                PayGoodsSendPanel.Action_SelectSendFriend = SelectSendFriend;

                string roleIdstr = Util.GetString("SendFromRole");
                long roleId = 0;
                long.TryParse(roleIdstr, out roleId);
                m_SendRoleId = roleId; 
                RefreshSendGoodsPage();
                panel.SetRootPosition(pos);
            });
    }

    private void SendCartGoods()
    {
        // Builds the send list from the cart in display order. Any one-day entry stops the whole
        // send.
        if (m_CartGoodsShowList.Count == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("not_select_goods");
            return;
        }
        List<RALSAVO.ItemExtra> infos = new List<RALSAVO.ItemExtra>();
        foreach (var iItemId in m_CartGoodsShowList)
        {
            if (!m_CartGoods.ContainsKey(iItemId))
            {
                continue;
            }
            if (m_CartGoods[iItemId].nQuantity == 24 * 60 * 60)
            {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage("canot_ask_experience_goods");
                return;
            }
            RALSAVO.ItemExtra extra = new RALSAVO.ItemExtra();
            extra.nItemID = m_CartGoods[iItemId].nItemID;
            extra.nQuantity = m_CartGoods[iItemId].nQuantity;
            infos.Add(extra);
        }
        DoSendFor(infos);
    }

    private void ClickShowAskPayGoods()
    {
        PayGoodsPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (kPanel == null)
        {
            return;
        }
        Vector3 pos = kPanel.GetAskSendScreenPos();
        ShowAskPayGoods(AskPayGoods, pos);
    }

    public void ShowAskPayGoods(System.Action actionOk, Vector3 pos)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<PayGoodsAskPanel>(UIPath.PayGoodsAskPanel, 
            (PayGoodsAskPanel panel) =>
            {                
                PayGoodsAskPanel.Action_DoAsk = actionOk;
                PayGoodsAskPanel.Action_SelectAskFriend = SelectAskFriend;

                string roleIdstr = Util.GetString("AskFromRole");
                long roleId = 0;
                long.TryParse(roleIdstr, out roleId);
                m_AskRoleId = roleId; 

                RefreshAskGoodsPage();
                // A zero position leaves the ask panel at its default place.
                if (pos != Vector3.zero)
                {
                    panel.SetRootPosition(pos);
                }
            });
    }

    private void AskCartGoods()
    {
        // Builds the ask list from the cart in display order. Any one-day entry stops the whole
        // request.
        if (m_CartGoodsShowList.Count == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("not_select_goods");
            return;
        }
        List<RALSAVO.ItemExtra> infos = new List<RALSAVO.ItemExtra>();
        foreach (var iItemId in m_CartGoodsShowList)
        {
            if (!m_CartGoods.ContainsKey(iItemId))
            {
                continue;
            }
            if (m_CartGoods[iItemId].nQuantity == 24 * 60 * 60)
            {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage("canot_ask_experience_goods");
                return;
            }
            RALSAVO.ItemExtra extra = new RALSAVO.ItemExtra();
            extra.nItemID = m_CartGoods[iItemId].nItemID;
            extra.nQuantity = m_CartGoods[iItemId].nQuantity;
            infos.Add(extra);
        }
        DoAskFor(infos);
    }

    private void AskPayGoods()
    {
        // Checks the pay rows but builds the request from the try-ons, using the same filter as
        // the pay rows. Any one-day try-on stops the request.
        if (m_PayGoodsList.Count == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("not_select_goods");
            return;
        }
        List<RALSAVO.ItemExtra> infos = new List<RALSAVO.ItemExtra>();
        foreach (var pair in m_TryGoods[m_eGender])
        {
            GoodsData kGoodsTable = Singleton<GoodsReader>.instance.GetItem(pair.Key);
            if (kGoodsTable == null || kGoodsTable.item == null)
            {
                continue;
            }
            if (kGoodsTable.isOutOfSale)
            {
                continue;
            }
            if (kGoodsTable.item.Id == PhysicalBuyProxy.stamina)
            {
                continue;
            }
            if (pair.Value.iQuantity == 24 * 60 * 60)
            {
                Singleton<MessageBoxManager>.instance.ShowStringTableMessage("canot_ask_experience_goods");
                return;
            }
            RALSAVO.ItemExtra extra = new RALSAVO.ItemExtra();
            extra.nItemID = (int)pair.Key;
            extra.nQuantity = (uint)pair.Value.iQuantity;
            infos.Add(extra);
        }
        DoAskFor(infos);
    }

    public void DoAskFor(List<RALSAVO.ItemExtra> infos)
    {
        PayGoodsAskPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsAskPanel>(UIPath.PayGoodsAskPanel);
        if (kPanel == null)
        {
            return;
        }
        // Sends the request to the chosen friend with the text typed in the ask panel.
        string desc = kPanel.GetAskDesc();
        CoroutineProvider.instance.StartCoroutine(Req_AskFor(infos, m_AskRoleId, desc));
    }

    // net
    private IEnumerator Do_Req_BuyPayGoods()
    {
        // Sends every current try-on at its quantity. While the mall is locked, the request is
        // marked as an experience buy.
        RALSAVO.PDBBuyReq req = new RALSAVO.PDBBuyReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            req.buyType = RALSAVO.BuyType.BT_MALL_EXPERIENCE_BUY;
        }
        foreach (var pair in m_TryGoods[m_eGender])
        {
            alvatro.DebugerLog.Log("Cart_Buy Goods:Id = " + pair.Key);
            RALSAVO.ItemExtra item = new RALSAVO.ItemExtra();
            item.nItemID = (int)pair.Key;
            item.nQuantity = (uint)pair.Value.iQuantity;
            req.arrGoodsInfo.Add(item);
        }
        var net = new WaitForResp<RALSAVO.PDBBuyReq, RALSAVO.PDBBuyResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {
            // Cart deletions are issued before Resp_Buy, whose callback, such as
            // Success_BuyAvatar, may clear m_TryGoods.
            foreach (var pair in m_TryGoods[m_eGender])
            {
                CoroutineProvider.instance.StartCoroutine(Do_Req_DeleteCart((int)pair.Key));
            }
            Resp_Buy(net.resp, req.buyType);
            this.T_UpdateList<StorePanel>(UIPath.StorePanel, false);
        }
    }

    public void Req_BuyPayGoods()
    {
        // Only the player's own gender can buy, and only with try-ons.
        if (m_eGender != SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender)
        {
            return;
        }
        if (m_TryGoods[m_eGender].Count == 0)
        {
            return;
        }
        // After unlock, the price is checked (out-of-sale goods are excluded) and the request is
        // sent only through the check's action. While locked, the request is sent directly.
        if (Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            Dictionary<uint, uint> goods = new Dictionary<uint, uint>();
            foreach (var pair in m_TryGoods[m_eGender])
            {
                GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(pair.Key);
                if (kGoods == null || kGoods.item == null)
                {
                    continue;
                }
                if (kGoods.isOutOfSale)
                {
                    continue;
                }
                goods.Add(pair.Key, (uint)pair.Value.iQuantity);
            }
            Dictionary<RALSAVO.AssetType, int> prices = GetGoodsPriceEx(goods);
            if (!CheckEnoughAsset_AndAction(prices,() =>
                {
                    CoroutineProvider.instance.StartCoroutine(Do_Req_BuyPayGoods());
                }))
            {
                return;
            }
        }
        else
        {
            CoroutineProvider.instance.StartCoroutine(Do_Req_BuyPayGoods());
        }
    }

    private IEnumerator Req_AddCart(int index, int itemId, int quantity)
    {
        // Used both to add goods and to change a quantity. The local cart changes only after a
        // reply without error.
        RALSAVO.PDBAddCartReq req = new RALSAVO.PDBAddCartReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
        req.nItemID = itemId;
        req.nQuantity = quantity;
        var net = new WaitForResp<RALSAVO.PDBAddCartReq, RALSAVO.PDBAddCartResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {
            // A known id updates its quantity and row. A new id creates an entry, updates the
            // badge and an open cart panel, and shows a message.
            if (m_CartGoods.ContainsKey((uint)itemId))
            {
                RespCartQuantityChanged(index, (uint)itemId, quantity);
            }
            else
            {
                RALSAVO.ItemExtra item = new RALSAVO.ItemExtra();
                item.nItemID = itemId;
                item.nQuantity = (uint)quantity;
                m_CartGoods.Add((uint)itemId, item);
                UpdateCartCount();
                CartPanel kPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<CartPanel>(UIPath.CartPanel);
                if (kPanel != null && kPanel.gameObject.activeSelf)
                {
                    UpdateCart();
                }
                Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("success_add_cart"));
            }
        }
    }

    private IEnumerator Do_Req_DeleteCart(int itemId)
    {
        RALSAVO.PDBDeleteCartReq req = new RALSAVO.PDBDeleteCartReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
        req.nItemID = itemId;
        // The local entry is removed only when the reply has no error and an error code of 0.
        var net = new WaitForResp<RALSAVO.PDBDeleteCartReq, RALSAVO.PDBDeleteCartResp>(req, false);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            DeleteCartGoods((uint)itemId);
        }
    }

    private IEnumerator Req_GetCart()
    {
        RALSAVO.PDBGetCartReq req = new RALSAVO.PDBGetCartReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.RoleID;
        var net = new WaitForResp<RALSAVO.PDBGetCartReq, RALSAVO.PDBGetCartResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {
            // Replaces the local cart with the server list. Duplicate ids keep their first entry.
            if (net.resp.nErrorCode != 0)
            {
                yield break;
            }
            m_CartGoods.Clear();
            for (int i = 0; i < net.resp.arrItemExtra.Count; ++i)
            {
                if (!m_CartGoods.ContainsKey((uint) net.resp.arrItemExtra[i].nItemID))
                {
                    m_CartGoods.Add((uint) net.resp.arrItemExtra[i].nItemID, net.resp.arrItemExtra[i]);
                }
            }
            UpdateCartCount();
            UpdateCart();
        }
    }

    public void ShowQuickBuy(List<uint> quicks, uint gender)
    {
        // Lists only goods that are on sale, shown for purchase and not already owned. An empty
        // result shows a message and does not open the panel.
        m_QuickGoodsList.Clear();
        foreach (var id in quicks)
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(id);
            if (kGoods == null || kGoods.item == null)
            {
                continue;
            }
            if (kGoods.isOutOfSale || kGoods.isNoShowBuy)
            {
                continue;
            }
            if (Singleton<ItemProxy>.instance.GetItemUnitByItemID((int)id, true) != null)
            {
                continue;
            }
            m_QuickGoodsList.Add(id);
        }
        if (m_QuickGoodsList.Count == 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("no_avatars_buyable"));
            return;
        }
        m_quickGender = gender;
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<QuickBuyPanel>(UIPath.QuickBuyPanel, 
            (QuickBuyPanel go) =>
            {
                go.m_Goods.Action_ShowItems = ShowQuickGoodsItem;
                QuickBuyPanel.Action_Buy = QuickBuy;
                QuickBuyPanel.Action_Cart = QuickAddCart;
                QuickBuyPanel.Action_BuyAll = QuickBuyAll;
                go.m_Goods.ResetContent(m_QuickGoodsList.Count, true);
                // Buying is allowed only when the quick buy gender matches the store's gender.
                go.SetBuyAble(m_quickGender == this.m_eGender);
            });
    }

    Dictionary<uint, TryGoods> m_CurTryings;
    private void QuickBuyAll()
    {
        if (!m_TryGoods.ContainsKey(m_quickGender))
        {
            return;
        }
        // Swaps the quick buy gender's try-ons for a new map that holds the quick goods not yet
        // owned. If none remain, the saved map is put back and a message is shown; otherwise the
        // pay panel opens.
        m_CurTryings = m_TryGoods[m_quickGender];
        m_TryGoods[m_quickGender] = new Dictionary<uint, TryGoods>();
        foreach (uint id in m_QuickGoodsList)
        {
            GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(id);
            if (kGoods == null || kGoods.item == null)
            {
                continue;
            }
            if (kGoods.isOutOfSale || kGoods.isNoShowBuy)
            {
                continue;
            }
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)id) > 0)
            {
                continue;
            }
            TryGoods goodValue = new TryGoods();
            goodValue.iIndex = 0;
            goodValue.iQuantity = (int)GetDefaultQuantity(kGoods);
            m_TryGoods[m_quickGender].Add(id, goodValue);
        }
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.QuickBuyPanel);
        if (m_TryGoods[m_quickGender].Count == 0)
        {            
            m_TryGoods[m_quickGender] = m_CurTryings;
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("you_own_avatars"));
            return;
        }
        UpdateTryCount();
        GotoPay();
    }

    // 一键购买
    private void QuickBuy(Hashtable datas)
    {
        int index = (int)datas["index"];
        // Opens the buy panel for the item in the given row. Indexes outside the list are ignored.
        if (index < 0 || index >= m_QuickGoodsList.Count)
        {
            return;
        }
        uint iItemId = m_QuickGoodsList[index];
        Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(iItemId);
    }

    private void QuickAddCart(Hashtable datas)
    {
        int index = (int)datas["index"];
        if (index < 0 || index >= m_QuickGoodsList.Count)
        {
            return;
        }
        uint iItemId = m_QuickGoodsList[index];
        GoodsData kGoods = Singleton<GoodsReader>.instance.GetItem(iItemId);
        if (kGoods == null || kGoods.item == null)
        {
            return;
        }
        // Adds the row's goods at their default quantity as a new cart entry.
        int quantity = (int)GetDefaultQuantity(kGoods);
        CoroutineProvider.instance.StartCoroutine(Req_AddCart(-1, (int)iItemId, quantity));
    }

    public void ShowQuickGoodsItem(WrapContentImpl<GoodsItem> impl, int index, int deIndex)
    {
        if (index < 0 || index >= m_QuickGoodsList.Count)
        {
            return;
        }

        GoodsData kGoodsTable = Singleton<GoodsReader>.instance.GetItem(m_QuickGoodsList[index]);
        if (kGoodsTable == null || kGoodsTable.item == null)
        {
            return;
        }

        int iPrice = kGoodsTable.getDefaultPriceNum();
        string moneySprite = GetGoodsMoneySprite(kGoodsTable);
        // Every row is marked selected and tried on when the quick buy gender matches the store's.
        bool tryOn = m_quickGender == m_eGender;
        string iconPath = string.Empty;
        bool hasLocal = true;
        if (kGoodsTable.item.isBeauty || kGoodsTable.item.isCloth ||
            kGoodsTable.item.isActionCard)
        {
            bool? local = HasLocalItem(kGoodsTable.item);
            hasLocal = (local == true && local != null ) ;
        }
        iconPath = GetItemIconPath(kGoodsTable.item);
        string strRaritySprite = GetItemRaritySpriteEx(kGoodsTable.item.Id);
        string itemName = GetItemName(kGoodsTable.item);
        GoodsItemVO ivo = new GoodsItemVO();
        ivo.index = index;
        ivo.iItemId = kGoodsTable.item.Id;
        ivo.lv = string.Empty;
        ivo.buyTitle = Singleton<StringTableReader>.instance.GetItem("buy_1");
        ivo.nameColor = GetItemRarityColor(kGoodsTable.item.Id);
        ivo.nameEffectColor = GetItemRarityEffectColor(kGoodsTable.item.Id);
        ivo.name = itemName;
        // Before unlock, the row shows the experience text. After unlock, the price is shown for
        // goods on sale, and the rate percentage is added when it is above 0.
        if (!Singleton<MissionProxy>.instance.GotExperienceMall())
        {
            ivo.moneyType1 = string.Empty;
            ivo.value1 = Singleton<StringTableReader>.instance.GetItem("experience");
            ivo.moneyType2 = string.Empty;
            ivo.value2 = string.Empty;
        }
        else if (!kGoodsTable.isOutOfSale)
        {
            ivo.moneyType1 = moneySprite;
            ivo.value1 = iPrice.ToString();
            int rate = GetMoneyGoodsRate(kGoodsTable);
            if (rate > 0)
            {
                ivo.moneyType2 = "score_1";
                ivo.value2 = string.Format("{0}%", rate);
            }
        }
        ivo.selected = tryOn;
        ivo.bTryOn = tryOn;
        ivo.icon = iconPath;
        ivo.rarity = strRaritySprite;
        ivo.count = string.Empty;
        ivo.bChip = kGoodsTable.item.isChip;
        ivo.downLoadable = !hasLocal;
        ivo.addAble = kGoodsTable.item.Id != PhysicalBuyProxy.stamina;
        impl.SetItem(index, ivo);
    }

    // abouts exper
    public IEnumerator Req_ExperInfo()
    {
        // Fetches the experience counts. The coroutine yields 1 after a successful reply and 0
        // after an error, so a caller iterating it can read the result. arrItemID is appended to,
        // not cleared.
        RALSAVO.PDBExperInfoReq req = new RALSAVO.PDBExperInfoReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;

        var net = new WaitForResp<RALSAVO.PDBExperInfoReq, RALSAVO.PDBExperInfoResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {
            m_expInfo.nTotalTimes = net.resp.nTotalTimes;
            m_expInfo.nResetTimes = net.resp.nResetTimes;
            m_expInfo.arrItemID.AddRange(net.resp.arrItemID);
            yield return 1;
        }
        else
        {
            yield return 0;
        }
    }

    public void Noti_ExperInfo(object noti_)
    {
        RALSAVO.PDBExperInfoNoti noti = (RALSAVO.PDBExperInfoNoti)noti_;
        // Replaces the remaining uses and the experienced item list. nTotalTimes is left
        // unchanged.
        m_expInfo.nResetTimes = noti.nResetTimes;
        m_expInfo.arrItemID.Clear();
        m_expInfo.arrItemID.AddRange(noti.arrItemID);
    }

    private IEnumerator Req_Give(List<RALSAVO.ItemExtra> infos, long roleId, string descMsg, RALSAVO.GiveType eGiveType, string askTransId)
    {
        // A send closes the send panel on success, and an ask-for payment closes the ask-for
        // panel. Only the ask-for path passes a transaction id.
        RALSAVO.PDBGiveReq req = new RALSAVO.PDBGiveReq();
        req.nGiverID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nGiveeID = roleId;
        req.giveType = eGiveType;
        req.szMsg = descMsg;
        req.arrGoodsInfo.AddRange(infos);
        req.szAskTransID = askTransId;
        var net = new WaitForResp<RALSAVO.PDBGiveReq, RALSAVO.PDBGiveResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("send_ok");
            if (eGiveType == RALSAVO.GiveType.GIVE_TYPE_SEND)
            {
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsSendPanel);
            }
            else
            {
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AskForPanel);
            }
        }
    }

    private IEnumerator Req_AskFor(List<RALSAVO.ItemExtra> infos, long askee, string descMsg)
    {
        // Sends the ask-for request and closes the ask panel after a reply without error.
        RALSAVO.PDBAskForReq req = new RALSAVO.PDBAskForReq();
        req.nAskerID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.nAskeeID = askee;
        req.szMsg = descMsg;
        req.arrGoodsInfo.AddRange(infos);
        var net = new WaitForResp<RALSAVO.PDBAskForReq, RALSAVO.PDBAskForResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
        if (net.error == null)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("askfor_success");
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsAskPanel);
        }
    }

    // answer
    private IEnumerator Req_AnswerAskFor(bool agree)
    {
        // Answers the stored ask-for notification, which must not be null here. The reply is not
        // used.
        RALSAVO.PDBAnswerAskForReq req = new RALSAVO.PDBAnswerAskForReq();
        req.nAskerID = m_curAskForNoti.stAskerPublicInfo.nRoleID;
        req.nAskeeID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.askForResult = agree ? RALSAVO.Answer.Accept : RALSAVO.Answer.Refuse;
        var net = new WaitForResp<RALSAVO.PDBAnswerAskForReq, RALSAVO.PDBAnswerAskForResp>(req);
        yield return CoroutineProvider.instance.StartCoroutine(net);
    }

    private void AskForDetailInfo()
    {
        if (m_curAskForNoti != null)
        {
            SingletonMonoBehaviour<RoleManager>.instance.ShowPlayerInfo(m_curAskForNoti.stAskerPublicInfo.nRoleID);
        }
    }

    private void AskForReject()
    {
        // The refusal is sent and the panel closes at once, without waiting for the reply.
        CoroutineProvider.instance.StartCoroutine(Req_AnswerAskFor(false));
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AskForPanel);
    }

    private void AskForPay()
    {
        if (m_curAskForNoti == null)
        {
            return;
        }

        // The accept answer and the payment are sent as two separate requests. The payment gives
        // the requested goods to the asker, with the asker's message and transaction id.
        CoroutineProvider.instance.StartCoroutine(Req_AnswerAskFor(true));
        CoroutineProvider.instance.StartCoroutine(Req_Give(m_curAskForNoti.arrGoodsInfo, m_curAskForNoti.stAskerPublicInfo.nRoleID, m_curAskForNoti.szMsg, RALSAVO.GiveType.GIVE_TYPE_ASK, m_curAskForNoti.szAskTransID));
    }

    private void AskForIngore(bool state)
    {
        if (m_curAskForNoti == null)
        {
            return;
        }
        // Adds the asker when state is true and they are not yet listed. In every other case, the
        // asker is removed from the ignore list.
        if (state && !m_AskForIngores.Contains(m_curAskForNoti.stAskerPublicInfo.nRoleID))
        {
            m_AskForIngores.Add(m_curAskForNoti.stAskerPublicInfo.nRoleID);
        }
        else
        {
            m_AskForIngores.Remove(m_curAskForNoti.stAskerPublicInfo.nRoleID);
        }
    }

    private void Noti_AskFor(object noti_)
    {
        RALSAVO.PDBAskForNoti noti = (RALSAVO.PDBAskForNoti) noti_;
        // Askers on the ignore list produce no hint. For anyone else, a hint is registered.
        if (!m_AskForIngores.Contains(noti.stAskerPublicInfo.nRoleID))
        {
            ShowBeAskFor kHint= new ShowBeAskFor(noti);
            Singleton<HintProxy>.instance.Register(kHint);
        }
    }

    private void Noti_AnswerAskFor(object noti_)
    {
        RALSAVO.PDBAnswerAskForNoti noti = (RALSAVO.PDBAnswerAskForNoti)noti_;
    }
    #endregion
}

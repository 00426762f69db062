/*
 * Runs the special malls (welfare, prestige, black, beauty, guild) of the store. The constructor
 * wires handlers to StoreSpecPanel's static actions and to server messages. Opening a mall builds
 * the panel and requests that mall's sale list. Each response wraps the goods with their server
 * position, sorts them, and rebuilds the visible rows, which the panel then pulls one at a time
 * through ShowGoodsItem. Four structures are shared: m_Goods holds the sorted goods, m_ShowingList
 * maps a panel row to an m_Goods position, m_TryGoods maps a tried-on m_Goods position to its
 * current panel row, and m_CartGoodsList holds the cart's m_Goods positions. Purchases send server
 * positions back, and the server's new list replaces m_Goods.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
/**
 * 商城相关逻辑
 */
public class StoreLobbyProxy : Singleton<StoreLobbyProxy>
{
    // 当前商店的玩家
    private Player m_StorePlayer = null;
    // 当前商店
    private MallType m_CurMall = MallType.STORE_SHOPPING;
    // 当前排序类型
    private ItemFilterType m_eSortType;
    // 剩余刷新次数
    private int m_nLeftRefreshTimes = 0;
    // 刷新花费
    private int m_nRefreshCost = 0;
    // 当前商品列表
    private List<GoodsPriceInfoEx> m_Goods = new List<GoodsPriceInfoEx>();
    // 当前展示商品列表
    private List<int> m_ShowingList = new List<int>();
    // 试穿商品列表
    private Dictionary<int, int> m_TryGoods = new Dictionary<int, int>();    
    // 购物车商品列表
    private List<int> m_CartGoodsList = new List<int>();
    // 记录当前的物品信息界面（商品index）
    private int m_tipsItemIndex = -1;
    // 记录当前选择的霓裳index
    private SelectGoods m_Select = new SelectGoods();
    // 记录上次搜索的字符
    private string m_LastSearchContent = null;


    /// <summary>
    /// Holds the panel row that carries the selection highlight; -1 means no row is highlighted.
    /// </summary>
    public class SelectGoods
    {
        public int iIndex = -1;
    }

    /// <summary>
    /// Registering here means every panel and network handler below is live once this instance is
    /// constructed.
    /// </summary>
    public StoreLobbyProxy()
    {
        RegisterEvent();
    }

    /// <summary>
    /// Maps a currency type to its string-table name, for use in messages such as "not enough"
    /// warnings.
    /// </summary>
    public static string GetAssetString(AssetType assetType)
    {
        switch (assetType)
        {
            case AssetType.EnmAssetType_Income:
                return Singleton<StringTableReader>.instance.GetItem("GCoin");
            case AssetType.EnmAssetType_BindRMB:
                return Singleton<StringTableReader>.instance.GetItem("Money");
            case AssetType.EnmAssetType_GWealth:
                return Singleton<StringTableReader>.instance.GetItem("GWealth");
            case AssetType.EnmAssetType_Stamina:
                return Singleton<StringTableReader>.instance.GetItem("Stamina");
            case AssetType.EnmAssetType_Soul:
                return Singleton<StringTableReader>.instance.GetItem("Soul");
            case AssetType.EnmAssetType_Prest:
                return Singleton<StringTableReader>.instance.GetItem("Prest");
            case AssetType.EnmAssetType_Achieve:
                return Singleton<StringTableReader>.instance.GetItem("Achieve");
            case AssetType.EnmAssetType_Score:
                return Singleton<StringTableReader>.instance.GetItem("Score");
            case AssetType.EnmAssetType_Energe:
            	return Singleton<StringTableReader>.instance.GetItem("Energe");
            // Any type not listed gives an empty string, so a warning for such a currency shows
            // only the "not_enough" text.
            default:
                return string.Empty;                
        }
    }

    /// <summary>
    /// Turns a goods' separate price fields into a currency-to-amount map that the tips panel, the
    /// store rows and the cart all share.
    /// </summary>
    public static Dictionary<AssetType, int> GetSpecGoodsMoney(GoodsPriceInfo goods)
    {
        Dictionary<AssetType, int> dic = new Dictionary<AssetType, int>();
        // A null goods yields an empty map, which TipsPanelBuy treats as nothing to buy.
        if (goods == null)
        {
            return dic;
        }
        // Only fields that are not zero are kept, so a goods priced {money 0, score 50, soul 10}
        // maps to {Score: 50, Soul: 10}. A negative field would pass this test too.
        if (goods.nMoneyPrice != 0)
        {
            dic[AssetType.EnmAssetType_BindRMB] = goods.nMoneyPrice;
        }
        if (goods.nScorePrice != 0)
        {
            dic[AssetType.EnmAssetType_Score] = goods.nScorePrice;
        }
        if (goods.nGameCoinPrice != 0)
        {
            dic[AssetType.EnmAssetType_Income] = goods.nGameCoinPrice;
        }
        if (goods.nGuilDWealth != 0)
        {
            dic[AssetType.EnmAssetType_GWealth] = goods.nGuilDWealth;
        }
        if (goods.nPrestPrice != 0)
        {
            dic[AssetType.EnmAssetType_Prest] = goods.nPrestPrice;
        }
        if (goods.nSoulPrice != 0)
        {
            dic[AssetType.EnmAssetType_Soul] = goods.nSoulPrice;
        }
        return dic;
    }

    //------------Event------
    public void RegisterEvent()
    {
        // Every subscription uses +=, so each call to RegisterEvent adds one more handler to each
        // action; the constructor makes the only call shown.
        StoreSpecPanel.Action_ClickedGoods += ClickedGoods;
        StoreSpecPanel.Action_HintDownLoad += HintDownLoad;
        StoreSpecPanel.Action_ShowGoodsItem += ShowGoodsItem;
        StoreSpecPanel.Action_Search += DoSearch;
        StoreSpecPanel.Action_GotoCart += GotoCart;
        StoreSpecPanel.Action_Buy += ClickBuyStoreGoods;
        StoreSpecPanel.Action_Restore += DoRestore;
        StoreSpecPanel.Action_StoreType += DoStoreType;
        StoreSpecPanel.Action_Refresh += DoRefreshSaleList;
        StoreSpecPanel.Action_AvatarSort += ShowAvatarSort;
        // Action_Destroy gets two handlers (here and two lines down): this one drops the preview
        // player, and DestroyLobbyPanel unhooks PackageLoaded.
        StoreSpecPanel.Action_Destroy += DestroyStoreSpecPanel;
        StoreSpecPanel.Action_Exit += ExitLobbyPanel;
        StoreSpecPanel.Action_Destroy += DestroyLobbyPanel;
        //----协议-----
        SingletonBehaviour<NetworkManager>.instance.Register(
            Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_REQ_PDBGETSALELIST), Resp_GetSaleList);
        // Responses are registered under the request message IDs, converted to UInt16. The
        // mall-update notification uses its own ID. Each handler casts the received object to its
        // own response type.
        SingletonBehaviour<NetworkManager>.instance.Register(
            Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_REQ_PDBBUYSALELIST), Resp_BuySaleList);
        SingletonBehaviour<NetworkManager>.instance.Register(
            Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_REQ_PDBREFRESHSALELIST), Resp_RefreshSaleList);
        SingletonBehaviour<NetworkManager>.instance.Register(
            Convert.ToUInt16(RALSAVO.MSGID_PLAYERDBSERVER.MSGID_PLAYERDBSERVER_NOTIFY_MALLUPDATE), Noti_MallUpdate);
    }

    private void ShowAvatarSort()
    {
        // The panel loads asynchronously, so the sort hook and the row setup wait until the loaded
        // callback runs.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.AvatarSortPanel, 
            delegate(GameObject go)
            {
                AvatarSortPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<AvatarSortPanel>(UIPath.AvatarSortPanel);
                // This is an assignment, not +=, so it replaces any earlier sort handler.
                AvatarSortPanel.Action_SortChanged = DoAvatarSort;
                // Enables the filter types whose enum values are 0 through 12, and then resizes
                // the panel to fit them.
                for (int i = 0; i < 13; i++)
                {
                    panelComp.SetSortTypeActive((ItemFilterType)i, true);
                }
                panelComp.ReSize();
            }
        );
    }
    public void ShowStoreLobbyPanel()
    {
        // While the FateGuide guide is running, the lobby does not open at all.
        if (Singleton<GuideProxy>.instance.curType == GuideType.FateGuide)
        {
            return;
        }
        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<StoreLobbyPanel>(UIPath.StoreLobbyPanel,
            delegate(StoreLobbyPanel panel)
            {
                // SelectStore is set before Play, so the lobby's store buttons reach this proxy.
                StoreLobbyPanel.Action_SelectStore = SelectStore;
                panel.Play();
            }
        );
    }

    // 前往购物车
    private void GotoCart()
    {
        // PayGoodsPanel's actions are static and may still hold handlers from another caller. The
        // unused ones are cleared here so they cannot fire into the cart.
        PayGoodsPanel.Action_QuantityChange = null;
        PayGoodsPanel.Action_ShowSend = null;
        PayGoodsPanel.Action_ShowAsk = null;
        PayGoodsPanel.Action_NumberChanged = null;
        PayGoodsPanel.Action_BegingInput = null;

        // The cart's three live actions: delete a row, fill a row, and buy everything.
        PayGoodsPanel.Action_Delete = DeleteCartGoods;
        PayGoodsPanel.Action_ShowCartGoods = ShowCartGoods;
        PayGoodsPanel.Action_Buy = CartBuy;
        // The callback and the two flags passed here are not read by DoGotoCart's body.
        DoGotoCart(null, false, false);
    }


    public void DoGotoCart(Action callback = null, bool bSend = true, bool bAsk = true)
    {
        // An empty try-on set means an empty cart, so no panel opens.
        if (m_TryGoods.Count == 0)
        {
            return;
        }
        // The cart list is rebuilt inside the loaded callback, so it reflects m_TryGoods as it
        // stands when the panel finishes loading.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.PayGoodsPanel,
        delegate(GameObject go)
        {
            // Cart row i shows m_Goods[m_CartGoodsList[i]], and the keys are copied in the order
            // the dictionary enumerates them.
            m_CartGoodsList.Clear();
            foreach (var item in m_TryGoods)
            {
                m_CartGoodsList.Add(item.Key);
            }

            PayGoodsPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
            // The panel is sized to the cart count. ShowCartGoods, hooked to Action_ShowCartGoods,
            // fills a row from m_CartGoodsList by its row index.
            panel.m_Goods.ResetContent(m_CartGoodsList.Count);
            UpdateCartPrice();
        });
    }

    private void ShowCartGoods(int index, int deIndex)
    {
        // Rows outside the cart, or a missing panel, are ignored. Goods whose item is not in
        // ItemReader leave their row unfilled.
        PayGoodsPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (panel == null || index < 0 || index >= m_CartGoodsList.Count)
        {
            return;
        }
        // Translates the cart row to its store position, then to the goods entry there.
        GoodsPriceInfo goods = m_Goods[m_CartGoodsList[index]].info;
        ItemData item = Singleton<ItemReader>.instance.GetItem((uint)goods.nItemID);
        if (item == null)
        {
            return;
        }
        // A cart row shows the goods as the store's row does: its name, icon, rarity, its one
        // lot and that lot's prices.
        PayGoodsItemVo vo = new PayGoodsItemVo();
        vo.iItemId = item.Id;
        vo.name = StoreProxy.GetItemName(item);
        vo.icon = StoreProxy.GetItemIconPath(item);
        vo.rarity = StoreProxy.GetItemRaritySpriteEx(item.Id);
        // This is the goods' fixed lot size nQuantity, not an amount the player picked.
        vo.iSelectedQuantity = (int)goods.nQuantity;
        vo.kGoodsPrices = GetSpecGoodsMoney(goods);
        panel.m_Goods.SetItem(index, vo);
    }
    private void DeleteCartGoods(Hashtable data)
    {
        // The boxed value must be an int; any other boxed type makes the unboxing cast throw.
        int panelIndex = (int)data["index"];
        if (panelIndex < 0 || panelIndex >= m_CartGoodsList.Count)
        {
            return;
        }
        int storeIndex = m_CartGoodsList[panelIndex];
        // Removing the goods from the try-on set also removes it from the cart, because DoGotoCart
        // builds the cart from m_TryGoods.
        if (m_TryGoods.ContainsKey(storeIndex))
        {
            m_TryGoods.Remove(storeIndex);
        }
        // The cart list is removed by row index, so later rows shift up by one.
        m_CartGoodsList.RemoveAt(panelIndex);
        // A fast refresh keeps m_ShowingList and redraws the rows, so the removed goods loses its
        // try-on mark. The avatar worn by the preview player is not changed here.
        T_UpdateList_Fast<StoreSpecPanel>(UIPath.StoreSpecPanel, false);
        PayGoodsPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        // Resizes the cart to the shortened list, then recomputes totals and the cart badge.
        panel.m_Goods.ResetContent(m_CartGoodsList.Count);
        UpdateCartPrice();
        UpdateTryCount();
    }
    private void UpdateCartPrice()
    {
        // When no pay panel exists, only the total calculation is skipped.
        PayGoodsPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<PayGoodsPanel>(UIPath.PayGoodsPanel);
        if (panel != null)
        {
            panel.SetPriceInfo(GetCartPrice());
        }
    }

    // The cart's total in each currency.
    private Dictionary<AssetType, int> GetCartPrice()
    {
        // Sums the prices of every cart goods per currency. Example: {Score: 50} and {Score: 30,
        // Soul: 10} give {Score: 80, Soul: 10}.
        Dictionary<AssetType, int> prices = new Dictionary<AssetType, int>();
        foreach (int storeIndex in m_CartGoodsList)
        {
            foreach (var price in GetSpecGoodsMoney(m_Goods[storeIndex].info))
            {
                int sum;
                // TryGetValue leaves sum at 0 for a currency not seen yet, so the first amount
                // starts from zero.
                prices.TryGetValue(price.Key, out sum);
                prices[price.Key] = sum + price.Value;
            }
        }
        return prices;
    }

    // 搜索
    private void DoSearch()
    {
        // Opens the shared search box with the prompt and the previous text. The lambda's result
        // reports whether the search produced a list.
        Singleton<SearchProxy>.instance.BeginSearch(
            Singleton<StringTableReader>.instance.GetItem("item_search"),
            m_LastSearchContent,
            null,
            (value) =>
            {
                // The text is saved before any checks, so even an empty or failed search prefills
                // the next search box.
                m_LastSearchContent = value;
                // 字符为空
                if (value == string.Empty)
                {
                    // An empty input restores the full filtered list, with its scroll position
                    // reset, and shows a hint.
                    T_UpdateList<StoreSpecPanel>(UIPath.StoreSpecPanel, true);
                    Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("input_right_content"));
                    return false;
                }
                List<int> searchList = new List<int>();
                for (int i = 0; i < m_Goods.Count; i++)
                {
                    ItemData item = Singleton<ItemReader>.instance.GetItem((uint)m_Goods[i].info.nItemID);
                    if (item == null)
                    {
                        continue;
                    }
                    // This is a substring match on the item name using String.IndexOf(string),
                    // which compares with the current culture. It runs over all of m_Goods and
                    // ignores the current sort filter.
                    if (item.Name.IndexOf(value) != -1)
                    {
                        searchList.Add(i);
                    }
                }
                // When nothing matches, the current list stays as it was.
                if (searchList.Count == 0)
                {
                    Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_search"));
                    return false;
                }
                else
                {
                    // Rows are about to change, so the old highlight row index no longer applies.
                    m_Select.iIndex = -1;
                    m_ShowingList.Clear();
                    for (int i = 0; i < searchList.Count; i++)
                    {
                        int storeIndex = searchList[i];
                        m_ShowingList.Add(storeIndex);
                        if (m_TryGoods.ContainsKey(storeIndex))
                        {
                            // A tried-on goods that appears in the results has its row updated, so
                            // later untry calls target the right row.
                            m_TryGoods[storeIndex] = m_ShowingList.Count - 1;
                        }
                    }
                    StoreSpecPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
                    if (panel == null)
                    {
                        return true;
                    }
                    // Only the row count is passed here, without the reposition flag that
                    // T_UpdateList passes.
                    panel.ResetGoods(m_ShowingList.Count);
                    return true;
                }
            }
        );
    }

    private void InitPlayer(ref Player player, UIShow3D show3D)
	{
        // The player's own data supplies the gender and the avatar list to wear.
        PlayerData info = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
		// A preview player is created only while m_StorePlayer is null, which is the case at first
		// and again after DestroyStoreSpecPanel clears it. Otherwise the existing player is
		// reused.
		if (player == null) 
		{
			player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(info.publicInfo.Gender, show3D.layer, show3D.target);
			VipPlayerBridge.Get(player.gameObject);
			player.PutonFailed.Add(Singleton<StoreProxy>.instance.PlayerAvatarPutFailed);
		}
		// The player's real avatar list is worn again on every open, so try-ons from an earlier
		// visit are dropped from the model.
		player.Wear(info.publicInfo.avatarList);
		if (show3D != null)
        {
            show3D.DelayShow();
        }
	}
    private void ExitLobbyPanel()
    {
        // Closing the lobby also unhooks the download-progress refresh that
        // PendingShowSpecStorePanel added.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.StoreLobbyPanel);
        SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction.Remove(PackageLoaded);
    }

    private void DestroyLobbyPanel()
    {
        // Checks the PreLoadManager instance for null before it unhooks PackageLoaded.
        if (SingletonMonoBehaviour<PreLoadManager>.instance != null)
        {
            SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction.Remove(PackageLoaded);
        }        
    }

    private void DestroyStoreSpecPanel()
    {
        // Clearing this makes the next spec store open create a fresh preview player in
        // InitPlayer.
        m_StorePlayer = null;
    }

    public void SelectStore(StoreType eType)
    {
        // m_CurMall must be set before PendingShowSpecStorePanel, because the sale-list request,
        // title, sound and menu all read it.
        switch (eType)
        {
            case StoreType.Normal:                
                m_CurMall = MallType.STORE_SHOPPING;
                Singleton<StoreProxy>.instance.PendingShowNormalStorePanel();
                break;
            case StoreType.Welfare:
                m_CurMall = MallType.STORE_WELFARE;
                PendingShowSpecStorePanel();
                break;
            case StoreType.Prest:
                m_CurMall = MallType.STORE_PRESTIGE;
                PendingShowSpecStorePanel();
                break;
            case StoreType.Black:
                m_CurMall = MallType.STORE_BLACK;
                PendingShowSpecStorePanel();
                break;
            case StoreType.Avatar:
                m_CurMall = MallType.STORE_BEAUTY;
                PendingShowSpecStorePanel();
                break;
            case StoreType.Guild:
                m_CurMall = MallType.STORE_GUILD;
                PendingShowSpecStorePanel();
                break;
            // An unknown type leaves m_CurMall at its previous value and opens the spec store for
            // that mall.
            default:
                PendingShowSpecStorePanel();
                break;
        }
    }

    private void DoStoreType()
    {
        // Switching store type goes back through the lobby, which calls SelectStore again.
        Singleton<StoreLobbyProxy>.instance.ShowStoreLobbyPanel();
    }

    private void DoRestore()
    {
        // With no preview player, nothing happens, and m_TryGoods is left as it is.
        if (m_StorePlayer == null)
        {
            return;
        }
        // Puts the player's real avatars back on the preview model, then clears every try-on mark
        // and the try-on set.
        m_StorePlayer.ResetAllAvatars(SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.avatarList);
        ResetTryWidget();
    }
    private void ResetTryWidget()
    {
        // Each tried goods' value is its current panel row, so each of those rows is unmarked
        // before the set is cleared.
        StoreSpecPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
        if (panel != null)
        {
            foreach (var item in m_TryGoods)
            {
                panel.SetTryOnGoods(item.Value, false);
            }
        }
        // Clearing m_TryGoods also empties the cart, which is built from this set.
        m_TryGoods.Clear();
        UpdateTryCount();
    }

    private void PendingShowSpecStorePanel()
    {
		// Every step below runs after the panel exists, because InitPlayer needs its m_Show3D and
		// the list refresh needs a visible panel.
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.StoreSpecPanel,
			delegate (GameObject go)
			{
				StoreSpecPanel panelComp = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
				// m_StorePlayer is passed by ref, so a newly created preview player is stored back
				// in the field.
				InitPlayer(ref m_StorePlayer, panelComp.m_Show3D);
                // Try-ons from a previous mall are dropped before the list is rebuilt, so no mark
                // points at another mall's goods.
                m_TryGoods.Clear();
                T_UpdateList<StoreSpecPanel>(UIPath.StoreSpecPanel, true);
                UpdateTryCount();
                // The list built just above comes from whatever m_Goods already holds.
                // Resp_GetSaleList replaces it with this mall's goods.
                Req_GetSaleList(m_CurMall);
                UpdateStoreTypeString();
                UpdateStoreAvatarSort();

                // Each package download finishing redraws the rows, so their download flags
                // update. ExitLobbyPanel and DestroyLobbyPanel remove this hook.
                SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction.Add(PackageLoaded);

				string sound = string.Empty;
				switch (m_CurMall)
				{
                case MallType.STORE_BLACK:
                    sound = "voice/Qbanloli_01";
                    break;
                    //福利商城
                    case MallType.STORE_WELFARE:
                    {
                        // Util.Random(0, 100) % 2 picks one of two clips at random. The black
                        // store has a single clip, and any other mall plays nothing.
                        sound =  Util.Random(0, 100) % 2 == 0 ? "voice/welfare_1" : "voice/welfare_2";
                        break;
                    }
                    //声望商城
					case MallType.STORE_PRESTIGE:
                    {
                        sound =  Util.Random(0, 100) % 2 == 0 ? "voice/shengwang_01" : "voice/shengwang_02";
                    	break;
                    }   
                    //魂魄商城
					case MallType.STORE_BEAUTY:
                    {
                        sound =  Util.Random(0, 100) % 2 == 0 ? "voice/jinghuashangcheng" : "voice/jinghuashangcheng_2";
					    break;
                    }
                    //军团贡献商城
                    case MallType.STORE_GUILD:
                    {
                        sound =  Util.Random(0, 100) % 2 == 0 ? "voice/gwealth_01" : "voice/gwealth_02";
                        break;
                    }
                    default:
                        break;
				}
				// Only malls that set a clip play a sound.
				if (sound != string.Empty)
				{
					SingletonBehaviour<AudioManager>.instance.PlayCommonSoundEffect(sound);
				}
			}
		);
	}

    // 资源加载进度
    private void PackageLoaded(int i)
    {
        // The loaded package number is not used; every visible row is redrawn with its current
        // local-file check.
        T_UpdateList_Fast<StoreSpecPanel>(UIPath.StoreSpecPanel, false);
    }

    // 提示下载商品
    public void HintDownLoad(Hashtable data)
    {
        // The id must be boxed as a uint; a boxed int here makes the unboxing cast throw.
        uint iItemId = (uint)data["id"];
        SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal(iItemId, true);
    }

    // 点击商品
    public void ClickedGoods(Hashtable data)
    {
        // The index is a panel row and the id is the row's item id, boxed as int and uint.
        int index = (int)data["index"];
        uint id = (uint)data["id"];
        T_ClickedGoods<StoreSpecPanel>(index, id, UIPath.StoreSpecPanel);
    }
    // 点击商品
    public void T_ClickedGoods<T>(int panelIndex, uint iItemId, string panel) where T : ItemListPanel
    {
        // This method works with any ItemListPanel under the given path, and it returns when that
        // panel is not open.
        T listPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (listPanel == null)
        {
            return;
        }
        // Translates the panel row to its store position only when the row exists in
        // m_ShowingList.
        if (panelIndex < 0 || panelIndex >= m_ShowingList.Count)
        {
            return;
        }
        ItemData item = Singleton<ItemReader>.instance.GetItem(iItemId);
        if (item == null)
        {
            return;
        }
        int storeIndex = m_ShowingList[panelIndex];
        GoodsPriceInfo goods = m_Goods[storeIndex].info;

        // Only goods the player meets the requirements for can take the highlight. Locked cloth,
        // beauty or chip goods still go on to the try-on steps below.
        if (CheckBuyAble(goods))
        {
            // The old highlight is cleared first, so at most one row is highlighted.
            if (m_Select.iIndex != -1)
            listPanel.SetSelectGoods(m_Select.iIndex, false);
            m_Select.iIndex = panelIndex;
            listPanel.SetSelectGoods(m_Select.iIndex, true);
        }

        // Only cloth, beauty and chip goods can be tried on; other goods stop after the highlight
        // step.
        if (!item.isCloth && !item.isBeauty && !item.isChip)
        {
            return;
        }

        // 当前物品是试穿状态
        bool bTried = m_TryGoods.ContainsKey(storeIndex);
        // Clicking a tried-on cloth goods again does nothing. Beauty and chip goods toggle off
        // instead.
        if (bTried && item.isCloth)//玩家试穿了已有衣服不可以取掉
        {
            return;
        }

        // The row mark flips before the data changes: marked if it was untried, unmarked if it was
        // tried.
        listPanel.SetTryOnGoods(panelIndex, !bTried);
        if (bTried)
        {
            // Removes the goods from the try-on set and so from the cart.
            RemoveTryAvatar(storeIndex);
            //提取itemId,不考虑id不存在
            if (item.isChip)
            {
                // A chip is worn as the item it converts to (see AddTryOnAvatar), so that
                // converted id is the one taken off.
                iItemId = Singleton<ItemReader>.instance.GetChipToItem(iItemId);
            }
            StoreProxy.TakeOff(m_StorePlayer, iItemId);
        }
        else
        {
            // Trying on a goods can push out overlapping tried goods. AddTryOnAvatar returns their
            // panel rows, and those rows lose their marks here.
            List<int> DuplicateAvatars = AddTryOnAvatar(storeIndex, panelIndex);
            if (DuplicateAvatars != null)
            {
                foreach (int panelIndex_ in DuplicateAvatars)
                {
                    listPanel.SetTryOnGoods(panelIndex_, false);
                }                
            }
        }
        UpdateTryCount();
    }
    // 购买商品
    public void ClickBuyStoreGoods(Hashtable data)
    {
        // Out-of-range rows are ignored; a valid row becomes a store position for the tips panel.
        int panelIndex = (int)data["index"];
        if (panelIndex < 0 || panelIndex >= m_ShowingList.Count)
        {
            return;
        }
        int storeIndex = m_ShowingList[panelIndex];
        // Resets ItemTipsPanel's static actions, so only the exit handler stays live while this
        // goods' tips are shown.
        ItemTipsPanel.Action_Exit = TipsPanelExit;
        ItemTipsPanel.Action_TimeChanged = null;
        ItemTipsPanel.Action_CountChanged = null;
        ItemTipsPanel.Action_BegingInputCount = null;
        ShowBuyItemPanel(storeIndex);
    }

    private bool CheckBuyAble(GoodsPriceInfo info)
    {
        // The purchase gates are the player's level, guild level, guild total wealth and best
        // rank. All of them must pass.
        int lv = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level;
        int bestRank = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nBestRank;
        if (lv < info.nReqLevel)
        {
            return false;
        }
        // Guild checks apply only when the goods asks for a value above 0. Without a guild, any
        // such requirement fails.
        if (info.nGuildLevel > 0)
        {
            if (Singleton<GuildProxy>.instance.myGuildInfo == null || 
                Singleton<GuildProxy>.instance.myGuildInfo.guildLevel < info.nGuildLevel)
            {
                return false;
            }
        }
        if (info.nTotalWealth > 0)
        {
            if (Singleton<GuildProxy>.instance.myGuildInfo == null || 
                Singleton<GuildProxy>.instance.myGuildInfo.totalWealth < info.nTotalWealth)
            {
                return false;
            }
        }
        // Example: a player with nBestRank 3 fails a goods whose nBestRank is 5, and passes one
        // whose nBestRank is 2.
        if (bestRank < info.nBestRank)
        {
            return false;
        }
        return true;
    }

    // 展示购买界面
    private void ShowBuyItemPanel(int storeIndex)
    {
        // Takes an m_Goods position, not a panel row.
        if (storeIndex < 0 || storeIndex >= m_Goods.Count)
            return;
        // TipsPanelBuy reads this index when the buy button is pressed.
        m_tipsItemIndex = storeIndex;
        GoodsPriceInfo goods = m_Goods[m_tipsItemIndex].info;
        // An nReset of 0 or less counts as sold out: a message is shown and no panel opens.
        if (goods.nReset <= 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("sold_out"));
            return;
        }
        // Goods the player does not meet the requirements for open no tips panel and show no
        // message.
        if (!CheckBuyAble(goods))
        {
            return;
        }
        uint iItemTipsItemId = (uint)goods.nItemID;
        uint iQuantity = goods.nQuantity;
        ItemData itemTable = Singleton<ItemReader>.instance.GetItem(iItemTipsItemId);
        if (itemTable == null)
            return;
        // The panel is filled once it has loaded, using the goods and item read above.
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.ItemTipsPanel, (go) =>
        {
            // One buy button is set up, wired to TipsPanelBuy.
            ItemTipsPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ItemTipsPanel>(UIPath.ItemTipsPanel);
            // 按钮
            panel.SetPanelState(default(TipsPanelState),
                                new List<Action>{TipsPanelBuy },
                                new List<string> { Singleton<StringTableReader>.instance.GetItem("buy_1") },
                                new List<bool>{ false });

            panel.SetQuantityActive(false);
            // 数量
            if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Count || 
                itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Trigger ||
                itemTable.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps ||
                itemTable.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps ||
                itemTable.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
            {
                // Counted, trigger and periodic-use items show the lot size as a plain count.
                panel.SetCount(iQuantity.ToString());
            }
            else if (itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Time)
            {
                // Time items show their duration in time slot 2 only, and the duration cannot be
                // changed here.
                panel.SetTimeItem(itemTable.useMeans == GoodsUseMeans.EnmUseMeans_Time);
                // 时装不可以选择天数（已经购买的才可以续费）
                panel.SetTimeSelectable(false);
                // nQuantity is passed to DateTimeUtils.TimeFormat3 as the duration value to
                // display.
                string sTime = DateTimeUtils.TimeFormat3((int)iQuantity);
                string[] timeInfo = new string[] {
                    string.Empty,
                    string.Empty,
                    sTime,
                    string.Empty
                };
                // All four time slots get text, but only slot 2 is made visible.
                for (int i = 0; i < timeInfo.Length; ++i)
                {
                    panel.SetGoodTimeInfo(i, timeInfo[i]);
                    panel.SetTimeRootActive(i, i == 2);
                }
            }
            else
            {
                // Any other use type still shows the count, and an error is logged.
                panel.SetCount(iQuantity.ToString());
                UnityEngine.Debug.LogError("not processed UseMean");
            }
            // 品阶
            int rank = 1;
            // The rank defaults to 1 when the attribute table has no row for the item.
            ItemAttributeReader.TInfo itemAttribute = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey((int)iItemTipsItemId));
            if (itemAttribute != null)
            {
                rank = itemAttribute.rank;
            }

            // The tips panel shows the same price map that TipsPanelBuy checks against the
            // player's assets.
            Dictionary<AssetType, int> priceDic = GetSpecGoodsMoney(goods);

            string itemIconPath = StoreProxy.GetItemIconPath(itemTable);
            string itemRaritySprite = StoreProxy.GetItemRaritySpriteEx(itemTable.Id);
            string itemRankString = string.Format("{0}{1}", rank, Singleton<StringTableReader>.instance.GetItem("rank_level"));
            string itemRarityName = StoreProxy.GetItemRarityName(iItemTipsItemId);
            string itemName = StoreProxy.GetItemName(itemTable);
            panel.SetItem(iItemTipsItemId, itemName, itemIconPath, itemRaritySprite, itemRankString, itemRarityName, itemTable.Desc, string.Empty);

            // 价格
            panel.SetPriceInfo(priceDic);

            // 属性
            bool normalTip = true;
            // Cloth and beauty items switch to custom tips with style bars and style text. Each
            // part is set only when its data exists.
            if (itemTable.isCloth || itemTable.isBeauty)
            {
                normalTip = false;
                ItemStyleReader.TInfo item_Style = Singleton<ItemStyleReader>.instance.GetItem(new ItemStyleReader.TKey(iItemTipsItemId));
                float[] styleBarVlaues = StoreProxy.ItemStyleBarValues(iItemTipsItemId);
                if (item_Style != null && styleBarVlaues != null)
                {
                    panel.SetBarValue(styleBarVlaues);
                }
                string[] des = StoreProxy.ItemMainStyleDesc(iItemTipsItemId);
                if (des != null)
                {
                    panel.SetDescValue(des);
                }
                
            }

            // itemAttribute 是从itemAttrResource 表格读过来的对象，如果没读到，则NULL
            if (itemAttribute == null)
            {
                // A missing attribute row shows six zero values, so the attribute area is not left
                // with stale numbers.
                UnityEngine.Debug.LogError("配置表没有，ItemAttr ,itemId = " + iItemTipsItemId.ToString());
                int[] values = new int[6];
                panel.SetAttribute(values);
            }
            // 如果读到属性值的话
            else if (itemAttribute != null)
            {
                // The rank is read again from the same row that was read earlier.
                rank = itemAttribute.rank;
                int[] values = StoreProxy.ItemAttributeValues(iItemTipsItemId, rank);
                panel.SetAttribute(values);
            }

            // Custom tips show only for cloth and beauty items.
            panel.SetCustomTipsActive(!normalTip);
            bool isFixedBox = itemTable.isFixedBox;
            // A normal tip that is not a fixed box uses the smaller item-area size; custom tips
            // and fixed boxes use the root sprite size.
            panel.SetRootSpriteSize(normalTip && !isFixedBox ? panel.m_ItemAreaSize : panel.m_RootSpriteSize);
            panel.SetBoxItemActive(isFixedBox);
        });
    }
    private void TipsPanelExit()
    {
        // Clearing the index afterwards means a stray buy callback finds no goods and returns.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ItemTipsPanel);
        m_tipsItemIndex = -1;
    }

    private bool IsGoodsLock(GoodsPriceInfo info)
    {
        // A null goods counts as locked.
        if (info == null)
        {
            return true;
        }
        // Uses the same four gates in the same order as CheckBuyAble, with the opposite result.
        // The first unmet gate makes the goods locked.
        bool ret = false;
        int lv = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level;
        int bestRank = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nBestRank;
        // Example: a level 20 player and a goods with nReqLevel 25 give true here and false in
        // CheckBuyAble.
        if (lv < info.nReqLevel)
        {
            ret = true;
        }
        else if (info.nGuildLevel > 0 &&
                 (Singleton<GuildProxy>.instance.myGuildInfo == null ||
                  Singleton<GuildProxy>.instance.myGuildInfo.guildLevel < info.nGuildLevel))
        {
            ret = true;
        }
        else if (info.nTotalWealth > 0 &&
                 (Singleton<GuildProxy>.instance.myGuildInfo == null ||
                  Singleton<GuildProxy>.instance.myGuildInfo.totalWealth < info.nTotalWealth))
        {
            ret = true;
        }
        else if (bestRank < info.nBestRank)
        {
            ret = true;
        }
        return ret;
    }
    // 点击购买或者续费
    private void TipsPanelBuy()
    {
        // An index of -1, set by TipsPanelExit or after a purchase, makes the click do nothing.
        if (m_tipsItemIndex < 0 || m_tipsItemIndex >= m_Goods.Count)
        {
            return;
        }

        GoodsPriceInfo goods = m_Goods[m_tipsItemIndex].info; 
        // The lock is checked again when the button is clicked, against the player's current level
        // and guild values.
        bool locked = IsGoodsLock(goods);
        if (locked)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("buy_after_lock"));
            return;
        }
        Dictionary<AssetType, int> dic = GetSpecGoodsMoney(goods);
        // A goods with no nonzero price sends no request.
        if (dic.Count == 0)
        {
            return;
        }
        // Each currency is compared with the player's balance. The first short currency is named
        // in the message and stops the purchase.
        foreach (var item in dic)
        {
            int value = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(item.Key);
            if (value < item.Value)
            {
                string name = GetAssetString(item.Key);
                Singleton<MessageBoxManager>.instance.ShowMessage(name + Singleton<StringTableReader>.instance.GetItem("not_enough"));
                return;
            }
        }
        // The server expects the goods' position in the list it sent, kept in index, not its
        // position after sorting. Example: server [A, B, C] sorted to [C, A, B]; buying C sends 2.
        List<int> goodsIndex = new List<int>{m_Goods[m_tipsItemIndex].index};
        Req_BuySaleList(goodsIndex);
    }

    public List<int> GetIntersectTryAvatars(ItemData newAvatar)
    {
        // Returns null for a null item, and a list that may be empty otherwise.
        if (newAvatar == null)
        {
            return null;
        }
        // The returned values are m_TryGoods keys, which are m_Goods positions, even though the
        // loop variable is named panelIndex_.
        List<int> dupDic = new List<int>();
        foreach (var item in m_TryGoods)
	    {
            int panelIndex_ = item.Key;
            // Keys outside m_Goods are skipped.
            if (panelIndex_ < 0 || panelIndex_ >= m_Goods.Count)
            {
                continue;
            }
            GoodsPriceInfo info = m_Goods[panelIndex_].info;
            ItemData oldAvatar = Singleton<ItemReader>.instance.GetItem((uint)info.nItemID);
            if (oldAvatar == null)
            {
                continue;
            }
            // Only tried cloth or beauty goods can overlap. An entry whose own item is neither is
            // skipped.
            if (!(oldAvatar.isBeauty || oldAvatar.isCloth))
            {
                continue;
            }
            // The overlap test itself is ItemData.IsIntersect.
            if (newAvatar.IsIntersect(oldAvatar))
            {
                dupDic.Add(panelIndex_);
            }
	    }
        return dupDic;
    }
    private List<int> AddTryOnAvatar(int storeIndex, int panelIndex)
    {
        // Returns null for a bad position or an unknown item; the caller then clears no rows.
        if (storeIndex < 0 || storeIndex >= m_Goods.Count)
        {
            return null;
        }
        GoodsPriceInfo goodsInfo = m_Goods[storeIndex].info;
        ItemData item = Singleton<ItemReader>.instance.GetItem((uint)goodsInfo.nItemID);
        if (item == null)
        {
            return null;
        }
        // 碎片用itemId查不到的，恐怕需要转换一下itemId
        // 转化itemId
        if (item.isChip)
        {
            // A chip goods is handled as the item the chip converts to, and it stops if that item
            // is unknown.
            uint itemId = Singleton<ItemReader>.instance.GetChipToItem((uint)goodsInfo.nItemID);
            item = Singleton<ItemReader>.instance.GetItem(itemId);
            if (item == null)
            {
                return null;
            }
        }
        // Stays null for items that are not cloth or beauty: those are added to the try-on set but
        // not worn.
        List<int> duplicateAvatars = null;
        // Overlapping try-ons are removed from the set before the new item is worn on the model.
        if (item.isCloth || item.isBeauty)
        {
            duplicateAvatars = new List<int>();
            List<int> intersectList = GetIntersectTryAvatars(item);
            if (intersectList != null)
            {
                foreach (int panelIndex_ in intersectList)
                {
                    // A goods already removed from the set is skipped.
                    if (!m_TryGoods.ContainsKey(panelIndex_))
                    {
                        continue;
                    }
                    // The removed goods' current panel row is recorded, so the caller can clear
                    // its mark.
                    duplicateAvatars.Add(m_TryGoods[panelIndex_]);
                    m_TryGoods.Remove(panelIndex_);
                }
            }
            // Wears the item's id, which for a chip goods is the converted item.
            StoreProxy.Wear(m_StorePlayer, item.Id);
        }
        // Dictionary.Add throws on a duplicate key. T_ClickedGoods calls this only for goods not
        // yet tried on.
        m_TryGoods.Add(storeIndex, panelIndex);
        return duplicateAvatars;
    }
    public int RemoveTryAvatar(int storeIndex)
    {
        // Returns -1 when the goods was not tried on, and the same store position when it was
        // removed.
        if (!m_TryGoods.ContainsKey(storeIndex))
        {
            return -1;
        }
        m_TryGoods.Remove(storeIndex);
        return storeIndex;
    }

    /// <summary>
    /// 展示一个商品 ----逻辑操作停留在ProxyLevel------
    /// </summary>
    void ShowGoodsItem(int index, int deIndex)
    {
        // The second row index supplied by the panel is not used.
        T_ShowItem<StoreSpecPanel>(UIPath.StoreSpecPanel, index);
    }
    public void T_ShowItem<T>(string panel, int panelIndex) where T : ItemListPanel
    {
        // Builds one store row from its panel row. Rows that are out of range, or whose item is
        // unknown, are left as they are.
        T listPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (listPanel == null)
        {
            return;
        }
        // The row index must be valid in m_ShowingList, and the store position it gives must be
        // valid in m_Goods.
        if (panelIndex < 0 || panelIndex >= m_ShowingList.Count)
        {
            return;
        }
        int storeIndex = m_ShowingList[panelIndex];
        if (storeIndex < 0 || storeIndex >= m_Goods.Count)
        {
            return;
        }
        GoodsPriceInfo goods = m_Goods[storeIndex].info;
        ItemData item = Singleton<ItemReader>.instance.GetItem((uint)goods.nItemID);
        if (item == null)
        {
            return;
        }
        // A tried goods that is drawn records its current row, so ResetTryWidget and
        // AddTryOnAvatar act on that row.
        bool bTryOn = m_TryGoods.ContainsKey(storeIndex);
        if (bTryOn)
        {
            m_TryGoods[storeIndex] = panelIndex;
        }
        // Only beauty, cloth, action-card and chip items are checked for local files. Other items
        // always count as present.
        bool bLocalFlag = true;
        if (item.isBeauty || item.isCloth || item.isActionCard || item.isChip)
        {
            bLocalFlag = SingletonMonoBehaviour<PreLoadManager>.instance.CheckItemFileInLocal(item.Id, false);
        }

        string icon = StoreProxy.GetItemIconPath(item);
        string rarity = StoreProxy.GetItemRaritySpriteEx(item.Id);
        // Time items get a space and the formatted duration after the name. Other goods get "×n"
        // only when n is above 1, so a lot of 5 shows "Name×5".
        string appendName = string.Empty;
        if (item.useMeans == GoodsUseMeans.EnmUseMeans_Time)
        {
            // 名字后的临时时间，n小时
            appendName = " " + DateTimeUtils.TimeFormat3((int)goods.nQuantity);
        }
        else
        {
            // 名字后的1*999
            if (goods.nQuantity > 1)
            {
                appendName = "×" + goods.nQuantity;
            }
        }
        // 显示币种
        // 钱
        string moneyType1 = string.Empty;
        string value1 = string.Empty;
        // Rows show a single price: the first entry the price map enumerates. With no price, both
        // fields stay empty.
        Dictionary<AssetType, int> priceDic = GetSpecGoodsMoney(goods);
        // 为空，而不是GCoin,显示时用be empty做判断条件
        foreach (var item_ in priceDic)
        {
            moneyType1 = TopMenuUI.GetAssetSpriteName(item_.Key);
            value1 = item_.Value.ToString();
            break;//显示一次就可以了
        }

        // The cart row built by ShowCartGoods uses its own type, PayGoodsItemVo.
        GoodsItemVO vo = new GoodsItemVO();

        vo.index = panelIndex;
        vo.iItemId = item.Id;
        vo.lv = string.Empty;
        vo.nameColor = StoreProxy.GetItemRarityColor(item.Id);
        vo.nameEffectColor = StoreProxy.GetItemRarityEffectColor(item.Id);
        vo.name = StoreProxy.GetItemName(item) + appendName;
        vo.moneyType1 = moneyType1;
        vo.value1 = value1;
        vo.moneyType2 = string.Empty;
        vo.value2 = string.Empty;
        vo.selected = bTryOn;
        vo.bTryOn = bTryOn;
        vo.icon = icon;
        vo.state = string.Empty;
        vo.rarity = rarity;
        vo.downLoadable = !bLocalFlag;
        // The highlight follows m_Select, whatever value selected had above.
        vo.selected = panelIndex == m_Select.iIndex;
        vo.addAble = false;
        vo.bChip = item.isChip;
        // Both branches together set tagSprite to "sold_out" exactly when nReset is 0 or less, and
        // to empty otherwise.
        if (goods.nReset > 0)
        {
            vo.tagSprite = goods.nReset <= 0 ? "sold_out" : string.Empty;
        }
        else
        {
            vo.tagSprite = "sold_out";
        }
        vo.buyTitle = Singleton<StringTableReader>.instance.GetItem("buy_1");
        // The lock text comes from the first unmet gate, in the same order as IsGoodsLock, with
        // the required value filled in.
        int lv = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Level;
        int bestRank = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nBestRank;
        if (lv < goods.nReqLevel)
        {
            vo.lockDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("levelup_to"), goods.nReqLevel);
        }
        else if (goods.nGuildLevel > 0 &&
                 (Singleton<GuildProxy>.instance.myGuildInfo == null || 
                  Singleton<GuildProxy>.instance.myGuildInfo.guildLevel < goods.nGuildLevel))
        {
            vo.lockDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("guildeup_to"), goods.nGuildLevel);
        }
        else if (goods.nTotalWealth > 0 &&
                 (Singleton<GuildProxy>.instance.myGuildInfo == null || 
                  Singleton<GuildProxy>.instance.myGuildInfo.totalWealth < goods.nTotalWealth))
        {
            vo.lockDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("guildcontribute_to"), goods.nTotalWealth);
        }
        else if (bestRank < goods.nBestRank)
        {
            vo.lockDesc1 = string.Format(Singleton<StringTableReader>.instance.GetItem("rank_to"), goods.nBestRank);
        }
        // The second lock line appears only when a first lock line was set.
        if (vo.lockDesc1 != null && vo.lockDesc1 != string.Empty)
        {
            vo.lockDesc2 = Singleton<StringTableReader>.instance.GetItem("unlock");
        }
        // Hands the finished row to the list panel.
        listPanel.SetGoods(vo);
    }
    // 快速刷新
    public void T_UpdateList_Fast<T>(string panel, bool bRePos) where T : ItemListPanel
    {
        // A missing or hidden panel is skipped.
        T listPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (listPanel == null || !listPanel.gameObject.IsVisible())
        {
            return;
        }
        // Keeps m_ShowingList and only redraws the rows.
        listPanel.ResetGoods(m_ShowingList.Count, bRePos);
    }
    // 刷新
    public void T_UpdateList<T>(string panel, bool bRePos) where T : ItemListPanel
    {
        // A hidden panel skips the whole rebuild, so m_ShowingList and the highlight stay as they
        // were.
        T listPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<T>(panel);
        if (listPanel == null || !listPanel.gameObject.IsVisible())
        {
            return;
        }
        // reset m_Select
        m_Select.iIndex = -1;
        // Rebuilds the row list from m_Goods in its sorted order, keeping only goods that pass the
        // current sort filter.
        m_ShowingList.Clear();
        // Example: m_Goods positions 0 to 4 where only 1 and 3 pass the filter give m_ShowingList
        // [1, 3], so panel row 1 shows m_Goods[3].
        for (int i = 0; i < m_Goods.Count; i++)
        {
            ItemData item = Singleton<ItemReader>.instance.GetItem((uint)m_Goods[i].info.nItemID);
            if (item == null)
            {
                continue;
            }
            // The filter uses m_eSortType, which DoAvatarSort sets.
            if (!StoreProxy.AvatarTypeFilter(m_eSortType, item))
            {
                continue;
            }
            m_ShowingList.Add(i);
        }
        // Tried goods still in the list get their new row numbers.
        for (int i = 0; i < m_ShowingList.Count; i++)
        {
            if (m_TryGoods.ContainsKey(m_ShowingList[i]))
            {
                m_TryGoods[m_ShowingList[i]] = i;
            }
        }
        // Resizes the list to the new row count, and repositions it when bRePos is true.
        listPanel.ResetGoods(m_ShowingList.Count, bRePos);
    }

    private void UpdateTryCount()
    {
        // Shows the try-on count on the cart badge, or an empty string when it is 0.
        StoreSpecPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
        if (m_TryGoods.Count > 0)
        {
            panel.SetCartCount(m_TryGoods.Count.ToString());
        }
        else
        {
            panel.SetCartCount(string.Empty);
        }
    }

    //---------排序逻辑-------
    private void DoAvatarSort(int i)
    {
        // The panel's value is cast straight to ItemFilterType, matching the values enabled in
        // ShowAvatarSort.
        m_eSortType = (ItemFilterType)i;
        T_UpdateList<StoreSpecPanel>(UIPath.StoreSpecPanel, true);
        UpdateStoreAvatarSort();
        // The sort panel closes after the list and the sort label are updated.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AvatarSortPanel);
    }

    //---------界面设置------
    // 设置大厅标题
    private void UpdateStoreAvatarSort()
    {
        // Shows the current filter's icon and name on the store panel.
        StoreSpecPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
        if (panel == null)
        {
            return;
        }
        // Both the icon and the label come from m_eSortType.
        string sprite = StoreProxy.GetAvatarSpriteName(m_eSortType);
        string content = Singleton<StringTableReader>.instance.GetItem(StoreProxy.GetAvatarString(m_eSortType));
        panel.SetAvatarSort(sprite, content);
    }
    private void UpdateStoreTypeString()
    {
        // Sets the mall's icon and title, then the currency in the top menu's third slot and the
        // dialog name.
        StoreSpecPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
        if (panel == null)
        {
            return;
        }
        string sprite = StoreProxy.GetStoreMallSprite(m_CurMall);
        string content = Singleton<StringTableReader>.instance.GetItem(StoreProxy.GetStoreMallString(m_CurMall));
        panel.SetStoreType(sprite, content);
        // Black and welfare show the game coin balance, prestige shows prestige, beauty shows
        // soul, and guild shows guild wealth. Other malls keep the top menu as it was.
        switch (m_CurMall)
        {
        case MallType.STORE_BLACK:
            panel.m_TopMenu.asset3 = AssetType.EnmAssetType_Income;
            panel.m_TopMenu.SetDialogName ("BlackStore");
            break;
            case MallType.STORE_WELFARE:
            {
                panel.m_TopMenu.asset3 = AssetType.EnmAssetType_Income;
                panel.m_TopMenu.SetDialogName ("WelfareStore");
                break;
            }
            case MallType.STORE_PRESTIGE:
            {
                panel.m_TopMenu.asset3 = AssetType.EnmAssetType_Prest;
                panel.m_TopMenu.SetDialogName ("PrestStore");
                break;
            }
            case MallType.STORE_BEAUTY:
            {
                panel.m_TopMenu.asset3 = AssetType.EnmAssetType_Soul;
                panel.m_TopMenu.SetDialogName ("SoulStore");
                break;
            }
            case MallType.STORE_GUILD:
            {
                panel.m_TopMenu.asset3 = AssetType.EnmAssetType_GWealth;
                panel.m_TopMenu.SetDialogName ("GuildStore");
                break;
            }
            default:
                break;
        }
    }
    
    private void UpdateSpecStoreTitle(int nLeftRefreshTimes, int nRefreshCost, int nMaxRefreshTimes)
    {
        // Refresh counts and cost are stored before the panel check, so DoRefreshSaleList and
        // Noti_MallUpdate can use them even without a panel.
        m_nLeftRefreshTimes = nLeftRefreshTimes;
        m_nRefreshCost = nRefreshCost;

        // Reads the VIP level, the VIP refresh cap and the VIP daily free refreshes, for the
        // second title line.
        int myVipLevel = SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel;
        int myMaxVipRefreshTimes = VIPReader.GetVipValue(VIPConfigType.EnmVIPConfigMaxStoreRefreshTimes, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel);
        int nVIPFreshBase = VIPReader.GetVipValue(VIPConfigType.EnmVIPConfigFreeRefreshCountPerDay, SingletonMonoBehaviour<RoleManager>.instance.RoleVipLevel);

        // Without the panel, only the stored values change.
        StoreSpecPanel panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<StoreSpecPanel>(UIPath.StoreSpecPanel);
        if (panel == null)
        {
            return;
        }
        string title1 = string.Empty;
        string title2 = string.Empty;
        Vector3 pos = Vector3.zero;
        string refreshDesc = string.Empty;
        string refreshMoney = string.Empty;
        bool showRefreshButton = false;
        bool showRefreshRoot = false;
        // Malls not named below, the black store included, keep every text empty and hide the
        // refresh area.
        switch (m_CurMall)
        {
        case MallType.STORE_BLACK:
            break;
        // 福利商城每小时刷新
        case MallType.STORE_WELFARE:
            // Welfare shows the refresh text and the VIP cap. The refresh button always shows, and
            // a remaining count appears only when it is not 0.
            title1 = string.Format(Singleton<StringTableReader>.instance.GetItem("refresh_per_hour"), 2, 1);
            title2 = string.Format(Singleton<StringTableReader>.instance.GetItem("vip_save_times"), myVipLevel, myMaxVipRefreshTimes);
            pos = new Vector3(-100,0,0);
            refreshDesc = nLeftRefreshTimes == 0 ? string.Empty : string.Format(Singleton<StringTableReader>.instance.GetItem("LeftCount"), nLeftRefreshTimes);
            refreshMoney = nRefreshCost.ToString();
            showRefreshButton = true;
            showRefreshRoot = true;            
            break;
        // 声望商城、军团商城21点刷新
        case MallType.STORE_PRESTIGE:
        case MallType.STORE_GUILD:
            // The server time, not the device time, decides the day shown.
            int currentSec = Singleton<TimeManager>.instance.GetServerSeconds();
            DateTime currentTime = DateTimeUtils.UnixTimestampToDateTime(currentSec);
            // The day word is "today" when the server hour is 21 or less, and "tomorrow"
            // otherwise. At 21:40 it still shows today; at 22:05 it shows tomorrow.
            title1 = string.Format(Singleton<StringTableReader>.instance.GetItem("next_auto_fresh_time"),
                                   currentTime.Hour <= 21 ? Singleton<StringTableReader>.instance.GetItem("today") : Singleton<StringTableReader>.instance.GetItem("tomorrow"),
                                   21);
            title2 = string.Format(Singleton<StringTableReader>.instance.GetItem("vip_refresh_times"), myVipLevel, nVIPFreshBase);
            pos = new Vector3(-100, 0, 0);
            refreshMoney = nRefreshCost.ToString();
            // For prestige and guild, the refresh button shows only while refreshes remain.
            showRefreshButton = (nLeftRefreshTimes > 0);
            showRefreshRoot = true;
            break;
        // 魂魄商城凌晨3点刷新
        case MallType.STORE_BEAUTY:
            // The beauty mall shows only its fixed refresh-time title and the daily limit, with no
            // refresh area.
            title1 = string.Format(Singleton<StringTableReader>.instance.GetItem("next_auto_fresh_time"), Singleton<StringTableReader>.instance.GetItem("before_dawn"), 3);
            title2 = string.Format(Singleton<StringTableReader>.instance.GetItem("limit_oneday"));
            pos = new Vector3(0, 0, 0);
            showRefreshRoot = false;            
            break;
        }
        // The area's visibility, the titles and the refresh info are each applied once, after the
        // switch.
        panel.SetRefreshRootActive(showRefreshRoot);
        panel.SetTitleinfo(title1, title2, pos);
        panel.SetRefreshInfo(refreshDesc, refreshMoney, showRefreshButton);
    }

    // 逻辑层-----------
    // 打开指定的商店.....开始会发送协议，获得到协议返回后展示

    // ---------网络消息处理-------
    // 1.获取货品列表
    private void Req_GetSaleList(MallType eType)
    {
        // Asks the server for the given mall's sale list for this role; Resp_GetSaleList handles
        // the answer.
        PDBGetSaleListReq req = new PDBGetSaleListReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.mallType = eType;
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }

    private int Sort_Goods(GoodsPriceInfoEx info_a, GoodsPriceInfoEx info_b)
    {
        // With lifo true, the local-file rule below puts goods with local files first.
        bool lifo = true;
        // Entries without goods info compare equal.
        if (info_a.info == null || info_b.info == null)
        {
            return 0;
        }
        ItemData item_a = Singleton<ItemReader>.instance.GetItem((uint)info_a.info.nItemID);
        ItemData item_b = Singleton<ItemReader>.instance.GetItem((uint)info_b.info.nItemID);
        if (item_a == null || item_b == null)
        {
            // Goods whose item is unknown sort last. Example: an unknown a with a known b gives 1,
            // so b comes first.
            return item_a == null && item_b == null ? 0 : (item_a == null ? 1 : -1);
        }
        // A chip compares as the item it converts to, so its position and type rules follow that
        // item.
        if (item_a.isChip)
        {
            uint itemId = Singleton<ItemReader>.instance.GetChipToItem((uint)info_a.info.nItemID);
            //碎片也要显示能合成物品的锁定状态
            item_a = Singleton<ItemReader>.instance.GetItem(itemId);
        }
        if (item_b.isChip)
        {
            uint itemId = Singleton<ItemReader>.instance.GetChipToItem((uint)info_b.info.nItemID);
            item_b = Singleton<ItemReader>.instance.GetItem(itemId);
        }
        // This rule applies only until the full external package is present.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.Total))
        {
            bool? hasLocalItem_a = StoreProxy.HasLocalItem(item_a);
            bool? hasLocalItem_b = StoreProxy.HasLocalItem(item_b);
            if (hasLocalItem_a != hasLocalItem_b)
            {
                // When the two local-file results differ, a comes first if it has local files or
                // if b's result is null. Example: a false, b null gives -1; a null, b true gives
                // 1.
                return hasLocalItem_a == lifo || hasLocalItem_b == null ? -1 : 1;
            }
        }
        // 按照条件锁定排序-----
        bool lockStatus1 = IsGoodsLock(info_a.info);
        // Unlocked goods come before locked ones. The lock check uses the goods info, not the
        // chip-converted item.
        bool lockStatus2 = IsGoodsLock(info_b.info);
        if (lockStatus1 != lockStatus2)
        {
            return lockStatus1 ? 1 : -1;
        }
        // 2.按照类型排序 - 霓裳/碎片/道具
        if (item_a.isCloth != item_b.isCloth)
        {
            // Cloth comes first, then beauty, then props; each rule runs only when the two goods
            // differ on that flag.
            return item_a.isCloth ? -1 : 1;
        }
        if (item_a.isBeauty != item_b.isBeauty)
        {
            return item_a.isBeauty ? -1 : 1;
        }
        if (item_a.isProps != item_b.isProps)
        {
            return item_a.isProps ? -1 : 1;
        }

        // The attribute rows are looked up by the goods' own item id, not the converted one.
        ItemAttributeReader.TInfo itemAttr_a = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(info_a.info.nItemID));
        ItemAttributeReader.TInfo itemAttr_b = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(info_b.info.nItemID));
        //策划要求，显示所有商品。。。
        if (itemAttr_a == null || itemAttr_b == null)
        {
            // Goods without an attribute row sort after those that have one.
            if (itemAttr_a == null && itemAttr_b == null)
            {
                return 0;
            }
            return itemAttr_a == null ? 1 : -1;
        }
        // 3.按照品阶排序
        if (itemAttr_a.rarity != itemAttr_b.rarity)
        {
            // Higher rarity comes first. Example: rarity 3 against rarity 5 gives 1, so the rarity
            // 5 goods comes first.
            return itemAttr_a.rarity < itemAttr_b.rarity ? 1 : -1;
        }
        // 4.套装优先
        if (item_a.SuitID != item_b.SuitID)
        {
            // A larger SuitID comes first.
            return item_a.SuitID > item_b.SuitID ? -1 : 1;
        }
        // 头发
        if (item_a.isHair != item_b.isHair)
        {
            // Within the same suit, the order is hair, jacket, pants, shoes, then suit items.
            return item_a.isHair ? -1 : 1;
        }
        // 上衣
        if (item_a.isJacket != item_b.isJacket)
        {
            return item_a.isJacket ? -1 : 1;
        }
        // 裤子
        if (item_a.isPant != item_b.isPant)
        {
            return item_a.isPant ? -1 : 1;
        }
        // 鞋子 
        if (item_a.isShoes != item_b.isShoes)
        {
            return item_a.isShoes ? -1 : 1;
        }
        // 套装
        if (item_a.isSuit != item_b.isSuit)
        {
            return item_a.isSuit ? -1 : 1;
        }
        // Goods equal on every rule compare as 0; List.Sort does not promise to keep their order.
        return 0;
    }

    private void ResetGoods(List<GoodsPriceInfo> goodsList)
    {
        // Tried goods are keyed by m_Goods position, and those positions change with the new list,
        // so all try-ons are undone first.
        if (m_TryGoods.Count > 0)
        {
            DoRestore();
        }
        // Everything is rebuilt from the server list.
        m_Goods.Clear();
        for (int i = 0; i < goodsList.Count; i++)
        {
            GoodsPriceInfoEx info = new GoodsPriceInfoEx();
            // index keeps the goods' position in the server's list, which purchase requests send
            // back.
            info.index = i;
            info.info = goodsList[i];
            m_Goods.Add(info);
        }
        // Sorting has to happen after index is set, because it reorders m_Goods.
        m_Goods.Sort(Sort_Goods);        
        // The visible rows are rebuilt from the newly sorted goods.
        T_UpdateList<StoreSpecPanel>(UIPath.StoreSpecPanel, true);
    }
    // 通过协议
    private void Resp_GetSaleList(object resp_)
    {
        // The object is cast with as, so a value of any other type becomes null.
        PDBGetSaleListResp resp = resp_ as PDBGetSaleListResp;
        // Any non-zero error code leaves the list and title unchanged, and no message is shown.
        if (resp.nErrorCode == 0)
        {
            // sort
            ResetGoods(resp.goodsList);
            UpdateSpecStoreTitle(resp.nRefreshTimes, resp.nRefreshCost, resp.nMaxTimes);
        }
    }

    // 2购买商品
    // Buys the whole cart, as the tips' buy button buys one goods.
    private void CartBuy()
    {
        // Checks each currency's cart total against the player's balance. The first short currency
        // is named and stops the purchase.
        foreach (var item in GetCartPrice())
        {
            if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.GetAssetValue(item.Key) < item.Value)
            {
                Singleton<MessageBoxManager>.instance.ShowMessage(GetAssetString(item.Key) + Singleton<StringTableReader>.instance.GetItem("not_enough"));
                return;
            }
        }
        // Sends the cart's server positions in a single request. Example: cart rows holding
        // m_Goods positions [4, 0] send those goods' index values.
        Req_BuySaleList(m_CartGoodsList.ConvertAll(storeIndex => m_Goods[storeIndex].index));
    }
    private void Req_BuySaleList(List<int> goodsIndex)
    {
        // The mall is read from m_CurMall when the request is built.
        PDBBuySaleListReq req = new PDBBuySaleListReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.mallType = m_CurMall;
        // Several goods can be bought in one request; the tips panel sends one, and the cart sends
        // all of them.
        req.arrGoodsIndex.AddRange(goodsIndex);        
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }
    // 2.1购买协议返回
    private void Resp_BuySaleList(object resp_)
    {
        // On success, the server's new list replaces m_Goods.
        PDBBuySaleListResp resp = resp_ as PDBBuySaleListResp;
        if (resp.nErrorCode == 0)
        {
            // ResetGoods restores the preview avatar and clears try-ons, so the cart is empty
            // after a successful purchase.
            ResetGoods(resp.goodsList);
            SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.PayGoodsPanel);
            m_tipsItemIndex = -1;
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("BuySuccess"));
        }
        // The tips panel closes, and its index resets, whether or not the purchase succeeded.
        TipsPanelExit();
    }

    // 刷新
    private void DoRefreshSaleList()
    {
        // 黑市永远刷新（暂时）
        // 当刷新次数已经到0，并且商店为福利商店,需要花钱刷新
        if ((m_nLeftRefreshTimes <= 0 && m_CurMall == MallType.STORE_WELFARE)
            || m_CurMall == MallType.STORE_GUILD
            || m_CurMall == MallType.STORE_PRESTIGE)
        {
            // Prestige and guild refreshes, and welfare refreshes after the free ones run out,
            // cost m_nRefreshCost in score. The request is sent from the callback given to
            // CheckEnoughAsset_AndAction.
            Dictionary<AssetType, int> assetDic = new Dictionary<AssetType,int>();
            assetDic.Add(AssetType.EnmAssetType_Score, m_nRefreshCost);
            // A false result means the request is not sent from here.
            if (!StoreProxy.CheckEnoughAsset_AndAction (assetDic, () =>
            {
                Req_RefreshSaleList();
            }))
            {
                return;
            }
        }
        else
        {
            // Welfare refreshes that are still free, and every other mall, send the request
            // directly.
            Req_RefreshSaleList();
        }
    }
    
    private void Req_RefreshSaleList()
    {
        // Asks the server to refresh the current mall; Resp_RefreshSaleList handles the answer.
        PDBRefreshSaleListReq req = new PDBRefreshSaleListReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.mallType = m_CurMall;
        SingletonBehaviour<NetworkManager>.instance.sendOneMsg(req);
    }
    private void Resp_RefreshSaleList(object resp_)
    {
        // Handled like Resp_GetSaleList: on success, the list is replaced and the refresh title
        // updated.
        PDBRefreshSaleListResp resp = resp_ as PDBRefreshSaleListResp;
        if (resp.nErrorCode == 0)
        {
            // sort
            ResetGoods(resp.goodsList);
            UpdateSpecStoreTitle(resp.nRefreshTimes, resp.nRefreshCost, resp.nMaxTimes);
        }
    }

    private void Noti_MallUpdate(object noti_)
    {
        // Notifications for other malls are ignored.
        RALSAVO.PDBMallUpdateNoti noti = noti_ as RALSAVO.PDBMallUpdateNoti;
        if (m_CurMall == noti.mallType)
        {
            m_nLeftRefreshTimes = noti.nRefreshTimes;
            // Only the remaining refresh count changes. The stored cost is kept, and the title is
            // redrawn with it.
            UpdateSpecStoreTitle(m_nLeftRefreshTimes, m_nRefreshCost, 0);
        }
    }
}

/*
 * Shows a gift's rewards, title and description, and sends a request for the gift when the get
 * button is pressed. Start finds the buttons and the description label and binds the handlers, so
 * Info, which writes to that label, has to run after Start. Info fills up to four reward slots and
 * stores the gift id. Receive sets the button label, the gray look and the state that getHandler
 * branches on.
 */
using UnityEngine;
using System.Collections.Generic;

public  class GiftInfoPanel : BaseDialogPanel
{
    private GameObject closeBtn;
    private GameObject getBtn;
    private UILabel DescLabel;
    public UILabel title;

    public UILabel desc;
    public UILabel lblreceive;
    public GameObject btnReceive;

    List<RALSAVO.ItemBase> subinfo;
    int id;
    /// <summary>
    /// Starts as EAS_InActivity, a state in which getHandler sends nothing and only closes; Receive
    /// has to set another state before any request goes out.
    /// </summary>
    RALSAVO.ActivityState   m_state= RALSAVO.ActivityState.EAS_InActivity;
    int ITEMNUM=4;
    public GiftInfoPanel()
    {
    }
    private void Start()
    {
        closeBtn = transform.Find("root/Close").gameObject;
        getBtn =transform.Find("root/GetBtn").gameObject;
        DescLabel = gameObject.transform.Find("root/Desc").GetComponent<UILabel>();

        UIEventListener.Get(closeBtn).onClick += closeHandler;
        UIEventListener.Get(getBtn).onClick += getHandler;
    }

    /// <summary>
    /// Stores the list reference itself. Slots past the list are hidden, and a slot whose item is
    /// unknown to ItemReader is left untouched.
    /// </summary>
    public void Info(List<RALSAVO.ItemBase> list, string ttl, string desc,int id)
    {
        subinfo = list;
        DescLabel.text = desc;
        title.text = ttl;
        this.id = id;
        for (int i = 0; i < ITEMNUM; i++)
        {
            GameObject goodsObj = gameObject.transform.Find("root/GameObject/GameObject_" + i).gameObject;
            if (i < subinfo.Count)
            {
                RALSAVO.ItemBase itemInfo = subinfo[i];
                UILabel cnt = goodsObj.transform.Find("Label").gameObject.GetComponent<UILabel>();
                UITexture icon = goodsObj.transform.Find("Texture").gameObject.GetComponent<UITexture>();
                ItemData item = Singleton<ItemReader>.instance.GetItem((uint)itemInfo.nItemID);
                if (item == null)
                    continue;
                if (item.useMeans == GoodsUseMeans.EnmUseMeans_Count || item.useMeans == GoodsUseMeans.EnmUseMeans_Trigger
                    || item.useMeans == GoodsUseMeans.EnmUseMeans_DayTimeProps || item.useMeans == GoodsUseMeans.EnmUseMeans_WeekTimeProps
                    || item.useMeans == GoodsUseMeans.EnmUseMeans_MouthTimeProps)
                    cnt.text = "x" + ItemProxy.GetItemQuantityDesc(System.Convert.ToUInt32(itemInfo.nItemID), (int)itemInfo.nQuantity);
                else
                    cnt.text = ItemProxy.GetItemQuantityDesc(System.Convert.ToUInt32(itemInfo.nItemID), (int)itemInfo.nQuantity);
                
				NGUIUtil.SetUITexturePath (icon,StoreProxy.GetItemIconPath(item));
                goodsObj.SetActive(true);
                UserData.Get(goodsObj).obj = item.Id;
                ItemAttributeReader.TInfo info = Singleton<ItemAttributeReader>.instance.GetItem(new ItemAttributeReader.TKey(itemInfo.nItemID));
                if (info != null)
                {
                    goodsObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySprite(System.Convert.ToUInt32(itemInfo.nItemID));
                }
                else
                {
                    goodsObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = StoreProxy.GetItemRaritySprite(System.Convert.ToUInt32(itemInfo.nItemID));
                }
            }
            else
            {
                goodsObj.SetActive(false);
            }
        }

        this.gameObject.transform.Find("root/GameObject").GetComponent<UITable>().repositionNow = true;
    }

    public void Receive(RALSAVO.ActivityState state, string receive, bool isClick)
    {
        lblreceive.text = receive;
        UIButton com = getBtn.GetComponent<UIButton>();
        // isClick only sets the gray look; the handler stays bound and still acts on m_state.
        UIGrayWidget.Get(com.gameObject).Gray = !isClick;
        m_state = state;
    }

	/// <summary>
	/// EAS_GotPrize sends a prize request for id, EAS_NotGetted sends an action request with false,
	/// and any other state sends nothing. The dialog closes in every case.
	/// </summary>
	private void getHandler(GameObject btn)
    {
        if (m_state == RALSAVO.ActivityState.EAS_GotPrize)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.GetPrizeInfoReq(id));
        }
        else if (m_state == RALSAVO.ActivityState.EAS_NotGetted)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<ActProxy>.instance.ActActionReq(id, false));
        }
        else
        { }
        Close();
    }

    private void closeHandler(GameObject btn)
    {
        Close();
    }

    void OnDestroy()
    {
        UIEventListener.Get(closeBtn).onClick -= closeHandler;
        UIEventListener.Get(getBtn).onClick -= getHandler;
        subinfo = null;
        DescLabel = null;
        closeBtn = null;
        getBtn = null;
    }
}

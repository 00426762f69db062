/*
 * Shows a result dialog for a chest reward notification. Each row lists a role's VIP icon, name,
 * cash total and the first item that role gained. InitData copies three parallel arrays from the
 * notification, matched by index, and sizes the wrap content to the gained-item count. The dialog
 * counts down five seconds on a label and then closes. When sharing is open, a share button
 * captures the screen and passes the image to ShareProxy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class GameCardBalancPanel : BaseDialogPanel 
{
    public UILabel CountDownLabel;


    public UIWrapContentEx wrap;

    public UIButton ShareBtn;

    List<long> roleIds = new List<long>();
    List<RALSAVO.ItemGained> datas = new List<RALSAVO.ItemGained>();
    List<int> cashs = new List<int>();

    protected override void Awake()
    {
        base.Awake();

        // The handler is registered before any ResetContent so that rows are rendered through it.
        wrap.onInitializeItem += ListRenderHandler;

        if (ShareBtn != null)
        {
            if (ShareProxy.IsOpen())
            {
                Utility.Show(ShareBtn.gameObject);
                EventDelegate.Add(ShareBtn.onClick, ShareBtnHandler);
            }
            else
            {
                Utility.Hide(ShareBtn.gameObject);
            }
        }


        // Called without a count here; InitData later resets the content with the real row count.
        wrap.ResetContent();
    }

    void InitData(UIData<RALSAVO.GASChestResultNoti> data)
    {
        datas.Clear();
        roleIds.Clear();
        cashs.Clear();
        // Index i in each of the three arrays describes the same row: role, gained items and
        // price.
        roleIds.AddRange(data.data.arrRoleID);
        datas.AddRange(data.data.arrItemGained);
        cashs.AddRange(data.data.arrPrice);

        wrap.ResetContent(datas.Count);
    }

    void Start()
    {
        StartCoroutine(AutoCloseHandler());

    }

    IEnumerator AutoCloseHandler()
    {
        int count = 5;
        while (count > 0)
        {
            // Updates the label each second with the remaining count, from 5 down to 1.
            CountDownLabel.text = string.Format("{0}秒后自动关闭", count);
            yield return new WaitForSeconds(1f);
            --count;
        }
        Close();
    }

    void ListRenderHandler(GameObject go,int realIndex,int rowIndex)
    {
        // Each list is checked on its own, so if the arrays differ in length, the extra rows are
        // left unfilled.
        if (realIndex < 0 || realIndex >= datas.Count)
        {
            return;
        }
        if (realIndex < 0 || realIndex >= roleIds.Count)
        {
            return;
        }
        if (realIndex < 0 || realIndex >= cashs.Count)
        {
            return;
        }

        var cash = cashs[realIndex];
        var roleId = roleIds[realIndex];
        var itemGained = datas[realIndex];

        UISprite vipIcon = GameUtils.GetComponentInChildrenByName<UISprite>(go, "VIPIcon");
        NGUIUtil.SetVipSprite(vipIcon, roleId);

        UILabel roleNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "RoleNameLabel");
        NGUIUtil.SetRoleName(roleNameLabel, roleId);

        UILabel totalCashLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "TotalCashLabel");
        totalCashLabel.text = cash.ToString();

        UILabel itemNameLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ItemName");
        UILabel totalCountLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "ItemCount");
        UITexture itemIconTexture = GameUtils.GetComponentInChildrenByName<UITexture>(go, "ItemIcon");
        // Only the first gained item is shown. With no items, or an id ItemReader doesn't know,
        // the item labels and icon stay as they were.
        if(itemGained.arrItemBase.Count > 0)
        {
            var itemBase = itemGained.arrItemBase[0];
            var item = Singleton<ItemReader>.instance.GetItem((uint)(itemBase.nItemID));
            if (item != null)
            {
                itemNameLabel.text = item.Name;
                totalCountLabel.text = "X" + itemBase.nQuantity;
                NGUIUtil.SetUITexturePath(itemIconTexture, StoreProxy.GetItemIconPath(item));
            }
        }
        
    }

    void ShareBtnHandler()
    {
        StartCoroutine(ScreenShotAndShare());
    }

    public IEnumerator ScreenShotAndShare()
    {

        // Waiting for the end of the frame lets the capture include the fully rendered panel.
        yield return new WaitForEndOfFrame();
        var screen = TakeScreenShot.CaptureImage(gameObject, Screen.width, Screen.height);
        if (screen == null)
        {
            yield break;
        }
        // One more frame passes before the share view opens over the captured image.
        yield return null;


        string sharecontent = Singleton<StringTableReader>.instance.GetItem("sharecontent");
        ShareProxy.ShowScreenshotView(screen, sharecontent, null);
    }
}

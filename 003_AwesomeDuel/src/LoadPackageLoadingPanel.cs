/*
 * Shows the loading dialog for one external package together with the rewards of a daily task tied
 * to that package. Awake subscribes to the loading manager's progress and message actions and to
 * the preload manager's package-complete action. InitData maps the package number to a task id and
 * icon sprites, and Start reads that task id, so InitData has to run first for a package other
 * than UI to get its own task. When a package completes the button is restyled and relabelled, and
 * CloseRightNow sends a prize request if the task state allows it before closing the loader.
 */
using System;
using UnityEngine;
using RALSAVO;
using ProtoBuf;

public class LoadPackageLoadingPanel : BaseDialogPanel
{
    public SmoothProgressBar progressBar;
    public UILabel messageLabel;
    public GameObject ListGo;
    public UILabel BtnLabel;
    public UISprite bIcon;
    public UISprite xIcon;
    private int packageId = 1;
    private MultiExternalPackage currentPackage = MultiExternalPackage.UI;
    /// <summary>
    /// Starts as the UI task and keeps that value unless InitData picks another one.
    /// </summary>
    private int taskId = UITaskId;

    private static readonly int SongTaskId = 20400001;
    private static readonly int AvatarTaskId = 20400002;
    private static readonly int UITaskId = 20400003;

    /// <summary>
    /// Null when the proxy has no task for taskId; then no rewards are filled in and CanGetGift
    /// returns false.
    /// </summary>
    private TaskInfoVo taskInfo;

    protected override void Awake()
    {
        base.Awake();
        WeakAction.Add<float>(Singleton<LoadingManager>.instance.onProgressChangeAction, this.ProgressHandler);
        WeakAction.Add<string>(Singleton<LoadingManager>.instance.onMessageChangeAction, this.MessageChangeHandler);
        WeakAction.Add<int>(SingletonMonoBehaviour<PreLoadManager>.instance.PackageLoadCompleteAction, OnPackageLoadHandler);
    }

    void InitData(UIData<int> data)
    {
        this.packageId = data.data;
        // The integer is cast straight to the enum, so a value other than UI, Avatar or Song keeps
        // the current taskId and the x1/b1 sprites.
        this.currentPackage = (MultiExternalPackage)(this.packageId);
        string xicon = "x1";
        string bicon = "b1";
        switch (this.currentPackage)
        {
            case MultiExternalPackage.UI:
                this.taskId = UITaskId;
                xicon = "x3";
                bicon = "b3";
                break;
            case MultiExternalPackage.Avatar:
                this.taskId = AvatarTaskId;
                xicon = "x2";
                bicon = "b2";
                break;
            case MultiExternalPackage.Song:
                this.taskId = SongTaskId;
                xicon = "x1";
                bicon = "b1";
                break;
        }

        if (xIcon != null)
        {
            xIcon.spriteName = xicon;
            // MakePixelPerfect resizes the sprite to the native size of the newly assigned sprite.
            xIcon.MakePixelPerfect();   
        }
        
        if (bIcon != null)
        {
            bIcon.spriteName = bicon;
            bIcon.MakePixelPerfect();
        }
       
    }

    /// <summary>
    /// Turns the CancleBtn button into a confirm button once a package finishes: the label reads
    /// the GuildTaskPanel_5 string when a prize can be claimed, otherwise OK, and an EffectTrigger
    /// on the button plays if one is present.
    /// </summary>
    void OnPackageLoadHandler(int packageId)
    {
		UISprite BtnOk = GameUtils.GetComponentInChildrenByName<UISprite>(this.gameObject, "CancleBtn");
		BtnOk.spriteName = "yellow_btn";
		if (this.CanGetGift())
		{
			this.BtnLabel.text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_5");
		}
		else
		{
			this.BtnLabel.text = Singleton<StringTableReader>.instance.GetItem("OK");
		}
		EffectTrigger effect = BtnOk.GetComponent<EffectTrigger>();
		if (effect != null)
		{
			effect.Play();
		}
    }

    void Start()
    {
        this.ProgressHandler(0f);
        this.taskInfo = Singleton<DailyActiveProxy>.instance.getTaskInfoForId(this.taskId);

        if (this.taskInfo != null)
        {
            // Each child of ListGo is one reward slot, filled in order, and slots past the task's
            // item count are hidden; e.g. 4 slots and 2 items fill slots 0 and 1 and hide 2 and 3.
            int num = this.ListGo.transform.childCount;
            for (int i = 0; i < num; i++)
            {
                GameObject itemGo = this.ListGo.transform.GetChild(i).gameObject;
                if (i < this.taskInfo.itemlist.Count)
                {
                    this.InitGiftRender(itemGo, this.taskInfo.itemlist[i]);
                }
                else
                {
                    Utility.Hide(itemGo);
                }
            }
        }
    }

    void InitGiftRender(GameObject go, ItemBase itembase)
    {
        // Attaches the tooltip bridge and stores the item id in the slot's UserData.
        ItemTipsBridge.Get(go);
        UserData.Get(go).obj = (uint)itembase.nItemID;
        ItemData data = Singleton<ItemReader>.instance.GetItem((uint)itembase.nItemID);
        // With no item table entry for the id, the icon texture is left as it was but the count is
        // still written.
        if (data != null)
        {
            UITexture Icon = GameUtils.GetComponentInChildrenByName<UITexture>(go, "Icon");
            NGUIUtil.SetUITexturePath(Icon, StoreProxy.GetItemIconPath(data));
        }
        UILabel Count = GameUtils.GetComponentInChildrenByName<UILabel>(go, "CountLabel");
        // A quantity of 5 shows as X5.
        Count.text = string.Format("X{0}", itembase.nQuantity);
    }

    /// <summary>
    /// A prize request for taskId is sent only when CanGetGift is true; the current loader is
    /// closed whether or not a request went out.
    /// </summary>
    public override void CloseRightNow()
    {
		//是否已经领取
		if (this.CanGetGift())
		{
			var item = new RALSAVO.TSKGetPrizeReq();
			item.nTaskID = taskId;
			SingletonBehaviour<NetworkManager>.instance.sendOneMsg(item, true);
		}
		SingletonMonoBehaviour<PreLoadManager>.instance.CloseCurrentLoader();
        base.CloseRightNow();
    }

    void ProgressHandler(float f)
    {
        // Zero is passed with false and any other value with true, so the reset done in Start is
        // applied differently from later progress updates.
        if (f == 0)
        {
            this.progressBar.SetValue(f, false);
        }
        else
        {
            this.progressBar.SetValue(f, true);
        }
    }

    void MessageChangeHandler(string messaeg)
    {
        this.messageLabel.text = messaeg;
    }

    private bool CanGetGift()
    {
        if (this.taskInfo != null)
        {
            // Only states 0 and 1 allow a prize request; any other state or a null task returns
            // false.
            return this.taskInfo.State == 0 || this.taskInfo.State == 1;
        }
        else
        {
            return false;
        }
    }
}

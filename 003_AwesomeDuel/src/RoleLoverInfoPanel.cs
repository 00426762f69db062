/*
 * Drives an NGUI lover page that shows a viewed player, their lover if any, confession and
 * marriage dates, lover level with progress, and an editable or read-only lover declaration.
 * SetRole stores the viewed role and fills the slots, and SetLoverInfo stores the lover and
 * re-runs SetRole with the stored role, so SetRole must run first or only the declaration widgets
 * change. A stored lover switches the stack to page 1 and fills the partner slot through
 * UpdateLover, and no lover shows page 0 with an empty slot. Start subscribes to FriendManager
 * lover changes, and the button handlers hand the work to FriendManager, RoleManager,
 * MessageBoxManager and UIManager.
 */
using System;
using RALSAVO;
using UnityEngine;

public class RoleLoverInfoPanel : MonoBehaviour
{
    public StackView stackView;
    public GameObject MyBtns;   //用于设置按钮变灰不变灰
    /// <summary>
    /// Set only by SetRole with a non-null role, and read without a null check by UpdateLover,
    /// Confession, ConfessionToHim and OpenWeddingRecord, so SetRole must have run before those.
    /// </summary>
    private PlayerPublicInfo showRole;

    /// <summary>
    /// Null means no lover is shown, which selects stack page 0 and the fixed boyInfo/girlInfo slot
    /// mapping in SetRole.
    /// </summary>
    private LoverVO mLover; // 当前显示页面记录当前恋人关系
    private MyRoleInfoPanel myRoleInfoPanel;

    private GameObject LoveTokenBtn; //爱情信物按钮
    public UILabel ConfessionLabel;
    public UIButton AddLoveValueBtn;
	public UILabel LoverDeclarationLabel;
	public UIInput LoverDeclarationInput;

	/// <summary>
	/// Static, so every instance shares it; it is built on the first under-level wedding prompt and
	/// reused after that, and it acts only on a YES result.
	/// </summary>
	private static System.Action<MessageBoxManager.Result> _AskUseTricketCBAfterFullware;

    void Start() {
        // Routes FriendManager's lover-change notifications to loverInfoChangeHandler, which
        // redraws this panel.
        WeakAction.Add<LoverVO>(SingletonMonoBehaviour<FriendManager>.instance.OnLoverInfoChangedAction, loverInfoChangeHandler);
        myRoleInfoPanel = gameObject.GetComponentInParent<MyRoleInfoPanel>();
        LoveTokenBtn = gameObject.transform.Find("viewStack/lover/btn/LoveTokenBtn").gameObject;
		// Fires on each change to the input, so FriendManager gets the whole current text on every
		// edit, not just on submit.
		EventDelegate.Add(LoverDeclarationInput.onChange, OnLoverDeclarationChangeHandler);
        
        EventDelegate.Add(this.AddLoveValueBtn.onClick, 
			delegate(){
				SingletonMonoBehaviour<FriendManager>.instance.UseAddLoverValueItems();
			});
    }

    private void loverInfoChangeHandler(LoverVO lover) {
        // Ignores changes while no lover is shown and changes for other roles, e.g. shown lover
        // RoleId 100 and an event for 200 gives no redraw.
        if (mLover != null && mLover.RoleId == lover.RoleId)
        {
            SetLoverInfo(lover);
        }
    }

    void OnLoverDeclarationChangeHandler()
    {
        SingletonMonoBehaviour<FriendManager>.instance.UpdateLoverDeclaration(this.LoverDeclarationInput.value);
    }


    /// <summary>
    /// 设置恋人个人信息
    /// </summary>
    /// <param name="lover"></param>
    public void SetLoverInfo(LoverVO lover)
    {
        mLover = lover;
        // Redraws the slots and stack page for the new mLover; with showRole still null SetRole
        // returns at once.
        SetRole(showRole);
        // Both declaration widgets are hidden first so a null lover leaves neither visible.
        Utility.Hide(LoverDeclarationInput.gameObject);
        Utility.Hide(LoverDeclarationLabel.gameObject);
        if (lover != null)
        {
            // The input is editable when the viewed role is the local player or when the lover is
            // the local player; anyone else gets the read-only label.
            if((showRole != null && showRole.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId) || (mLover != null && mLover.RoleId == SingletonMonoBehaviour<RoleManager>.instance.RoleId))
            {
                // 如果当前查看的为自己的id，就可以修改(用户自己的信息)
                // 如果当前mLover的id为自己的id，就可以修改(恋人的信息)
                Utility.Show(LoverDeclarationInput.gameObject, true);
                this.LoverDeclarationInput.value = lover.LoverDeclaration;
            }
            else
            {
                Utility.Show(LoverDeclarationLabel.gameObject, true);
                this.LoverDeclarationLabel.text = lover.LoverDeclaration;
            }
        }
    }

    /// <summary>
    /// 显示角色信息
    /// </summary>
    /// <param name="role"></param>
    public void SetRole(PlayerPublicInfo role)
    {
        // A null role keeps the previous showRole and leaves every widget as it was.
        if (role == null)  //如果都不传的话，就不do了
            return;
		this.showRole = role;
        //根据角色是不是自己，使按钮变灰还是不变灰
		if (showRole.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            UIGrayWidget.Get(MyBtns).Gray = false;
        else
            UIGrayWidget.Get(MyBtns).Gray = true;

        GameObject confessionBtn = GameUtils.FindGameObjectInChildrenByName(gameObject, "ConfessionBtn");
        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(confessionBtn, "Label");

        label.text = showRole.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId ?
            Singleton<StringTableReader>.instance.GetItem("to_express") :
            Singleton<StringTableReader>.instance.GetItem("to_express_to_him");

        //显示两个玩家信息
        GameObject boyObj = null;
        GameObject girlObj = null;
        if (mLover == null)
        {
            boyObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "boyInfo");
            girlObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "girlInfo");
        }
        else
        {
            // Role data is always written into boyObj, so with a lover and Gender 2 the viewed
            // role lands in girlInfo; with no lover it always lands in boyInfo whatever the
            // gender.
            if (role.Gender == 2)
            {
                boyObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "girlInfo");
                girlObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "boyInfo");
            }
            else
            {
                boyObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "boyInfo");
                girlObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "girlInfo");
            }
        }

        UILabel roleName;
        UITexture photoIcon;
        //boy
        roleName = GameUtils.GetComponentInChildrenByName<UILabel>(boyObj, "roleName");
        roleName.text = role.Nick;
        photoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(boyObj, "PhotoIcon");
        NGUIUtil.SetRolePhotoIcon(photoIcon, role.RoleID);
        UIEventListener.Get(photoIcon.gameObject).onClick = ClickRolePhoto;
        // The ID is stored as the click parameter and read back by ClickRolePhoto.
        UIEventListener.Get(photoIcon.gameObject).parameter = role.RoleID;
        GameObject blank = GameUtils.FindGameObjectInChildrenByName(boyObj, "blankIcon");
        Utility.Hide(blank);

        //设置恋人信息
		if(mLover != null)
		{
			// UpdateLover fills the partner slot, and page 1 of the stack is the lover page.
			UpdateLover(mLover);
			stackView.SetIndex(1);
		}
		else
		{
            // Clears the partner slot, shows its blank icon and drops its click handler, so the
            // empty slot does nothing when clicked.
            roleName = GameUtils.GetComponentInChildrenByName<UILabel>(girlObj, "roleName");
			roleName.text = string.Empty;
			blank = GameUtils.FindGameObjectInChildrenByName(girlObj, "blankIcon");
            photoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(girlObj, "PhotoIcon");
            Utility.Show(blank, true);
			stackView.SetIndex(0);
            //设置告白按钮灰化还是不灰化
            CheckConfessionBtn();
            UIEventListener.Get(photoIcon.gameObject).onClick  = null;
        }
			
		if( SingletonMonoBehaviour<FriendManager>.instance.lover == null || 
			SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null)
			return;
    }
    
    /// <summary>
    /// 设置告白按钮灰化还是不灰化
    /// </summary>
    private void CheckConfessionBtn()
    {
        // The label follows the same branches as Confession, so the text matches what a click
        // does: own role gives GoToConfession; another role, only while the local player has no
        // lover, gives Gifts below ConfessionIntimacyLevel, ConfessionTo at or above it, or
        // guildproxy_6 for a non-friend.
        if(showRole == null)
            return;
        if (showRole.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            ConfessionLabel.text = Singleton<StringTableReader>.instance.GetItem("GoToConfession");
            return;
        }
     
        // If the local player already has a lover, or the friend record or its friendship is
        // missing, the label keeps its previous text.
        if (SingletonMonoBehaviour<FriendManager>.instance.lover == null)
        {
            if (SingletonMonoBehaviour<FriendManager>.instance.isFriend(showRole.RoleID))
            {
                FriendVO friendVO = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(showRole.RoleID);
                if (friendVO != null && friendVO.friendShip != null)
                {
                    //玩家与好友的亲密度小于1级
                    if (friendVO.friendShip.intimacyLevel < FriendManager.ConfessionIntimacyLevel)
                    {
                        ConfessionLabel.text = Singleton<StringTableReader>.instance.GetItem("Gifts");
                    }
                    else
                    {
                        ConfessionLabel.text = Singleton<StringTableReader>.instance.GetItem("ConfessionTo");
                    }

                }
            }
            else
            {
                ConfessionLabel.text = Singleton<StringTableReader>.instance.GetItem("guildproxy_6");
            }
        }
    }

    private void ClickRolePhoto(GameObject go)
    {
        // The (long) unbox needs the parameter to be a boxed long; a boxed value of another type
        // throws InvalidCastException.
        long roleID = (long)UIEventListener.Get(go).parameter;
        // Clicking the local player's own photo does nothing.
        if (roleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            return;
        SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(roleID, RALSAVO.SourceChannel.SourceChannel_LoverInfoPanel);
    }

    //未开启
    public void NotOpen()
    {
        Singleton<LoverTaskPanelProxy>.instance.ShowLoverTaskpanel();
    }

    // 显示爱情信物
    public void showLoveToken()
    {
        // When the UI package is missing this only starts loading it and returns, so the user must
        // click again once it is loaded.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.HasPackage(MultiExternalPackage.UI))
        {
            SingletonMonoBehaviour<PreLoadManager>.instance.LoadPackage(MultiExternalPackage.UI);
            return;
        }
        myRoleInfoPanel.showLoveTokenInfoPanel();
    }

	
	//解除爱情
	public void BreakLover()
	{
		SingletonMonoBehaviour<FriendManager>.instance.BreakLover();
	}
    public void ShowLoverTips()
    {
        Singleton<SystemProxy>.instance.ShowCommonRule("lover_level");
    }

    /// <summary>
    /// 更新恋人信息
    /// </summary>
    /// <param name="lover"></param>
    public void UpdateLover(LoverVO lover)
    {
		// Needs showRole already set, because the slot choice below compares against
		// showRole.Gender.
		if(lover == null)
			return;

        if (lover.loverInfo != null)
        {
            GameObject loverObj;
            // Casts the lover's gender enum to uint to compare it with the viewed role's numeric
            // gender, and picks the slot from whether the two match and whether the lover is
            // female.
            if ((uint)lover.loverInfo.loverFrindship.gender == showRole.Gender) 
            {
                if (lover.loverInfo.loverFrindship.gender == RALSAVO.Gender.GENDER_FEMALE)
                    loverObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "boyInfo");
                else
                    loverObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "girlInfo");
            }
            else
            {
                if (lover.loverInfo.loverFrindship.gender == RALSAVO.Gender.GENDER_FEMALE)
                    loverObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "girlInfo");
                else
                    loverObj = GameUtils.FindGameObjectInChildrenByName(gameObject, "boyInfo");
            }

            UILabel confressLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "ConfressDateLabel");
            // The confession timestamp is cast to int before DateTimeUtils formats it as
            // yyyy.MM.dd.
            confressLabel.text = DateTimeUtils.TimeFormat((int)lover.loverInfo.confressTime, "yyyy.MM.dd");
            UILabel marryLabel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "MarryDateLabel");
            // The marriage date shows only when it is flagged as specified and is nonzero;
            // otherwise the label is blanked.
            if (lover.loverInfo.marryTimeSpecified && 
                lover.loverInfo.marryTime != 0)//要加上结婚时间为0的处理 
            {
                marryLabel.text = DateTimeUtils.TimeFormat((int)lover.loverInfo.marryTime, "yyyy.MM.dd");
            }
            else
            {
                marryLabel.text = string.Empty;
            }

            UILabel roleName = GameUtils.GetComponentInChildrenByName<UILabel>(loverObj, "roleName");
            roleName.text = lover.NickName;

            //恋爱等级、经验
            UILabel lblLevel = GameUtils.GetComponentInChildrenByName<UILabel>(gameObject, "LoverLevelLabel");
            // The level comes from totalLoverValue through LoverValueReader, not from
            // loverInfo.loverLevel, which OpenCreateWedding checks.
            lblLevel.text = "Lv." + Singleton<LoverValueReader>.instance.GetLoverLevel(lover.loverInfo.totalLoverValue);

            UIProgressBar expBar = GameUtils.GetComponentInChildrenByName<UIProgressBar>(gameObject, "LoverExpbar");
            UILabel expLabel = GameUtils.GetComponentInChildrenByName<UILabel>(expBar.gameObject, "Label");
            // Shows "total/threshold", where the threshold is the LoverValue of the entry
            // LoverValueReader returns for the current total; the bar fill comes from
            // GetLoverValueProgress.
            expLabel.text = lover.loverInfo.totalLoverValue + "/" + Singleton<LoverValueReader>.instance.GetLoverInfo(lover.loverInfo.totalLoverValue).LoverValue;

            expBar.value = Singleton<LoverValueReader>.instance.GetLoverValueProgress(lover.loverInfo.totalLoverValue);

            UITexture photoIcon = GameUtils.GetComponentInChildrenByName<UITexture>(loverObj, "PhotoIcon");
            // The photo is loaded by lover.RoleId, but the click parameter below is
            // loverInfo.loverID.
            NGUIUtil.SetRolePhotoIcon(photoIcon, lover.RoleId);    
            UIEventListener.Get(photoIcon.gameObject).onClick = ClickRolePhoto;
            UIEventListener.Get(photoIcon.gameObject).parameter = lover.loverInfo.loverID;
            GameObject blank = GameUtils.FindGameObjectInChildrenByName(loverObj, "blankIcon");
            Utility.Hide(blank);
        }
    }

    public void Confession() 
    {
        // Own role confesses through FriendManager; another role, only while the local player has
        // no lover, gets a gift below ConfessionIntimacyLevel, the confession panel at or above
        // it, or a friend request if not a friend.
        if (showRole.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId)
            SingletonMonoBehaviour<FriendManager>.instance.ConfessionToFriend();
        else
        {
            if (SingletonMonoBehaviour<FriendManager>.instance.lover == null)
            {
                if (SingletonMonoBehaviour<FriendManager>.instance.isFriend(showRole.RoleID))
                {
                    FriendVO friendVO = SingletonMonoBehaviour<FriendManager>.instance.GetFriendVO(showRole.RoleID);
                    // A friend without a record or friendship gets no action.
                    if (friendVO != null && friendVO.friendShip != null)
                    {
                        //玩家与好友的亲密度小于1级
                        if (friendVO.friendShip.intimacyLevel < FriendManager.ConfessionIntimacyLevel)
                        {
                            SingletonMonoBehaviour<FriendManager>.instance.GiveGiftToFriend(showRole.RoleID);
                        }
                        else
                        {
                            ConfessionToHim();
                        }
                    }
                }
                else
                {
                    SingletonMonoBehaviour<FriendManager>.instance.AddFriend(showRole.RoleID, SourceChannel.SourceChannel_LoverInfoPanel);
                }
            }
        }
    }

    /// <summary>
    /// 强行弹面板
    /// </summary>
    public void ConfessionToHim() 
    {
        SingletonMonoBehaviour<FriendManager>.instance.ShowConfession(showRole.RoleID);
    }

    /// <summary>
    /// 新建婚礼
    /// </summary>
    public void OpenCreateWedding() 
    {
        // Needs FriendManager's own lover and its loverInfo; otherwise shows the not_lover message
        // and stops.
        if (SingletonMonoBehaviour<FriendManager>.instance.lover == null ||
            SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo == null)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("not_lover"));
            return;
        }

        // Below WeddingLoveLevel a confirm box offers lover-value items instead of the wedding
        // hall, and YES calls UseAddLoverValueItems.
        if (SingletonMonoBehaviour<FriendManager>.instance.lover.loverInfo.loverLevel < FriendManager.WeddingLoveLevel)
        {
			if(null == _AskUseTricketCBAfterFullware){
				_AskUseTricketCBAfterFullware =  delegate(MessageBoxManager.Result result)
            	{
	                if (result == MessageBoxManager.Result.YES)
	                    SingletonMonoBehaviour<FriendManager>.instance.UseAddLoverValueItems();
	            };
			}
            Singleton<MessageBoxManager>.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("love_level_NotEnoughToWedding"), _AskUseTricketCBAfterFullware, true);
        }
        else
        {
            SingletonMonoBehaviour<FriendManager>.instance.OpenWeddingHall();
        }
    }

    /// <summary>
    /// 打开婚礼记录
    /// </summary>
    public void OpenWeddingRecord() 
    {
        // The Wedding module toggle gates the record; when it is off the YetOpen message is shown.
        bool toggle_weddingopen = Singleton<ModuleToggleReader>.instance.GetItem("Wedding");
        if (!toggle_weddingopen)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("YetOpen");
            return;
        }

        // Returns without opening the panel whenever CheckAndLoadPackage reports the UI package is
        // not ready.
        if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
            return;
        
		// The record panel opens asynchronously for the viewed role's ID.
		SingletonBehaviour<UIManager>.instance.AddPanelAsync<long>(UIPath.MyWeddingRecordPanel, new UIData<long>(showRole.RoleID));
    }

    // 赠送礼物
    public void SendGift() 
    {
        // Needs mLover and its loverInfo to be set, so it works only on the lover page.
        SingletonMonoBehaviour<FriendManager>.instance.GiveGiftToFriend(mLover.loverInfo.loverID);
    }

    // 购买表白
    public void BuyConfession() 
    {
        Singleton<ItemTipsProxy>.instance.ItemBuyItemPanel(200);
    }
}

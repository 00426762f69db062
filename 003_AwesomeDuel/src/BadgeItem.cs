/*
 * Shows one LoveTokenData entry as a badge and lets the player preview, wear or take off its
 * effect. Init caches the child widgets by name, and Start finds the RoleInfoProxy and
 * MyRoleInfoPanel among the parents. upDateData then picks the background, and which one of the
 * show button, adorn button, take-off button or text is visible, from three values: the lover's
 * nKeepsakeLevel, the equipped nKeepsakeSEID, and the reviewId held by the LoveToken singleton.
 * The click handlers either change reviewId and tell the panel, or ask the proxy to equip an id;
 * adornBackHandler then writes that id back to the lover info.
 */
using UnityEngine;
using RALSAVO;

public class BadgeItem : CustomBaseItem {
    UISprite icon;
    UILabel nameLabel;
    GameObject adornBtn;
    GameObject showBtn;
	GameObject takeOffBtn;
    UISprite bg;
    GameObject adornText;
    RoleInfoProxy proxy;
    MyRoleInfoPanel myRoleInfoPanel;
    void Awake() {}

    /// <summary>
    /// The lookups run only when the fields are still null, so a reference assigned before Start is
    /// kept.
    /// </summary>
    void Start() {
        if(proxy == null) {
            proxy = gameObject.GetComponentInParent<RoleInfoProxy>();
        }
        if(myRoleInfoPanel == null) {
            myRoleInfoPanel = GetComponentInParent<MyRoleInfoPanel>();
        }
    }

    /// <summary>
    /// Must run before upDateData, which writes to these widgets. takeOffBtn is left visible here
    /// and is only hidden by upDateData.
    /// </summary>
    public override void Init() {
        icon                = transform.Find("icon").gameObject.GetComponent<UISprite>();
        bg                  = transform.Find("bg").gameObject.GetComponent<UISprite>();
        adornText           = transform.Find("adornText").gameObject;
        adornBtn            = transform.Find("adornBtn").gameObject;
        showBtn             = transform.Find("showBtn").gameObject;
        takeOffBtn          = transform.Find("takeOffBtn").gameObject;
        nameLabel           = transform.Find("nameLabel").gameObject.GetComponent<UILabel>();
        Utility.Hide(showBtn);
        Utility.Hide(adornBtn);
        Utility.Hide(adornText);
	}

    /// <summary>
    /// Returns early when the same data object comes again without forced, and when there is no
    /// lover. In both cases _data is left unchanged. A null entry is stored but draws nothing.
    /// </summary>
    public override void upDateData(CustomData d, bool forced) {
        LoveTokenData vo = (LoveTokenData)d;
        if(data != null && vo == data && !forced){
            return;
        }

        if(MyLoverVO == null) return;

        _data = d;

        if(vo == null) {
            return;
        }

        // The name stays empty when no effect is found for this typeId at the lover's current
        // keepsake level.
        string name = string.Empty;
        LoveToken.EffectInfo loveTokenEffect = Singleton<LoveToken>.instance.getEffectByTypeIdAndLevel(data.typeId, MyLoverVO.loverInfo.nKeepsakeLevel);
        if(loveTokenEffect != null) name = loveTokenEffect.name;
        nameLabel.text      = name;

        // The sprite name is "e" followed by the type id, so typeId 4 gives "e4".
        icon.spriteName     = "e" + data.typeId;
        Utility.Hide(adornText);
		Utility.Hide(takeOffBtn);
        // The badge counts as unlocked when the keepsake level is at least the typeId. For
        // example, level 3 unlocks typeIds 1 to 3 and locks typeId 5.
        if(MyLoverVO != null && MyLoverVO.loverInfo.nKeepsakeLevel >= data.typeId) {
            Utility.Hide(showBtn);
            Utility.Show(adornBtn, true);
            bg.spriteName = "rarity3";
			// The take-off button replaces the adorn button only for the badge that is equipped,
			// and only while no preview is active (reviewId 0).
			if(MyLoverVO.loverInfo.nKeepsakeSEID == data.typeId && Singleton<LoveToken>.instance.reviewId == 0){
				Utility.Hide(showBtn);
				Utility.Hide(adornBtn);
				Utility.Show(takeOffBtn, true);			
			}
        } else {
            bg.spriteName = "rarity_other";
            // A locked badge that is being previewed shows the fixed adornText label instead of
            // either button. Any other locked badge offers only the show button.
            if(Singleton<LoveToken>.instance.reviewId == data.typeId) {
                Utility.Hide(showBtn);
                Utility.Hide(adornBtn);
                adornText.GetComponent<UILabel>().text = "已预览";
                Utility.Show(adornText, true);
            }else {
                Utility.Hide(adornBtn);
                Utility.Show(showBtn, true);
            }
        }
    }

	/// <summary>
	/// With nothing equipped (SEID 0), this only clears the preview and refreshes the panel with 0.
	/// Otherwise it asks the proxy to equip id 0, and the callback stores the id it is given.
	/// </summary>
	public void takeOffHandler(){
		if(FriendManager.instance.lover.loverInfo.nKeepsakeSEID == 0){
			Singleton<LoveToken>.instance.reviewId = 0;
			if(myRoleInfoPanel) {
				myRoleInfoPanel.reviewHandler(0);
			}
			return;
		}
		proxy.adornLoveToken(0, adornBackHandler);
	}

    /// <summary>
    /// Clicking the badge that is already equipped clears the preview and refreshes the panel with
    /// this typeId. It does not call the server proxy.
    /// </summary>
    public void onClickAdornHandler() {
        if(FriendManager.instance.lover.loverInfo.nKeepsakeSEID == data.typeId) {
			Singleton<LoveToken>.instance.reviewId = 0;
            if(myRoleInfoPanel) {
                myRoleInfoPanel.reviewHandler(data.typeId);
            }
            return;
        }

        proxy.adornLoveToken(data.typeId, adornBackHandler);
    }

    public void adornBackHandler(int effectId) {
        FriendManager.instance.lover.loverInfo.nKeepsakeSEID = effectId;
    }

    /// <summary>
    /// Stores the SEID from the notification as the equipped effect, then forces a redraw of this
    /// badge even though its data has not changed.
    /// </summary>
    void RLSChooseKeepsakeSENoti(RLSChooseKeepsakeSENoti noti) {
        if(FriendManager.instance.lover == null || FriendManager.instance.lover.loverInfo == null) {
            return;
        }

        FriendManager.instance.lover.loverInfo.nKeepsakeSEID = noti.nSEID;
        upDateData(data, true);

    }

    /// <summary>
    /// The preview id is set only when a parent MyRoleInfoPanel was found.
    /// </summary>
    public void onClickShowHandler() {

        if(myRoleInfoPanel) {
            Singleton<LoveToken>.instance.reviewId = data.typeId;
            myRoleInfoPanel.reviewHandler(data.typeId);
        }
    }

    void onClik(GameObject btn) {
    }

    /// <summary>
    /// A cast view of the inherited _data field. It is null until upDateData stores an entry.
    /// </summary>
    LoveTokenData data {
        get {
            return (LoveTokenData)this._data;
        }
    }

    public LoverVO MyLoverVO {
        get {
            return FriendManager.instance.lover;
        }
    }

    public override void selectedHandler() {
        base.selectedHandler();
    }

    void OnDestroy() {
        _data = null;
        icon = null;
        nameLabel = null;
        adornBtn = null;
        showBtn = null;
    }
}

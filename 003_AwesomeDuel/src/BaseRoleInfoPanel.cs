/*
 * Shows a role's profile card: level, ID, head icon, birthday, experience bar, VIP badge, nick,
 * sign, guild, label lists and a gallery of photo slots. Edit actions are only wired up when the
 * shown role is the local player (IsSelf). Callers pass the public and private info through
 * SetRole and SetPrivateRole. Once both are present, the next Update runs RoleInfoChange, which
 * fills the fixed fields, rebuilds the slot list and starts the coroutines that load labels, guild
 * and photos. Photo and label cells are filled on demand by the wrap callbacks, which read picList
 * and currentlLabeList. Photo take, pick and delete each run a WaitForPhoto step and then a server
 * request, and on success update the slot and reset photoWrap so its cells redraw.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BaseRoleInfoPanel : MonoBehaviour
{
    public UILabel birthdayLabel;
    public UILabel signLabel;
    public UILabel nickLabel;
    public UILabel loverLabel;
    public UILabel guildLabel;

    public UILabel LevelLabel;
    public UILabel positionLabel;
    public UISprite VIPSprite;
    public UITexture PhotoIconTexture;

    public GameObject PhotoBg;

    public UILabel IDLabel;
    public UILabel AddBlankListLabel;

    public UIProgressBar Expbar;
    public UILabel ExpLabel;

    public UIButton ChangeBirthdayBtn;
    public UIButton ChangeSignBtn;
    public UIButton ChangeNameBtn;

    public UIWrapContentEx labelWrap;
    public UIWrapContentEx photoWrap;
    public UIToggleGroup leftTab;

    /// <summary>
    /// Label IDs for tab 0 (personList) and tab 1 (adoringList) of leftTab; both are replaced
    /// wholesale by LoadLabels and MyLabelsUpdateHandler, not edited in place.
    /// </summary>
    private List<uint> personList = new List<uint>();
    private List<uint> adoringList = new List<uint>();
    /// <summary>
    /// One PicSolt per gallery slot, rebuilt by RoleInfoChange; it starts empty, so cells drawn
    /// before the first refresh fall into the out-of-range return in PhotoRenderHandler.
    /// </summary>
    private List<PicSolt> picList = new List<PicSolt>();

    private PlayerPublicInfo publicInfo;
    private PlayerPrivateInfo privateInfo;

    public UILabel logoutText;
    /// <summary>
    /// Set only when the second of the two infos arrives, so RoleInfoChange, which dereferences
    /// both, never runs with either missing; Update consumes it.
    /// </summary>
    private bool roleInfoChanged;
    FateProxy fateProxy;

    /// <summary>
    /// Photo cell last clicked; Update sets its value back to false and drops it once the UI
    /// selection moves outside that cell.
    /// </summary>
    UIToggle currentToggle;


    /// <summary>
    /// False while publicInfo is null, so every self-only path stays off until SetRole has been
    /// called.
    /// </summary>
    private bool IsSelf()
    {
        return publicInfo != null && publicInfo.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId;
    }

    void Awake()
    {
        // Registered in Awake so the callbacks exist before Start's first ResetContent draws any
        // cell.
        labelWrap.onInitializeItem += LabelRenderHandler;
        photoWrap.onInitializeItem += PhotoRenderHandler;

        // Both adding and removing a relation route to RelationChange, which refreshes the
        // blacklist button text.
        WeakAction.Add<RelationVO>(FriendManager.instance.OnAddRelationAction, RelationChange);
        WeakAction.Add<RelationVO>(FriendManager.instance.OnRemoveRelationAction, RelationChange);
    }

    private void RelationChange(RelationVO r)
    {
        // Ignores changes for other roles and changes that arrive before any role is shown.
        if (r != null && publicInfo != null && r.RoleId == publicInfo.RoleID)
        {     
            CheckBlankList();    
       }
    }
	
    /// <summary>
    /// Draws one gallery cell. The toggle is reset before the index check, so a cell with no
    /// matching slot (for example, the 5 cells Start requests while picList is still empty) is left
    /// unselected and otherwise untouched.
    /// </summary>
    void PhotoRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        if (picList == null)
        {
            return;
        }
       
        UIToggle toogle =  go.GetComponent<UIToggle>();
        if (toogle != null)
        {
            if (IsSelf())
            {
                toogle.enabled = true;
            }
            else
            {
                toogle.enabled = false;
            }
            // instantTween is saved, forced on and restored so that clearing the value snaps
            // instead of animating.
            bool tween = toogle.instantTween;
            toogle.instantTween = true;
            toogle.value = false;
            toogle.instantTween = tween;
        }

        if (realIndex < 0)
        {
            return;
        }

        if (realIndex >= picList.Count)
        {
            return;
        }

        PicSolt ps = picList[realIndex];
        if (toogle != null)
        {
            GameObject yellow = GameUtils.FindGameObjectInChildrenByName(go, "yellowBtn");
            UILabel yellowLabel = GameUtils.GetComponentInChildrenByName<UILabel>(yellow.gameObject, "Label");

            GameObject red = GameUtils.FindGameObjectInChildrenByName(go, "redBtn");
            UILabel redLabel = GameUtils.GetComponentInChildrenByName<UILabel>(red.gameObject, "Label");

            // An empty slot offers take/select on the yellow/red buttons; a filled slot offers
            // view/delete. The click handlers below make the same pic == null test, so labels and
            // actions match.
            if (ps.pic == null)
            {
                yellowLabel.text = Singleton<StringTableReader>.instance.GetItem("take_photo");
                redLabel.text = Singleton<StringTableReader>.instance.GetItem("select_photo");
            }
            else
            {
                yellowLabel.text = Singleton<StringTableReader>.instance.GetItem("view_photo");
                redLabel.text = Singleton<StringTableReader>.instance.GetItem("Delete");
            }
            UIEventListener.Get(yellow).onClick = PhotoYellowClickHandler;
            // The slot rides on the listener's parameter so the shared click handlers know which
            // slot was hit.
            UIEventListener.Get(yellow).parameter = ps;

            UIEventListener.Get(red).onClick = PhotoRedClickHandler;
            UIEventListener.Get(red).parameter = ps;
        }

        if (IsSelf())
        {
            UILabel openLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "OpenStateLabel");
            UILabel vipLabel = GameUtils.GetComponentInChildrenByName<UILabel>(go, "VIPStateLabel");
            // A slot needing more VIP than the player has shows the vip_open text and a disabled
            // toggle; for example, slot vipLevel 3 with player VIP 1 is locked, while vipLevel 0
            // is always open.
            if (ps.vipLevel > publicInfo.VipLevel)
            {
                Utility.Hide(openLabel.gameObject);
                Utility.Show(vipLabel.gameObject);
                vipLabel.text = Singleton<StringTableReader>.instance.GetItem("vip_open", ps.vipLevel);
                
                toogle.enabled = false;
            }
            else
            {
                toogle.enabled = true;
                Utility.Show(openLabel.gameObject);
                Utility.Hide(vipLabel.gameObject);
            }
        }

        // Whole-cell click is wired for every role; PhotoClickHandler decides what viewers of
        // other roles get.
        UIEventListener.Get(go).onClick = PhotoClickHandler;
        UIEventListener.Get(go).parameter = ps;
        UITexture photo = GameUtils.GetComponentInChildrenByName<UITexture>(go, "texture");
        if (photo != null)
        {
            // The texture is hidden for empty slots, so a reused cell does not keep a previous
            // picture.
            if (ps.pic != null)
            {
                Utility.Show(photo.gameObject);
                UISetUITexturePath.Get(photo.gameObject).SetPic(ps.pic.szFileID, ps.pic.szFileUrl, "scale128", false);
            }
            else
            {
                Utility.Hide(photo.gameObject);
            }
        }
    }

    void PhotoYellowClickHandler(GameObject go)
    {
        PicSolt ps = UIEventListener.Get(go).parameter as PicSolt;
        if (ps.pic == null)
        {
            StartCoroutine(TakePhoto(ps));
        }
        else
        {
            OpenBigImage(ps.pic);
        }
    }

    /// <summary>
    /// Gathers the IDs and URLs of every filled slot in slot order, so the viewer can page through
    /// the whole gallery, and marks the clicked picture as current by URL.
    /// </summary>
    private void OpenBigImage(RALSAVO.PicInfo pic)
    {
        MessageBoxManager.ImageData data = new MessageBoxManager.ImageData();
        List<string> imageIds = new List<string>();
        List<string> imageUrls = new List<string>();
        foreach (PicSolt ps in picList)
        {
            if (ps.pic != null)
            {
                imageIds.Add(ps.pic.szFileID);
                imageUrls.Add(ps.pic.szFileUrl);
            }    
        }
        data.imageIds = imageIds;
        data.imageUrls = imageUrls;
        data.currentImageUrl = pic.szFileUrl;

        MessageBoxManager.instance.ShowImage(data);
    }

    void PhotoRedClickHandler(GameObject go)
    {
        PicSolt ps = UIEventListener.Get(go).parameter as PicSolt;
        if (ps.pic == null)
        {
            StartCoroutine(PickPhoto(ps));
        }
        else
        {
            StartCoroutine(DeletePhoto(ps));
        }    
    }

    /// <summary>
    /// Remembers the clicked toggle for Update. For another role's card it opens the viewer
    /// directly. The RDF_PHOTO check then shows the first-click hint once and sets the flag, so
    /// later clicks skip it, whoever's card is shown.
    /// </summary>
    void PhotoClickHandler(GameObject go)
    {
        UIToggle click = go.GetComponent<UIToggle>();
        currentToggle = click;

        if (!IsSelf())
        {
            PicSolt ps = UIEventListener.Get(go).parameter as PicSolt;
            if (ps != null && ps.pic != null)
            {
                OpenBigImage(ps.pic);
            }
        }

        if (!SingletonMonoBehaviour<RoleManager>.instance.HasDataFlag(RALSAVO.GameDataFlag.RDF_PHOTO))
        {
            MessageBoxManager.instance.ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("FirstClickPhoto"));
            SingletonMonoBehaviour<RoleManager>.instance.AddDataFlag(RALSAVO.GameDataFlag.RDF_PHOTO);
        }
    }

    /// <summary>
    /// Captures a photo, passing 308 and 308 to WaitForPhoto, then saves it. On failure, a message
    /// appears only when ErrorMsg is non-empty, so an error without text stays silent.
    /// </summary>
    IEnumerator TakePhoto(PicSolt ps)
    {
        WaitForPhoto wfp = new WaitForPhoto(WaitForPhoto.ControlType.Take, null, 308, 308);
        yield return StartCoroutine(wfp);
        if (string.IsNullOrEmpty(wfp.Error))
        {
            yield return StartCoroutine(SavePhotoToServer(ps, wfp));
        }
        else if (!string.IsNullOrEmpty(wfp.ErrorMsg))
        {
            MessageBoxManager.instance.ShowMessage(wfp.ErrorMsg);
        }
    }

    /// <summary>
    /// Same flow as TakePhoto, but picks an existing image instead of capturing one.
    /// </summary>
    IEnumerator PickPhoto(PicSolt ps)
    {
        WaitForPhoto wfp = new WaitForPhoto(WaitForPhoto.ControlType.Pick, null, 308, 308);
        yield return StartCoroutine(wfp);
        if (string.IsNullOrEmpty(wfp.Error))
        {
            yield return StartCoroutine(SavePhotoToServer(ps, wfp));
        }
        else if (!string.IsNullOrEmpty(wfp.ErrorMsg))
        {
            MessageBoxManager.instance.ShowMessage(wfp.ErrorMsg);
        }
    }

    /// <summary>
    /// Removes the file through WaitForPhoto first, then asks the server to drop the slot by its
    /// index; the local slot is cleared only when both steps succeed.
    /// </summary>
    IEnumerator DeletePhoto(PicSolt ps)
    {
        WaitForPhoto wfp = new WaitForPhoto(WaitForPhoto.ControlType.Delete, ps.pic.szFileID, 308, 308);
        yield return StartCoroutine(wfp);
        if (string.IsNullOrEmpty(wfp.Error))
        {   
            WaitForResp<RALSAVO.PDBRemoveRolePicReq, RALSAVO.PDBRemoveRolePicResp> net = new WaitForResp<RALSAVO.PDBRemoveRolePicReq, RALSAVO.PDBRemoveRolePicResp>(new RALSAVO.PDBRemoveRolePicReq()
            {
                nRoleID = RoleManager.instance.RoleId,
                nPicIndex = ps.index
            });
            yield return StartCoroutine(net);
            if (!net.error.HasValue)
            {
                ps.pic = null;
                photoWrap.ResetContent(picList.Count);
            }
            
        }
        else if (!string.IsNullOrEmpty(wfp.ErrorMsg))
        {
            MessageBoxManager.instance.ShowMessage(wfp.ErrorMsg);
        }
    }

    /// <summary>
    /// Builds a gallery PicInfo for the slot from the file ID and path that WaitForPhoto returned.
    /// The role ID comes from RoleManager, not publicInfo, so the save always targets the local
    /// player. The slot is filled and cells redrawn only on an error-free response.
    /// </summary>
    IEnumerator SavePhotoToServer(PicSolt ps, WaitForPhoto wfp)
    {
        // save for self
        RALSAVO.PDBAddRolePicReq req = new RALSAVO.PDBAddRolePicReq();
        req.nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId;
        req.stHeadPic = new RALSAVO.PicInfo();
        req.stHeadPic.picType = RALSAVO.PicType.PIC_TYPE_GALLERY;
        req.stHeadPic.nPicIndex = ps.index;
        req.stHeadPic.szFileID = wfp.FileId;
        req.stHeadPic.szFileUrl = wfp.FilePath;
        WaitForResp<RALSAVO.PDBAddRolePicReq, RALSAVO.PDBAddRolePicResp> net = new WaitForResp<RALSAVO.PDBAddRolePicReq, RALSAVO.PDBAddRolePicResp>(req);
        yield return StartCoroutine(net);
        if (!net.error.HasValue)
        {
            ps.pic = req.stHeadPic;
            photoWrap.ResetContent(picList.Count);
        }
    }

    /// <summary>
    /// Draws one label cell. Cells are reused, so onClick is cleared and the add marker hidden
    /// before anything is set. Indexes past the end of currentlLabeList become add placeholders
    /// with empty text, and unknown label IDs also show empty text.
    /// </summary>
    void LabelRenderHandler(GameObject go, int realIndex, int rowIndex)
    {
        if (realIndex < 0)
        {
            return;
        }
        UIEventListener.Get(go).onClick = null;
        GameObject addGo = GameUtils.FindGameObjectInChildrenByName(go, "add");
        Utility.Hide(addGo);
        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "labelText");
        if (realIndex >= currentlLabeList.Count)
        {
            label.text = string.Empty;
            Utility.Show(addGo);
        }
        else
        {
            uint labelId = currentlLabeList[realIndex];
            LabelTable.TInfo info = LabelTable.instance.getDataById(labelId);
            if (info != null)
            {
                label.text = info.name;
            }
            else
            {
                label.text = string.Empty;
            }
        }

        if (IsSelf())
        {
            // Only the owner's cells respond to clicks, which open the add-label panel.
            UIEventListener.Get(go).onClick = onClickHandler;
        }
    }

    /// <summary>
    /// Wires the edit buttons and the head-photo tap, and adds a FateProxy if none exists. It also
    /// subscribes ResetLogoutText to the platform bind event; OnDestroy removes that subscription.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(ChangeNameBtn.gameObject).onClick += delegate(GameObject go)
        {
            ShowChangeNameBox();
        };
        UIEventListener.Get(ChangeSignBtn.gameObject).onClick += delegate(GameObject go)
        {
            ShowSignBox();
        };
        UIEventListener.Get(ChangeBirthdayBtn.gameObject).onClick += delegate(GameObject go)
        {
            ShowBirthDayBox();
        };
        UIEventListener.Get(PhotoBg).onClick += delegate(GameObject go)
        {
            RolePhotoClickHandler();
        };

        if (fateProxy == null) fateProxy = gameObject.AddComponent<FateProxy>();

        // Requests 5 cells before any slot exists; RoleInfoChange later resets to the real slot
        // count.
        photoWrap.ResetContent(5, true);

        ResetLogoutText();
        SDKManager.instance.PlatformBindVisitor += ResetLogoutText;
    }

    void ShowSignBox()
    {
        // Reads the current sign from RoleManager's own player data rather than privateInfo, so
        // this always edits the local player's sign.
        string nowSign = RoleManager.instance.myPlayerData.privateInfo.privateInfo.szWords;
        MessageBoxManager.instance.ShowTextInputBox(Singleton<StringTableReader>.instance.GetItem("RoleInfo_SignWord"),
            nowSign, 20, delegate(string message)
            {
                RoleManager.instance.SetSign(message);
            });
    }

    void ShowBirthDayBox()
    {
        DateTime time = RoleManager.instance.myPlayerData.privateInfo.BirthDay;
        // A chosen date is saved and also reported as the A_BIRTHDAY task action.
        MessageBoxManager.instance.ShowSelectDate(time, delegate (DateTime date)
        {
            RoleManager.instance.SetBirthday(date);
            MissionProxy.instance.sendTaskAction(RALSAVO.PlayerActionDef.A_BIRTHDAY);
        });
    }

    //改名
    void ShowChangeNameBox()
    {
        // With no item 207 in the bag, the buy panel for that item opens instead of the rename
        // box.
        int count = ItemProxy.instance.GetItemCountByItemID(207);
        if (count <= 0)
        {
            ItemTipsProxy.instance.ItemBuyItemPanel(207);
        }
        else
        {
            string nowNick = RoleManager.instance.myPlayerData.publicInfo.Nick;
            MessageBoxManager.instance.ShowTextInputBox(Singleton<StringTableReader>.instance.GetItem("RoleInfo_ChangeName")
                , string.Empty, nowNick, Const.maxRoleNameBtyes, MessageBoxManager.TextInputData.InputType.UserName, delegate(string message)
                {
                    // Submitting the unchanged nick sends nothing. Otherwise the rename coroutine
                    // runs on the CoroutineProvider instead of this panel.
                    if (message == nowNick)
                    {
                        return;
                    }
                    SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(ItemProxy.instance.SetNickEnum(message));
                });
        }
    }

    /// <summary>
    /// Sets the refresh flag only if private info is already present; together with SetPrivateRole,
    /// this means the first refresh waits for both, and any later call to either triggers another
    /// one.
    /// </summary>
    public void SetRole(PlayerPublicInfo role)
    {
        this.publicInfo = role;
        if (privateInfo != null)
        {
            roleInfoChanged = true;
        }
    }

    public void SetPrivateRole(PlayerPrivateInfo role)
    {
        privateInfo = role;
        if (publicInfo != null)
        {
            roleInfoChanged = true;
        }
    }

    /// <summary>
    /// Applies a pending refresh at most once per frame. The toggle check keeps the clicked photo
    /// cell selected while the selection is that cell or one of its children (such as its yellow or
    /// red button), and clears it otherwise.
    /// </summary>
    void Update()
    {
        if (roleInfoChanged)
        {
            roleInfoChanged = false;
            RoleInfoChange();
        }

        if (currentToggle != null)
        {
            if (UICamera.selectedObject != null && NGUITools.IsChild(currentToggle.transform, UICamera.selectedObject.transform))
            {
                return;
            }
            if (currentToggle.gameObject != UICamera.selectedObject)
            {
                currentToggle.value = false;
                currentToggle = null;
            }
        }
    }

    public void NoOpen()
    {
        MessageBoxManager.instance.ShowMessage(LanguageManager.Get("YetOpen"));
    }

    /// <summary>
    /// The VIP panel opens only from the player's own card.
    /// </summary>
    public void OpenVIP()
    {
        if (IsSelf())
        {
            VipPayProxy.instance.ShowVipPanel(); 
        }    
    }

    /// <summary>
    /// Visitors are sent to account binding; other players must confirm before SwitchAccount runs.
    /// This mirrors the text chosen by ResetLogoutText.
    /// </summary>
    public void Logout()
    {
        if (SDKManager.instance.IsVisitor())
        {
            SDKManager.instance.ShowBindAccount();
        }
        else
        {
            MessageBoxManager.instance.ShowConfirmBox(Singleton<StringTableReader>.instance.GetItem("RoleInfo_LogoutConfirm"),
            (result) =>
            {
                if (result == MessageBoxManager.Result.Yes)
                {
                    SDKManager.instance.SwitchAccount();
                }
            }, true);    
        }
    }

    /// <summary>
    /// Only the owner can open the avatar picker from the head photo.
    /// </summary>
    void RolePhotoClickHandler()
    {
        if (!IsSelf())
        {
            return;
        }
        UIManager.instance.AddPanelAsync(UIPath.SelectAvatarPanel);
    }

    public void PrivateChatBtnHandler()
    {
        FriendManager.instance.OpenPrivateChat(publicInfo.RoleID);
    }

    /// <summary>
    /// Runs only through Update's flag, so publicInfo and privateInfo are both non-null here.
    /// </summary>
    void RoleInfoChange()
    {

        UITable table = GameUtils.GetComponentInChildrenByName<UITable>(gameObject, "nameTable");

        LevelLabel.text = publicInfo.LevelString;
        IDLabel.text = string.Format("ID:{0}", publicInfo.RoleIdString);
        NGUIUtil.SetRolePhotoIcon(PhotoIconTexture, publicInfo.RoleID);

        // A BirthDayTick of 0 means no birthday is set and shows the Unsettled text.
        if (privateInfo.BirthDayTick == 0)
        {
            birthdayLabel.text = LanguageManager.Get("Unsettled");
        }
        else
        {
            birthdayLabel.text = privateInfo.BirthDay.ToString(Singleton<StringTableReader>.instance.GetItem("m_d"));
        }

        // The top level has no next-level entry, so it shows Max with a full bar. Otherwise the
        // ratio is privateInfo.Exp over the current level's Exp; for example, 150 over 300 gives
        // 0.5 and the label "150/300".
        LevelReader.TInfo nextLevel = Singleton<LevelReader>.instance.GetItem(publicInfo.Level + 1);
        if (nextLevel == null)
        {
            ExpLabel.text = "Max";
            Expbar.value = 1f;
        }
        else
        {
            LevelReader.TInfo nowLevel = Singleton<LevelReader>.instance.GetItem(publicInfo.Level);
            float pp = (float)privateInfo.Exp / (float)nowLevel.Exp;
            Expbar.value = pp;
            ExpLabel.text = string.Format("{0}/{1}", privateInfo.Exp, nowLevel.Exp);
        }

        if (publicInfo.VipLevel == 0)
        {
            Utility.Hide(VIPSprite.gameObject);
        }
        else
        {
            Utility.Show(VIPSprite.gameObject);
            // The sprite name is built from the level; VipLevel 3 selects "VIP3", and level 0
            // hides the badge.
            VIPSprite.spriteName = "VIP" + publicInfo.VipLevel.ToString();
        }

        positionLabel.text = publicInfo.RolePositionStr;

        nickLabel.text = publicInfo.Nick;

        if (privateInfo.privateInfo != null)
        {
            signLabel.text = privateInfo.privateInfo.szWords;

            // The blank-sign placeholder appears only on other roles' cards; the owner sees an
            // empty sign.
            if (!IsSelf() && string.IsNullOrEmpty(signLabel.text))
            {
                signLabel.text = Singleton<StringTableReader>.instance.GetItem("RoleWordBlank");
            }
        }

        if (IsSelf())
        {
            // Only the owner's card follows FateManager's label updates, through
            // MyLabelsUpdateHandler.
            WeakAction.Add(SingletonMonoBehaviour<FateManager>.instance.OnMyLabelsUpdateAction, MyLabelsUpdateHandler);
        }

        // Builds as many slots as the maximum VIP level grants. Slot i+1 gets a 1-based index
        // matching the server's nPicIndex, plus the lowest VIP level whose table grants at least
        // that many slots; if no table is found, vipLevel stays 0. For example, 5 slots at max VIP
        // give indexes 1 to 5.
        picList.Clear();
        for (int i = 0; i < VIPReader.GetVipValue(RALSAVO.VIPConfigType.VIPCONFIGTYPE_AVATAR_SLOT_COUNT, Singleton<VIPReader>.instance.MaxVipLevel); ++i)
        {
            PicSolt ps = new PicSolt();
            ps.index = i + 1;

            VIPReader.TInfo tInfo = VIPReader.GetVipLowestTable(RALSAVO.VIPConfigType.VIPCONFIGTYPE_AVATAR_SLOT_COUNT, i + 1);
            if (tInfo != null)
            {
                ps.vipLevel = tInfo.key.level;
            }

            picList.Add(ps);
        }
        // Redraws the gallery with empty slots before LoadPhoto fills them, then starts the three
        // loads, which finish in any order.
        photoWrap.ResetContent(picList.Count, true);
        table.Reposition();
        StartCoroutine(LoadLabels());
        StartCoroutine(LoadGuild());
        StartCoroutine(LoadPhoto());
        CheckBlankList();
    }

    void CheckBlankList()
    {
        if (AddBlankListLabel != null)
        {
            // The button text flips between cancel and add depending on whether the role is
            // currently on the blacklist.
            if (FriendManager.instance.isBlankList(publicInfo.RoleID))
            {
                AddBlankListLabel.text = Singleton<StringTableReader>.instance.GetItem("CancleBlankList");
            }
            else
            {
                AddBlankListLabel.text = Singleton<StringTableReader>.instance.GetItem("AddInBlankList");
            }
        }

    }

    /// <summary>
    /// Fetches the role's pictures and keeps only gallery-type ones. Each is placed in the slot
    /// with the same index; pictures whose index has no slot are dropped. The redraw happens only
    /// on success.
    /// </summary>
    IEnumerator LoadPhoto()
    {
        WaitForResp<RALSAVO.PDBGetRolePicReq, RALSAVO.PDBGetRolePicResp> net = new WaitForResp<RALSAVO.PDBGetRolePicReq, RALSAVO.PDBGetRolePicResp>(new RALSAVO.PDBGetRolePicReq()
        {
            nRoleID = publicInfo.RoleID
        });
        yield return StartCoroutine(net);
        if (!net.error.HasValue)
        {
            foreach (RALSAVO.PicInfo pic in net.resp.arrHeadPic)
            {
                if (pic.picType == RALSAVO.PicType.PIC_TYPE_GALLERY)
                {
                    PicSolt ps = GetPhotoSolt(pic.nPicIndex);
                    if (ps != null)
                    {
                        ps.pic = pic;
                    }
                }
            }
            photoWrap.ResetContent(picList.Count);
        }
    }

    /// <summary>
    /// Linear search by 1-based slot index; returns null when no slot matches.
    /// </summary>
    PicSolt GetPhotoSolt(int index)
    {
        foreach (PicSolt ps in picList)
        {
            if (ps.index == index)
            {
                return ps;
            }
        }
        return null;
    }

    /// <summary>
    /// A role with no guild data shows an empty guild name.
    /// </summary>
    IEnumerator LoadGuild()
    {
        RefData<RALSAVO.GuildInfo> guildInfo = new RefData<RALSAVO.GuildInfo>();
        yield return StartCoroutine(GuildProxy.instance.GetRoleGuildInfo(publicInfo.RoleID, guildInfo));
        
        if (guildInfo.data != null)
        {
            SetGuildName(guildInfo.data.guildName);
        }
        else
        {
            SetGuildName(string.Empty);   
        }
    }

    public void SetGuildName(string guildName)
    {
        if (string.IsNullOrEmpty(guildName))
        {
            guildLabel.text = string.Empty;
        }
        else
        {
            guildLabel.text = guildName;
        }
    }

    /// <summary>
    /// Replaces both lists with whatever the fate call filled into the RefData holders, then
    /// redraws the selected tab.
    /// </summary>
    IEnumerator LoadLabels()
    {
        personList = new List<uint>();
        adoringList = new List<uint>();        

        RefData<List<uint>> personLabels = new RefData<List<uint>>();
        RefData<List<uint>> adoringLabels = new RefData<List<uint>>();

        yield return StartCoroutine(SingletonMonoBehaviour<FateManager>.instance.getFateBaseInfoHandler(publicInfo.RoleID, personLabels, adoringLabels));

        personList = personLabels.data;
        adoringList = adoringLabels.data;

        onChangeLabelTab();
    }

    public void SetLoverInfo(LoverVO lover)
    {
        if (lover != null)
        {
            loverLabel.text = lover.NickName;
        }
        else
        {
            loverLabel.text = string.Empty;
        }
    }

    List<uint> currentlLabeList = new List<uint>();
    /// <summary>
    /// Copies the given list so later changes to the source do not affect drawn cells. The owner
    /// always gets at least 6 cells, so 2 labels give 6 cells with 4 add placeholders. The blank
    /// hint can therefore only appear for other roles with no labels.
    /// </summary>
    void showLabels(List<uint> _list)
    {
        currentlLabeList.Clear();
        currentlLabeList.AddRange(_list);
        int count = currentlLabeList.Count;

        if (IsSelf() && count < 6)
        {
            count = 6;
        }

        labelWrap.ResetContent(count, true);

        GameObject blankLabel = GameUtils.FindGameObjectInChildrenByName(gameObject, "LabelsBlankLabel");
        if (blankLabel != null)
        {
            Utility.Hide(blankLabel);
            if (count <= 0)
            {
                Utility.Show(blankLabel);
            }
        }
    }

    public void onChangeLabelTab()
    {
        // Tab 0 shows personList and tab 1 shows adoringList; any other index leaves the labels
        // unchanged.
        switch (leftTab.SelecedIndex)
        {
            case 0:
                showLabels(personList);
                break;
            case 1:
                showLabels(adoringList);
                break;
        }
    }

    public void TaskClick()
    {
        DailyActiveProxy.instance.ShowPanel(0);
    }

    public void MyGuildClick()
    {
        EventManager.instance.showGuild();
    }


    public void MyBagClick()
    {
        ItemProxy.instance.PendingShowBagPanel();
    }


    public void StoreClick()
    {
        EventManager.instance.showStorePanel();
    }

    public void MyMailClick()
    {
        UIManager.instance.AddPanelAsync(UIPath.MailPanel);
    }

    public void SeeAvatarClick()
    {
        StoreProxy.instance.ShowQuickBuy(publicInfo.avatarList, publicInfo.Gender);
    }

    public void JoinBlankListClick()
    {
        FriendManager.instance.JoinRoleToBlankList(publicInfo.RoleID);
    }

    public void PrivateChatClick()
    {
        ChatManager.instance.PrivateChat(publicInfo.RoleID);
    }

    public void TrackClick()
    {
        WaitingRoomManager.instance.TrackRole(publicInfo.RoleID);
    }

    public void AddFriendClick()
    {
        FriendManager.instance.AddFriend(publicInfo.RoleID, RALSAVO.SourceChannel.SOR_ROLE_CARD);
    }

    // 点击帮助按钮查看帮助说明
    public void clickInfoButtonHandler()
    {
        SystemProxy.instance.ShowCommonRule("label_desc");
    }

    /// <summary>
    /// Opens the add-label panel with the current tab index, so it edits the list being viewed.
    /// </summary>
    void onClickHandler(GameObject go)
    {
        if (IsSelf())
        {
            UIManager.instance.AddPanelAsync<int>(UIPath.AddLabelPanel, new UIData<int>(leftTab.SelecedIndex));
        }
    }

    /// <summary>
    /// Swaps in the owner's lists from FateManager and redraws the selected tab.
    /// </summary>
    void MyLabelsUpdateHandler()
    {
        personList = FateManager.instance.myList;
        adoringList = FateManager.instance.loverList;
        onChangeLabelTab();
    }

    /// <summary>
    /// Refreshes the logout text each time the panel is enabled, so it follows the current visitor
    /// state.
    /// </summary>
    void OnEnable()
    {
        ResetLogoutText();
    }

    /// <summary>
    /// A visitor sees the bind-account text and everyone else sees logout, matching the branch in
    /// Logout.
    /// </summary>
    void ResetLogoutText()
    {
        if (logoutText == null)            
        {
            return;
        }

        if (SDKManager.instance.IsVisitor())
        {
            logoutText.text = Singleton<StringTableReader>.instance.GetItem("bindaccount");
        }
        else
        {
            logoutText.text = Singleton<StringTableReader>.instance.GetItem("logout");
        }
    }

    private void OnDestroy()
    {
        // The null check covers teardown where the SDKManager instance no longer exists.
        if (SDKManager.instance != null)
        {
            SDKManager.instance.PlatformBindVisitor -= ResetLogoutText;
        }
    }

    /// <summary>
    /// One gallery slot. pic is null when the slot is empty, index is the 1-based slot number sent
    /// to the server, and vipLevel is the minimum VIP level the owner needs to use it.
    /// </summary>
    public class PicSolt
    {
        public RALSAVO.PicInfo pic;
        public int index;
        public int vipLevel;
    }
}

/*
 * Fills NGUI widgets from role data that is fetched asynchronously, and adds camera, layout and
 * prefab helpers. Each role setter first cancels whatever is pending on the widget's GameObject:
 * the UISetUITexturePath image load and any coroutine recorded in loadingGos. It then starts a
 * coroutine on CoroutineProvider.instance and records it in loadingGos. The coroutine waits for
 * RoleManager, drops its own record through RemoveLoading, and writes to the widget only if the
 * widget still exists. Because a new call stops the older coroutine, a slow earlier request cannot
 * overwrite a newer one on the same widget.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SLua.CustomLuaClass]
public static class NGUIUtil
{
	/// <summary>
	/// Pairs a widget's GameObject with the coroutine currently filling it, so that a later call on
	/// the same GameObject can stop that coroutine.
	/// </summary>
	class LoadData
    {
        public GameObject go;
        public Coroutine coroutine;
    }

    /// <summary>
    /// Static and shared by every widget; it holds one record per pending load, added by the
    /// setters and removed by CancleLoading or RemoveLoading.
    /// </summary>
    static List<LoadData> loadingGos = new List<LoadData>();

    //设置角色头像
    public static UISetUITexturePath SetRolePhotoIcon(this UITexture texture, RoleKey roleKey)
    {
        if (texture == null)
            return null;

        var go = texture.gameObject;
        // This must run before AddLoading, because cancelling after the new record is added would
        // stop the new load instead of the old one.
        CancleLoading(go);

        LoadData data = new LoadData();
        data.go = texture.gameObject;
        UISetUITexturePath imgSetting = UISetUITexturePath.Get(texture.gameObject);
        // Always asks for the VIP icon too; the coroutine returns at its first wait, so imgSetting
        // is handed back before the picture arrives.
        data.coroutine = CoroutineProvider.instance.StartCoroutine(SetRolePhotoIconC(texture, roleKey, true));
        AddLoading(data);

        return imgSetting;
    }

    public static UISetUITexturePath SetRolePhotoIcon(this UITexture texture, long roleId, bool setVipIcon)
    {
        if (texture == null)
            return null;

        var go = texture.gameObject;
        CancleLoading(go);

        LoadData data = new LoadData();
        data.go = texture.gameObject;
        UISetUITexturePath imgSetting = UISetUITexturePath.Get(texture.gameObject);
        // setVipIcon decides whether the fetched VIP level is also pushed into the GameObject's
        // VipPhotoBridge.
        data.coroutine = CoroutineProvider.instance.StartCoroutine(SetRolePhotoIconC(texture, roleId, setVipIcon));
        AddLoading(data);

        return imgSetting;
    }

    public static UISetUITexturePath SetRolePhotoIcon(this UITexture texture, long roleId)
    {
        if (texture == null)
            return null;

        var go = texture.gameObject;
        CancleLoading(go);

        LoadData data = new LoadData();
        data.go = texture.gameObject;
        UISetUITexturePath imgSetting = UISetUITexturePath.Get(texture.gameObject);
        // Same as the overload above, with setVipIcon fixed to true.
        data.coroutine = CoroutineProvider.instance.StartCoroutine(SetRolePhotoIconC(texture, roleId, true));
        AddLoading(data);

        return imgSetting;
    }

    public static void SetRolePhotoIcon(this UITexture texture, RALSAVO.RolePublicInfo roleInfo)
    {
        if (texture == null)
            return;

        var go = texture.gameObject;
        CancleLoading(go);

        // A negative id skips any fetch and builds the URL from the info already held, while 0 or
        // more fetches by id; for example, id 0 reaches SetRolePhotoIconC, which clears the
        // texture.
        if (roleInfo.nRoleID < 0)
            SetUITexturePath(texture, RoleManager.HeadPhotoUrl(roleInfo.gender, (uint)roleInfo.stHeadPic.nPicID, roleInfo.stHeadPic.picType));
        else
            SetRolePhotoIcon(texture, roleInfo.nRoleID);
    }

    public static void SetVipSprite(this UISprite sprite, long roleId)
    {
        if (sprite == null)
            return;

        var go = sprite.gameObject;
        CancleLoading(go);

        LoadData data = new LoadData();
        data.go = sprite.gameObject;
        // The coroutine hides the sprite when no data or VIP level 0 comes back.
        data.coroutine = CoroutineProvider.instance.StartCoroutine(SetRoleVipSpriteC(sprite, roleId));
        AddLoading(data);
    }

    public static void SetRoleName(this UILabel label, long roleId)
    {
        if (label == null)
            return;

        var go = label.gameObject;
        CancleLoading(go);

        LoadData data = new LoadData();
        data.go = label.gameObject;
        data.coroutine = CoroutineProvider.instance.StartCoroutine(SetRoleLabelNameC(label, roleId));
        AddLoading(data);
    }

    public static void SetRoleGender(this UISprite sprite, long roleId, string maleSprite = "boy", string femaleSprite = "girl")
    {
        if (sprite == null)
            return;

        var go = sprite.gameObject;
        CancleLoading(go);

        LoadData data = new LoadData();
        data.go = sprite.gameObject;
        data.coroutine = CoroutineProvider.instance.StartCoroutine(SetRoleSpriteGenderC(sprite, roleId, maleSprite, femaleSprite));
        AddLoading(data);
    }

    public static UISetUITexturePath SetUITexturePath(this UITexture texture, string path)
    {
        if (texture == null)
            return null;

        var go = texture.gameObject;
        CancleLoading(go);

        // Cancels pending role loads first, so a late coroutine cannot replace this explicit path.
        UISetUITexturePath imgSetting = UISetUITexturePath.Get(texture.gameObject);
        imgSetting.SetPath(path);

        return imgSetting;
    }

    public static void SetUITextureAbsolutePath(this UITexture texture, string path)
    {
        if (texture == null)
            return;

        var go = texture.gameObject;
        CancleLoading(go);

        UISetUITexturePath imgSetting = UISetUITexturePath.Get(texture.gameObject);
        // Unlike SetUITexturePath, this tolerates a null component and then skips the call.
        if (imgSetting != null)
            imgSetting.SetAbsolutePath(path);
    }

    /// <summary>
    /// Stops both kinds of pending work for go: the image request inside its UISetUITexturePath and
    /// every matching coroutine record.
    /// </summary>
    static void CancleLoading(this GameObject go)
    {
        {//cancle load image
            UISetUITexturePath imgSetting = go.GetComponent<UISetUITexturePath>();
            if (imgSetting != null)
            {
                imgSetting.CancleLoading();
            }
        }
        {//先取消掉这个UI正在执行的远程加载数据的Coroutine
            // Walks backward so that RemoveAt does not shift entries not yet visited; every record
            // for the same go is removed, duplicates included.
            for(int i = loadingGos.Count - 1; i >= 0; --i)
            {
                if(loadingGos[i].go == go || loadingGos[i] == null)
                {
                    if(loadingGos[i] != null && loadingGos[i].coroutine != null)
                        CoroutineProvider.instance.StopCoroutine(loadingGos[i].coroutine);
                    loadingGos.RemoveAt(i);
                }
            }
        }

    }

    static void AddLoading(LoadData data)
    {
        loadingGos.Add(data);
    }

    /// <summary>
    /// Called by a coroutine once its data has arrived; it only drops the record, because the
    /// caller is that coroutine and needs no stopping.
    /// </summary>
    static void RemoveLoading(GameObject go)
    {
        for (int i = loadingGos.Count - 1; i >= 0; --i)
        {
            if (loadingGos[i].go == go || loadingGos[i] == null)
            {
                loadingGos.RemoveAt(i);
            }
        }
    }

    //private

    static IEnumerator SetRoleVipSpriteC(UISprite sprite, long roleId)
    {
        RefData<PlayerPublicInfo> data = new RefData<PlayerPublicInfo>();
        yield return CoroutineProvider.instance.StartCoroutine(RoleManager.instance.GetSimpleRolePublic(roleId, data));
        // Unity's overloaded null check is true once the widget has been destroyed during the
        // wait, so nothing is written to it.
        if (sprite == null)
            yield break;
        RemoveLoading(sprite.gameObject);

        if (data.data == null)
        {
            Utility.Hide(sprite.gameObject);
        }
        else if (data.data.VipLevel == 0)
        {
            Utility.Hide(sprite.gameObject);
        }
        else
        {
            // For example, VipLevel 3 selects the sprite named VIP3.
            sprite.spriteName = string.Format("VIP{0}", data.data.VipLevel);
            Utility.Show(sprite.gameObject);
        }

        // Showing or hiding the sprite changes which children are visible, so the nearest parent
        // UIGrid lays them out again.
        var grid = sprite.GetComponentInParent<UIGrid>();
        if (grid != null)
            grid.Reposition();
    }

    static IEnumerator SetRoleLabelNameC(UILabel label, long roleId)
    {
        // Friend names come from FriendManager with no yield, so the label is set while
        // StartCoroutine is still running.
        if (FriendManager.instance.isFriend(roleId))
        {
            label.text = FriendManager.instance.GetFriendNickName(roleId);
            RemoveLoading(label.gameObject);
        }
        else
        {
            RefData<PlayerPublicInfo> data = new RefData<PlayerPublicInfo>();

            yield return CoroutineProvider.instance.StartCoroutine(RoleManager.instance.GetSimpleRolePublic(roleId, data));
            if (label == null)
                yield break;
            RemoveLoading(label.gameObject);

            // Missing role data blanks the label rather than keeping an older name.
            if (data.data == null)
            {
                label.text = string.Empty;
            }
            else
            {
                label.text = data.data.Nick;
            }
        }
    }

    static IEnumerator SetRoleSpriteGenderC(UISprite sprite, long roleId, string maleSprite, string femaleSprite)
    {
        RefData<PlayerPublicInfo> data = new RefData<PlayerPublicInfo>();

        yield return CoroutineProvider.instance.StartCoroutine(RoleManager.instance.GetSimpleRolePublic(roleId, data));
        if (sprite == null)
            yield break;
        RemoveLoading(sprite.gameObject);

        // There are three outcomes: no data gives an empty sprite name, MALE gives maleSprite, and
        // any other gender gives femaleSprite.
        if (data.data == null)
        {
            sprite.spriteName = string.Empty;
        }
        else if (data.data.Gender == GenderPolicy.MALE)
        {
            sprite.spriteName = maleSprite;
        }
        else
        {
            sprite.spriteName = femaleSprite;
        }
    }

    static IEnumerator SetRolePhotoIconC(UITexture texture, RoleKey roleKey, bool setVipIcon)
    {
        RefData<PlayerPublicInfo> data = new RefData<PlayerPublicInfo>();

        // Asks only for the STATIC part of the role info, keyed by RoleKey instead of a numeric
        // id.
        yield return CoroutineProvider.instance.StartCoroutine(RoleManager.instance.GetRolePublicInfo(roleKey, data, new RALSAVO.RoleInfoType[] { RALSAVO.RoleInfoType.STATIC }));
        if (texture == null)
            yield break;
        RemoveLoading(texture.gameObject);

        if (data.data == null) //如果没有取到数据，就采用之前的图像
        {
        }
        else
        {
            SetPlayerPublicPic(texture, data.data);

            if (setVipIcon)
            {
                // The VIP level goes into the GameObject's VipPhotoBridge, not into the texture
                // itself.
                VipPhotoBridge bridge = VipPhotoBridge.Get(texture.gameObject);
                bridge.VipLevel = data.data.VipLevel;
            }
        } 
    }

    /// <summary>
    /// Stops silently, leaving the current image, if texture, player, its publicInfo or the head
    /// picture is null.
    /// </summary>
    static void SetPlayerPublicPic(UITexture texture, PlayerPublicInfo player)
    {
        if (texture == null)
            return;
        if (player == null)
            return;
        if (player.publicInfo == null)
            return;
        if (player.publicInfo.stHeadPic == null)
            return;


        UISetUITexturePath imgSetting = UISetUITexturePath.Get(texture.gameObject);

        RALSAVO.PicInfo picInfo = player.publicInfo.stHeadPic;
        // FILE pictures load by file id and URL; other picture types use player.PhotoUrl, except
        // that picture id 0 clears the texture.
        if (picInfo.picType == RALSAVO.PicType.FILE)
        {
            string style = imgSetting.Style;
            // An empty Style on the component falls back to scale64.
            if (string.IsNullOrEmpty(style))
                style = "scale64";
            imgSetting.SetPic(picInfo.szFileID, picInfo.szFileUrl, style, false);
        }
        else
        {
            if(picInfo.nPicID == 0)
            {
                texture.mainTexture = null;
            }
            else
            {
                string url = player.PhotoUrl;
                imgSetting.SetPath(url);
            }
        }
    }

    static IEnumerator SetRolePhotoIconC(UITexture texture, long roleId, bool setVipIcon)
    {
        // Ids of 0 or below clear the texture and finish without fetching anything.
        if (roleId <= 0L)
        {
            if (texture != null)
                texture.mainTexture = null;
            yield break;
        }

        RefData<PlayerPublicInfo> data = new RefData<PlayerPublicInfo>();

        yield return CoroutineProvider.instance.StartCoroutine(RoleManager.instance.GetSimpleRolePublic(roleId, data));
        if (texture == null)
            yield break;
        RemoveLoading(texture.gameObject);

        if (data.data == null)
        {
        }
        else
        {
            SetPlayerPublicPic(texture, data.data);

            if (setVipIcon)
            {
                VipPhotoBridge bridge = VipPhotoBridge.Get(texture.gameObject);
                bridge.VipLevel = data.data.VipLevel;
            }
        }
    }

    /// <summary>
    /// Climbs from go toward the root, checking go and its children for an active UICamera whose
    /// Camera renders nothing but the UI layer; returns null when no ancestor qualifies.
    /// </summary>
    public static Camera FindUICamera_UI(GameObject go)
    {
        var camera = go.GetComponentInChildren<UICamera>();
        if (camera != null && camera.gameObject.activeSelf)
        {
            var c = camera.GetComponent<Camera>();
            var layer = LayerMask.NameToLayer("UI");
            var i = 1 << layer;
            // Passes only if no bit outside the UI layer is set: with UI on layer 5 the bit is 32,
            // so a mask of 32 passes, 33 fails, and 0 also passes.
            if ((c.cullingMask & ~i) == 0)
            {
                return c;
            }
            else if (go.transform.parent != null)
            {
                return FindUICamera_UI(go.transform.parent.gameObject);
            }
        }
        else if (go.transform.parent != null)
        {
            return FindUICamera_UI(go.transform.parent.gameObject);
        }

        return null;
    }

    /// <summary>
    /// Same upward climb, but takes the first UICamera found, whatever its culling mask.
    /// </summary>
    public static Camera FindUICamera(GameObject go)
    {
        var camera = go.GetComponentInChildren<UICamera>();
        if (camera != null)
        {
            return camera.GetComponent<Camera>();
        }
        else if (go.transform.parent != null)
        {
            return FindUICamera(go.transform.parent.gameObject);
        }

        return null;
    }

    /// <summary>
    /// Clones the named descendant of fromUI into toUI and keeps the source's world pose; returns
    /// quietly if the name is not found.
    /// </summary>
    public static void CopyUI(GameObject fromUI, GameObject toUI, string name)
    {
        var res = GameUtils.FindGameObjectInChildrenByName(fromUI, name);
        if (res == null)
            return;

        var goGo = GameObject.Instantiate(res) as GameObject;
        // Parenting to the source's parent first makes the copied local values give the same world
        // pose; the final parent assignment keeps that world pose and recomputes the local values
        // under toUI.
        goGo.transform.parent = res.transform.parent;
        goGo.transform.localPosition = res.transform.localPosition;
        goGo.transform.localRotation = res.transform.localRotation;
        goGo.transform.localScale = res.transform.localScale;
        goGo.transform.parent = toUI.transform;
    }

    public static GameObject AddChildForFile(GameObject go, string path, string name)
    {
        // For example, path ui/panel becomes assets/customassets/ui/panel before the named asset
        // is loaded.
        path = "assets/customassets/" + path;
        GameObject res = Singleton<ResourceManager>.instance.LoadForFile(path, name);
        GameObject obj;
        if (res != null)
            obj = NGUITools.AddChild(go, res);
        else
        {
            // A missing asset still yields an empty child with the requested name, so callers
            // always get a GameObject back; only the log shows the failure.
            obj = NGUITools.AddChild(go);
            Debug.LogError("File dont found:" + path);
        }
        obj.name = name;
        return obj;
    }

    public static T AddChildForFile<T>(GameObject go, string path, string name)
    {
        var obj = AddChildForFile(go, path, name);
        // With the empty fallback child, this finds no T component.
        return obj.GetComponent<T>();
    }

    /// <summary>
    /// Repositions the UITable on go and then on every ancestor, innermost first, so outer tables
    /// lay out after the inner ones have resized.
    /// </summary>
    public static void RepositionTable(GameObject go)
    {
        var table = go.GetComponent<UITable>();
        if (table != null)
            table.Reposition();
        if (go.transform.parent != null)
            RepositionTable(go.transform.parent.gameObject);
    }

    public static Vector3 GetNGUIPos(Vector3 pos, Camera sceneCamera, Camera uiCamera)
    {
        // If either camera is missing, the result is Vector3.zero.
        if (sceneCamera == null || uiCamera == null)
            return Vector3.zero;
        Vector3 screenPos = sceneCamera.WorldToScreenPoint(pos);
        // Depth is dropped, so the point lands on the UI camera's plane rather than at the scene
        // object's distance.
        screenPos.z = 0;

        return uiCamera.ScreenToWorldPoint(screenPos);
    }
}

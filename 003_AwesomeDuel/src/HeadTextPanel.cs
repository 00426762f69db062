/*
 * Keeps one floating head label per stage player, keyed by RoleKey, and keeps each label in step
 * with stage and role events. Start hides the template, builds labels for players already on
 * stage, then subscribes so later players get labels and removed players lose theirs. Each label
 * is pinned to the player's "headText" child, and its role info arrives later through a coroutine
 * that calls SetHeatTextData. SetHeatTextData fills the name, VIP, level and guild fields, and
 * stores the role on the label so RefurshAll can redraw from it. InitData supplies the camera to
 * labels that already exist, and CreateHeatText passes it to labels made afterwards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeadTextPanel : BasePanel
{
    /// <summary>
    /// Template cloned once per player; Start hides it so only the clones are visible.
    /// </summary>
    public GameObject HeadTextTemp;

    /// <summary>
    /// Label object per role key; entries are added in CreateHeatText and removed and destroyed in
    /// RemoveHeadTextHandler.
    /// </summary>
    Dictionary<RoleKey, GameObject> headTextDic = new Dictionary<RoleKey, GameObject>();

    protected virtual void Start()
    {
        Utility.Hide(HeadTextTemp);
        // Players already on stage get labels here, before the creation event is subscribed below.
        Player[] players = SingletonMonoBehaviour<StageManager>.instance.AllPlayers;
        foreach(Player player in players)
        {
            CreateHeatText(player);
        }

        WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerCreatedAction, CreateHeatText);
        WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerRemovedAction, RemoveHeadTextHandler);
        WeakAction.Add<RoleKey>(SingletonMonoBehaviour<StageManager>.instance.OnPlayerLayerChangedAction, PlayerLayerChangedHandler);
        // Both role events end in RoleInfoUpdate(long), which redraws from RoleManager's cache
        // instead of the object passed in.
        WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnRolePersonUpdateAction, RolePersonUpdate);
        WeakAction.Add<PlayerPublicInfo>(SingletonMonoBehaviour<RoleManager>.instance.OnPlayerInfoChangeAction, RoleInfoUpdate);

    }
    Camera mainCamera;
    /// <summary>
    /// Pushes the camera into every existing HeadText; a null camera leaves the existing labels
    /// unchanged.
    /// </summary>
    public void InitData(UIData<Camera> data)
    {
        mainCamera = data.data;
        if(mainCamera != null)
        {
            foreach(var pair in headTextDic)
            {
                var obj = pair.Value;
                var comp = obj.GetComponent<HeadText>();
                if(comp != null) comp.mainCamera = mainCamera;
            }
        }
    }

    void RoleInfoUpdate(PlayerPublicInfo role)
    {
        RoleInfoUpdate(role.RoleID);
    }
    /// <summary>
    /// Only roles that already have a label are redrawn; the key built here is used for the cache
    /// lookup.
    /// </summary>
    void RoleInfoUpdate(long roleId)
    {
        RoleKey key = new RoleKey();
        key.roleId = roleId;
        GameObject go = GetHeadText(roleId);

        if (go != null)
        {
            PlayerPublicInfo role = SingletonMonoBehaviour<RoleManager>.instance.GetRoleInfoInCache(key);
            SetHeatTextData(go, role);
        }
    }
    void RolePersonUpdate(PlayerPublicInfo role)
    {
        RoleInfoUpdate(role.RoleID);
    }
    /// <summary>
    /// A player whose GameObject is on the layer named "Hide" has its label hidden, and any other
    /// layer shows it; an unknown player or a missing label does nothing.
    /// </summary>
    void PlayerLayerChangedHandler(RoleKey key)
    {
        Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(key);
        if (player != null)
        {
            GameObject obj = GetHeadText(key);
            if (obj == null)
                return;
            if (player.gameObject.layer == LayerMask.NameToLayer("Hide"))
                Utility.Hide(obj);
            else
                Utility.Show(obj,true);
        }
    }
    /// <summary>
    /// Redraws each label from the PlayerPublicInfo that SetHeatTextData stored on it; a label
    /// whose async fetch hasn't finished has no stored role and is skipped.
    /// </summary>
    protected virtual void RefurshAll()
    {
        foreach (var pair in headTextDic)
        {
            GameObject go = pair.Value;
            PlayerPublicInfo role = UserData.Get(go).obj as PlayerPublicInfo;
            if (role == null)
                continue;
            SetHeatTextData(go, role);
        }
    }

    protected GameObject GetHeadText(long roleId)
    {
        RoleKey key = new RoleKey();
        key.roleId = roleId;
        return GetHeadText(key);
    }
    /// <summary>
    /// Returns null when the key has no label.
    /// </summary>
    protected GameObject GetHeadText(RoleKey key)
    {
        GameObject go;
        if (headTextDic.TryGetValue(key, out go))
        {
            return go;
        }
        return null;
    }

    /// <summary>
    /// An unknown key is ignored.
    /// </summary>
    protected virtual void RemoveHeadTextHandler(RoleKey key)
    {
        GameObject go;
        if (headTextDic.TryGetValue(key, out go))
        {
            Destroy(go);
            headTextDic.Remove(key);
        }
    }
    /// <summary>
    /// The label is shown and registered even when the player or its "headText" child isn't found;
    /// it just gets no target transform.
    /// </summary>
    protected virtual void CreateHeatText(RoleKey key)
    {
        GameObject go = NGUITools.AddChild(this.gameObject, HeadTextTemp);
        if (go == null)
            return;

        Player player = SingletonMonoBehaviour<StageManager>.instance.GetPlayer(key);
        if (player)
        {
            Transform trans = AvatarTool.FindChildByName(player.transform, "headText");
            if (trans == null)
            {
                alvatro.DebugerLog.LogError("CreateHeatText: HeadBone can't be found!");
            }
            else
            {
                HeadText ht = go.GetComponent<HeadText>();

                // Lets the label lay itself out again when it comes back on screen.
                ht.OutOfScreenAction = HeadTextOutOfScreen;

                if (ht != null)
                {
                    ht.targetTransform = trans;
                    if(mainCamera != null)
                    {
                        ht.mainCamera = mainCamera;
                    }
                }
            }
        }
        
        Utility.Show(go);
        Util.TryAddValue(headTextDic, key, go);
        // Role data is filled in asynchronously, so the label starts with the template's text.
        StartCoroutine(SetRoleInfo(key, go));
    }

    /// <summary>
    /// Only a return to the screen (outof false) triggers a relayout; leaving the screen does
    /// nothing.
    /// </summary>
    void HeadTextOutOfScreen(GameObject go, bool outof)
    {
        if (!outof)
        {
            RepositionTable(go);
        }
    }

    public IEnumerator SetRoleInfo(RoleKey key, GameObject go)
    {
        RefData<PlayerPublicInfo> getRole = new RefData<PlayerPublicInfo>();
        yield return StartCoroutine(SingletonMonoBehaviour<RoleManager>.instance.GetRolePublicInfo(key, getRole));
        // Unity's overloaded == treats a destroyed object as null, so a label removed while
        // waiting is skipped.
        if (go == null)
            yield break;

        if (getRole.data == null)
            yield break;

        SetHeatTextData(go, getRole.data);
    }
    protected void CreateHeatText(Player player)
    {
        RoleKey key = SingletonMonoBehaviour<StageManager>.instance.GetRoleKeyByPlayer(player);
        CreateHeatText(key);
    }

    /// <summary>
    /// Shows or hides the parts of the label and then re-lays out its NameTable, so hidden parts
    /// leave no gaps.
    /// </summary>
    protected virtual void SetHeatTextData(GameObject go, PlayerPublicInfo role)
    {
        UserData.Get(go).obj = role;
        //Name
        UILabel label = GameUtils.GetComponentInChildrenByName<UILabel>(go, "PlayNameLabel");
        label.text = role.Nick;
        //VIP
        UISprite sp = GameUtils.GetComponentInChildrenByName<UISprite>(go, "VipLabel");
        // VipLevel 0 hides the badge; any other level shows the VIPString sprite.
        if(role.VipLevel == 0)
        {
            Utility.Hide(sp.gameObject);
        }
        else
        {
            Utility.Show(sp.gameObject);
            sp.spriteName = role.VIPString;
        }
        //等级
        UILabel levelBg = GameUtils.GetComponentInChildrenByName<UILabel>(go, "LevelLabel");
        levelBg.text = role.LevelString;
        if (levelBg.text == string.Empty)
        {
            Utility.Hide(levelBg.gameObject);
        }
        else
        {
            Utility.Show(levelBg.gameObject);
        }

        UILabel guild = GameUtils.GetComponentInChildrenByName<UILabel>(go, "GridLabel");
        // The guild label is optional on the prefab and is shown only for the local player when
        // GuildProxy has guild info; the name comes from GuildProxy, not from the role.
        if (guild != null)
        {
            if (role.RoleID == SingletonMonoBehaviour<RoleManager>.instance.RoleId && Singleton<GuildProxy>.instance.myGuildInfo != null)
            {
                Utility.Show(guild.gameObject);
                guild.text = Singleton<GuildProxy>.instance.myGuildInfo.guildName;
            }
            else
            {
                Utility.Hide(guild.gameObject);
            }
        }

        RepositionTable(go);
    }

    /// <summary>
    /// Does nothing when the label has no NameTable child.
    /// </summary>
    protected void RepositionTable(GameObject go)
    {
        GameObject nameTable = GameUtils.FindGameObjectInChildrenByName(go, "NameTable");
        if (nameTable != null)
        {
            NGUIUtil.RepositionTable(nameTable.gameObject);
        }
    }
}

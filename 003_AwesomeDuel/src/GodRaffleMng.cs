/*
 * Shows a prize panel with a 3D model of the local player, four prize icons, and buttons that
 * dress the model in the contents of one prize. Awake sets the button art, wires the four item
 * buttons to setAvatar and builds the model from the player's gender. SetRaffInfo stores the prize
 * data and fills the icons, and Start dresses the model in the first prize. setAvatar expands a
 * prize item into the item ids in its paramss and keeps only those whose gender mask overlaps the
 * player's.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GodRaffleMng : BaseDialogPanel
{
    public UITexture btn_one;
    public UITexture btn_ten;
    public UITexture btn_item1;
    public UITexture btn_item2;
    public UITexture btn_item3;
    public UITexture btn_item4;
    public UITexture logo;
    public UITexture item1;
    public UITexture item2;
    public UITexture item3;
    public UITexture item4;
    public UILabel desc;
    public UILabel price_one;
    public UILabel price_ten;
    private Player p;
    protected override void Awake()
    {
        base.Awake();
        UISetUITexturePath.Get(btn_one.gameObject).SetPath("Icon/activity/Godbtn",true);
        UISetUITexturePath.Get(btn_ten.gameObject).SetPath("Icon/activity/Godbtn", true);
        UISetUITexturePath.Get(btn_item1.gameObject).SetPath("Icon/activity/Goditem1", true);
        UISetUITexturePath.Get(btn_item2.gameObject).SetPath("Icon/activity/Goditem2", true);
        UISetUITexturePath.Get(btn_item3.gameObject).SetPath("Icon/activity/Goditem2", true);
        UISetUITexturePath.Get(btn_item4.gameObject).SetPath("Icon/activity/Goditem2", true);
        UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/Goddi");
        UIEventListener.Get(btn_one.gameObject).onClick = (GameObject go) =>
        {
            return;
        };
        UIEventListener.Get(btn_ten.gameObject).onClick = (GameObject go) =>
        {
            return;
        };
        UIEventListener.Get(btn_item1.gameObject).onClick = (GameObject go) =>
        {
            setAvatar(m_GodInfoVo.item1);
        };
        UIEventListener.Get(btn_item2.gameObject).onClick = (GameObject go) =>
        {
            setAvatar(m_GodInfoVo.item2);
        };
        UIEventListener.Get(btn_item3.gameObject).onClick = (GameObject go) =>
        {
            setAvatar(m_GodInfoVo.item3);
        };
        UIEventListener.Get(btn_item4.gameObject).onClick = (GameObject go) =>
        {
            setAvatar(m_GodInfoVo.item4);
        };
        PlayerData pd = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        uint code = pd.publicInfo.Gender;
        // The model is built for the local player's gender on show3d's layer and target; setAvatar
        // needs it, and Unity runs Awake before Start, so it exists by the first dressing.
        p = SingletonBehaviour<EntityManager>.instance.CreatePlayer(code, show3d.layer, show3d.target);
        show3d.DelayShow(0.3f);
    }
    public UIShow3D show3d;
    void Start()
    {
        // Uses whatever GodInfo is held when Start runs: the one from SetRaffInfo if that already
        // ran, otherwise the default-constructed one.
        setAvatar(m_GodInfoVo.item1);
    }
    class BoxItemXX
    {
        public uint itemId;
        public int quantity;
    }
    private GodInfo m_GodInfoVo = new GodInfo();
    public void SetRaffInfo(GodInfo vo)
    {
        m_GodInfoVo = vo;

         // Icons are filled in order; the first id ItemReader cannot resolve ends the method,
         // leaving that icon and all later ones unchanged, although m_GodInfoVo has already been
         // replaced.
         ItemData item = Singleton<ItemReader>.instance.GetItem(vo.item1);

        if (item == null)
            return;
        string icon_path = StoreProxy.GetItemIconPath(item);
        NGUIUtil.SetUITexturePath(item1, icon_path);
        item = Singleton<ItemReader>.instance.GetItem(vo.item2);

        if (item == null)
            return;
        icon_path = StoreProxy.GetItemIconPath(item);
        NGUIUtil.SetUITexturePath(item2, icon_path);
        item = Singleton<ItemReader>.instance.GetItem(vo.item3);

        if (item == null)
            return;
        icon_path = StoreProxy.GetItemIconPath(item);
        NGUIUtil.SetUITexturePath(item3, icon_path);
        item = Singleton<ItemReader>.instance.GetItem(vo.item4);

        if (item == null)
            return;
        icon_path = StoreProxy.GetItemIconPath(item);
        NGUIUtil.SetUITexturePath(item4, icon_path);
    }

 
    void setAvatar(System.UInt32 itemid)
    {
        List<uint> items = new List<uint>();
		ItemData itemdata = Singleton<ItemReader>.instance.GetItem(itemid);
		
		if (itemdata == null)
			return;
		
		// Only the keys of paramss are used, as item ids; their int values are ignored.
		foreach (KeyValuePair<UInt32, Int32> pair in itemdata.paramss)
        {
            ItemData item = Singleton<ItemReader>.instance.GetItem(pair.Key);
            if (item == null)
                continue;
            uint requireGender = item.Gender;
            uint myGender = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Gender;

            // Gender is compared as a bit mask: a requirement of 3 with player gender 1 gives 1,
            // so the item is kept; a requirement of 2 with gender 1 gives 0, so it is skipped.
            if ((requireGender & myGender) != 0)
            {
                items.Add(pair.Key);
            }
        }        
        // If nothing matched, the model keeps what it was already wearing.
        if (items.Count!=0)
            p.Wear(items,true);
    }
}

/*
 * Shows a share reward popup. SetActInfo fills the title, text, reward quantity and icon, and
 * stores the id and share text. The share button raises Action_Share with those stored values and
 * then closes the panel.
 */
using UnityEngine;
using System;

public class SharePanel : BaseDialogPanel
{
    public UILabel m_num;
    public UILabel m_ttl;
    public UILabel m_desc;
    public UITexture icon;
    public UITexture btn;
    public UITexture bg;
    public UITexture close;

    private int ID = 0;
    private string sharedesc=string.Empty;

    public static event Action<int,string> Action_Share = null;

    protected override void Awake()
    {
        base.Awake();

        UISetUITexturePath.Get(btn.gameObject).SetPath("Icon/activity/sharebtn", true);
        UISetUITexturePath.Get(bg.gameObject).SetPath("Icon/activity/sharedi", true);
        UISetUITexturePath.Get(close.gameObject).SetPath("Icon/activity/shareclose", true);

        // The close and share buttons both call Close and then HintProxy.ShowNext(true).
        UIEventListener.Get(close.gameObject).onClick =
            delegate(GameObject go) {
                Close();
                Singleton<HintProxy>.instance.ShowNext(true);
            };
        UIEventListener.Get(btn.gameObject).onClick =
            delegate(GameObject go) {
                //分享操作
                Action_Share(ID, sharedesc);
                Close();
                Singleton<HintProxy>.instance.ShowNext(true);
            };
    }

    /// <summary>
    /// sharecount is stored as the text sent with Action_Share; if the item ID has no item data,
    /// the icon keeps its previous texture.
    /// </summary>
    public void SetActInfo(string sharecount,int id, string ttl, string concent,RALSAVO.ItemBase item)
    {
        ID = id;
        sharedesc = sharecount;
        m_ttl.text = ttl;
        m_desc.text = concent;
        m_num.text = item.nQuantity.ToString();
        ItemData itemdata = Singleton<ItemReader>.instance.GetItem((uint)item.nItemID);
        if (itemdata == null)
        {
            return;
        }
        string icon = StoreProxy.GetItemIconPath(itemdata);
        NGUIUtil.SetUITexturePath(this.icon, icon);
        
    }

    private void BtnClick(GameObject go)
    {
    }

}

/*
 * Holds three pieces of item UI: a dialog that shows an item's name and labels above a pooled drop
 * list, a plain data object describing one inventory entry, and a row component that writes that
 * data into its widgets. ItemItem.SetItem reads every display field from an ItemItemVO and then
 * calls Select, which depends on the label texts just written. Entry identity is stored in
 * UserData on several child objects, so click handlers elsewhere can find the instance ID and
 * index.
 */
using System;
using alvatro;
using RALSAVO;
using UnityEngine;

/// <summary>
/// Of the static delegates declared here, only Action_Exit is raised, from Close.
/// </summary>
public class ItemDropPanel : BaseDialogPanel
{
    #region 事件  
    public static Action Action_Lottery;
    public static Action Action_Exit;
    public static Action<int, uint, int> Action_QuantityChange;
    public static Action<int> Action_Buy;
    public static Action<int, Vector3> Action_BegingInput;
    #endregion
    public GameObject m_Exit;
    public UILabel m_NameX;
    public SmallItem m_Item;
    public UILabel m_Count;
    public UILabel m_Desc;
    public UILabel m_Gain;
    public int m_DropPoolsCount;
    public GameObject m_DropPrefab;
    public UIWrapContentEx m_DropList;

    public WrapContentImpl<DropItem> m_Drops = new WrapContentImpl<DropItem>();

    /// <summary>
    /// The m_Inited guard means the drop pool is built only once, even if outside code calls this
    /// before Start does.
    /// </summary>
    public void InitWidgets()
    {
        if (m_Inited)
            return;       
        m_Drops.Init(m_DropPoolsCount, m_DropPrefab, m_DropList,null, true);       
        UIEventListener.Get(m_Exit).onClick = delegate(GameObject go) { Close(); };
        m_Inited = true;
    }
    public void SetName(string namex)
    {
        m_NameX.text = namex;
    }
    public void SetLabels(string gain, string desc, string count)
    {
        m_Gain.text = gain;
        m_Desc.text = desc;
        m_Count.text = count;
    }
    /// <summary>
    /// Runs the base close first, then notifies Action_Exit listeners.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (Action_Exit != null)
            Action_Exit();
    }
    void Start()
    {
        InitWidgets();
    }

}


/// <summary>
/// The constructor fills most strings with empty and rarity with the sprite name "rarity0";
/// opValue2, the tag and label sprite names, and state stay null until set.
/// </summary>
public class ItemItemVO
{
    public int index = 0;
    public ulong insId = 0;
    public string lv;
    public string name;
    public string infoValue;
    public string opValue1;
    public string opValue2;
    public string icon;
    public bool selected;
    public bool bOn;
    public string rarity;
    public string btnSprite;
    public bool bCanDelete;
    public bool bChip; //是否碎片
    public string tagSprite;
    public string label1Sprite;
    public string label2Sprite;
    public bool bCloth;
    public bool bAddSlot;
    public bool downLoadable;
    public string state;
    public string stateValue;

    
    public ItemItemVO()
    {
        insId = 0;
        name = string.Empty;
        lv = string.Empty;
        icon = string.Empty;
        infoValue = string.Empty;
        selected = false;
        bOn = false;
        rarity = "rarity0";
        btnSprite = string.Empty;
        opValue1 = string.Empty;     
        bCanDelete = false;
        bAddSlot = false;
    }
}

public class ItemItem : MonoBehaviour
{
    public GameObject go;
    public GameObject root;
    public UITexture icon;
    public UISprite emptyIcon;
    public UISprite lightx;
    public UISprite rarity;
    public UISprite onxx;
    public UISprite deletex;

    public UILabel namex;
    public UILabel lv;
    public GameObject infoRoot;
    public UILabel infoValue;
    public UISprite blackBk;
    public UITable opTable;
    public GameObject op1;
    public UILabel opValue1;
    public GameObject op2;
    public UILabel opValue2;

    public UISprite chip;
    public UISprite tagx;
    public UISprite label1;
    public UISprite label2;
    public UITable labelTable;
    public GameObject downLoadIcon;

    public Animator deleteAnim;
    public UISprite state;
    public UILabel stateValue;
    
    public int index = 0;

    /// <summary>
    /// Renames the row to its index and writes every widget from vo. A row reused for another entry
    /// must get a full SetItem call, because nothing here keeps earlier values.
    /// </summary>
    public void SetItem(ItemItemVO vo)
    {
        go.name = vo.index.ToString();
        index = vo.index;
        namex.text = vo.name;
        lv.text = vo.lv;
        chip.gameObject.SetActive(vo.bChip);

        deletex.gameObject.SetActive(vo.bCanDelete);
        UserData.Get(deletex.gameObject).obj = vo.insId;
        
        // Outside delete mode the Animator is off, and root is reset to the identity transform so
        // no pose left over from delete mode remains.
        if (!vo.bCanDelete)
        {
            deleteAnim.enabled = false;
            onxx.gameObject.SetActive(vo.bOn);
            root.transform.localPosition = Vector3.zero;
            root.transform.localRotation = Quaternion.identity;
            root.transform.localScale = Vector3.one;
        }
        else
        {
            onxx.gameObject.SetActive(false);
            // Deactivating and reactivating the object around enabling the Animator makes it start
            // from its initial state.
            gameObject.SetActive(false);
            deleteAnim.enabled =true;
           gameObject.SetActive(true);
        }
        if(vo.bAddSlot)
        {
            emptyIcon.spriteName = "+_2";
            emptyIcon.MakePixelPerfect();
            
        }
        else if(vo.icon==string.Empty)
        {
            emptyIcon.spriteName = "empty";
            emptyIcon.MakePixelPerfect();
        }

        // The placeholder shows when there is no icon or when the entry is an add-slot; for an
        // add-slot with an icon, both the placeholder and the icon are visible.
        emptyIcon.gameObject.SetActive(vo.icon == string.Empty||vo.bAddSlot);
        lightx.gameObject.SetActive(vo.icon != string.Empty);
        icon.gameObject.SetActive(vo.icon != string.Empty);
        if (vo.icon != string.Empty)
        {
            NGUIUtil.SetUITexturePath(icon,vo.icon);
        }
        
        state.spriteName = vo.state;
        stateValue.text = vo.stateValue;
        
        rarity.spriteName = vo.rarity;
        infoValue.text = vo.infoValue;
        opValue1.text = vo.opValue1;
        op2.SetActive(!string.IsNullOrEmpty(vo.opValue2));
        opValue2.text = vo.opValue2;
        if(vo.bCloth)
        {
            // Cloth entries use a light text color with a dark outline; all other entries use dark
            // text with a light outline.
            infoValue.color = new Color(255/255f,242/255f,94/255f,1);
            infoValue.effectColor = new Color(171/255f,62/255f,65/255f,1);
        }
        else
        {
            infoValue.color = new Color(32/255f,32/255f,31/255f,1);
            infoValue.effectColor = new Color(1,1,248/255f,1);
        }
        // Must come after the texts above, because Select decides what is visible from
        // opValue2.text and infoValue.text.
        Select(vo.selected);
        tagx.spriteName = vo.tagSprite;
        label1.gameObject.SetActive(vo.label1Sprite != null && vo.label1Sprite != string.Empty);
        label1.spriteName = vo.label1Sprite;
        label1.MakePixelPerfect();
        label2.gameObject.SetActive(vo.label2Sprite != null && vo.label2Sprite != string.Empty);
        label2.spriteName = vo.label2Sprite;
        label2.MakePixelPerfect();
        labelTable.Reposition();

        // Uses GetComponent rather than UserData.Get, so the root must already have a UserData
        // component.
        UserData ud = root.GetComponent<UserData>();
        ud.datas["index"] = vo.index;
        ud.datas["insId"] = vo.insId;
        ud.obj = vo.insId;
        UserData.Get(op1.gameObject).obj = vo.insId; 
        UserData.Get(op2.gameObject).obj = vo.insId;
        
        downLoadIcon.SetActive(vo.downLoadable);
        if (vo.downLoadable)
        {
           UserData horseData = UserData.Get(downLoadIcon);
            horseData.datas["index"] = vo.index;
            horseData.datas["insId"] = vo.insId;
        }
    }
    /// <summary>
    /// A selected row shows the operation buttons (op2 only when it has text) and hides the info
    /// block. An unselected row shows the info block only when its text is not empty.
    /// </summary>
    public void Select(bool select)
    {
        op1.SetActive(select);
        op2.SetActive(select&&opValue2.text!=string.Empty);
        opTable.Reposition();
        infoRoot.SetActive(!select&&infoValue.text!=string.Empty);
    }
    #region 试穿
    /// <summary>
    /// Only toggles the on marker; the entry data is left unchanged.
    /// </summary>
    public void TryOn(bool select)
    {
        onxx.gameObject.SetActive(select);    
    }
    #endregion
}

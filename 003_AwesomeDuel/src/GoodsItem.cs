/*
 * Displays one shop entry in a wrapped list: GoodsItemVO carries preformatted text, sprite names,
 * colours and flags, and SetItem copies them onto a GoodsItem's widgets. Widgets depend on each
 * other: download and lock states hide the name and prices, selection shows the operation and
 * price backgrounds, and tables are repositioned after their children change. SetItem tags several
 * objects with the entry's index and item id through UserData. It creates a light effect under the
 * icon the first time an entry asks for one.
 */
using UnityEngine;
public class GoodsItemVO : WrapVo
{
    public uint iItemId;

    public string lv;
    public string name;

    public string moneyType1;
    public string value1;
    public string moneyType2;
    public string value2;

    public bool selected;

    public bool bTryOn;

    public string icon;
    public string state;
    public string stateValue;
    public string rarity;
    public string count;
    public string tagSprite;
    public string label1Sprite;
    public string label2Sprite;
    public Color nameColor;
    public Color nameEffectColor;
    public bool bChip;
    public string lockDesc1;
    public string lockDesc2;
    /// <summary>
    /// When true, the entry shows its download icon and hides its name, price values and lock
    /// texts.
    /// </summary>
    public bool downLoadable;
    public bool addAble;
    public bool markLight;
    public string buyTitle;
}

public class GoodsItem : WrapItem
{
    public UILabel namex;
    public UISprite addCart;
    public UISprite buy;
    public UISprite onxx;
    public UITexture icon;
    public UISprite state;
    public UILabel stateValue;
    public UILabel lv;
    public UILabel count;
    public UISprite chip;
    public UISprite tagx;

    public GameObject priceRoot;
    public UISprite priceBk;
    public UITable priceTable;

    public UITable opTable;
    public GameObject opRoot;
    public UISprite moneyType1;
    public UILabel moneyValue1;
    public UISprite moneyType2;
    public UILabel moneyValue2;
    public UITable valueTable;
    public GameObject lockx;
    public UILabel lockDesc1;
    public UILabel lockDesc2;
    public GameObject downLoadIcon;

    public UITable labelTable;
    public UISprite label1;
    public UISprite label2;

    public UILabel buyTitle;    

    public GameObject lightEffectPrefab;
    public GameObject lightEffect;
    public GameObject lightEffectRange_LeftTop;
    public GameObject lightEffectRange_RightBottom;

    public override void SetItem(WrapVo vo_)
    {
        // vo_ must be a GoodsItemVO; any other type leaves vo null, and the next line throws.
        GoodsItemVO vo = vo_ as GoodsItemVO;
        root.name = vo.index.ToString();
        // Widgets checked for null are optional; the labels, money widgets, tables, buy, addCart,
        // opRoot and priceBk are used without checks and must be assigned.
        if (onxx != null)
        {
            onxx.gameObject.SetActive(vo.bTryOn);
        }
        if (lv != null)
        {
            lv.text = vo.lv;
        }
        if (count != null)
        {
            count.text = vo.count;
        }

        if (chip != null)
        {
            chip.gameObject.SetActive(vo.bChip);
        }

        if (tagx != null)
        {
            tagx.spriteName = vo.tagSprite;
        }
        label1.gameObject.SetActive(!string.IsNullOrEmpty(vo.label1Sprite));
        label1.spriteName = vo.label1Sprite;
        label1.MakePixelPerfect();
        label2.gameObject.SetActive(!string.IsNullOrEmpty(vo.label2Sprite));
        label2.spriteName = vo.label2Sprite;
        label2.MakePixelPerfect();
        if (labelTable != null)
        {
            labelTable.Reposition();
        }
          
        // The name shows only when the entry is neither downloadable nor locked: downLoadable
        // false with an empty lockDesc1 shows it, while a non-empty lockDesc1 alone hides it.
        bool bname = !(vo.downLoadable || !string.IsNullOrEmpty(vo.lockDesc1));
        namex.gameObject.SetActive(bname);
        if (bname)
        {
            namex.text = vo.name;
            namex.enabled = false;
            namex.enabled = true;
            namex.color = vo.nameColor;
            namex.effectColor = vo.nameEffectColor;
        }

        addCart.gameObject.SetActive(vo.addAble);
        buyTitle.text = vo.buyTitle;
        // Select acts only when the requested state differs from opRoot's current active state, so
        // a recycled item that is already selected is left as it is there.
        Select(vo.selected, vo.addAble);

        if (icon != null)
        {
            NGUIUtil.SetUITexturePath(icon, vo.icon);
        }
        if (state != null)
        {
            state.spriteName = vo.state;
        }

        if (stateValue != null)
        {
            stateValue.text = vo.stateValue;
        }

        moneyValue1.text = vo.value1;
        // Each currency icon shows only when its value text is non-empty, while the value labels
        // are hidden only for downloadable entries.
        moneyType1.gameObject.gameObject.SetActive(!string.IsNullOrEmpty(vo.value1));
        moneyType1.spriteName = vo.moneyType1;

        moneyValue2.text = vo.value2;
        moneyType2.gameObject.gameObject.SetActive(!string.IsNullOrEmpty(vo.value2));
        moneyType2.spriteName = vo.moneyType2;

        moneyValue1.gameObject.SetActive(!vo.downLoadable);
        moneyValue2.gameObject.SetActive(!vo.downLoadable);

        valueTable.Reposition();

        if (lockx != null)
        {
            // The lock overlay needs a lock text and a non-downloadable entry; the lock texts are
            // written even while hidden.
            lockx.SetActive(!string.IsNullOrEmpty(vo.lockDesc1) && !vo.downLoadable);
            lockDesc1.text = vo.lockDesc1;
            lockDesc2.text = vo.lockDesc2;

            lockDesc1.gameObject.SetActive(!vo.downLoadable);
            lockDesc2.gameObject.SetActive(!vo.downLoadable);
        }

        // The effect is created once per item, the first time markLight is true, and is only shown
        // or hidden afterwards, so a recycled item keeps it under its icon; the range limiter is
        // added only when both corner objects are assigned.
        if (vo.markLight && lightEffect == null)
        {
            lightEffect = NGUITools.AddChild(icon.gameObject, lightEffectPrefab);
            lightEffect.transform.localScale = new Vector3(1, 1, 1);
            if (lightEffectRange_LeftTop != null && lightEffectRange_RightBottom != null)
            {
                LimitParticleRange range = lightEffect.AddComponent<LimitParticleRange>();
                range.m_LeftTop = lightEffectRange_LeftTop;
                range.m_RightBottom = lightEffectRange_RightBottom;
            }
        }
        if (lightEffect != null)
        {
            lightEffect.SetActive(vo.markLight);
        }

        if (downLoadIcon != null)
        {
            downLoadIcon.SetActive(vo.downLoadable);
            if (vo.downLoadable)
            {
                UserData data = UserData.Get(downLoadIcon);
                data.datas["index"] = vo.index;
                data.datas["id"] = vo.iItemId;
            }
        }
   
        // Root, buy and addCart carry the same index and id keys, and root also keeps the id in
        // obj, so each object identifies the entry it currently shows.
        UserData userData = UserData.Get(root);
        userData.datas["index"] = vo.index;
        userData.datas["id"] = vo.iItemId;
        userData.obj = vo.iItemId;

        userData = UserData.Get(buy.gameObject);
        userData.datas["index"] = vo.index;
        userData.datas["id"] = vo.iItemId;
        if (addCart != null)
        {
            userData = UserData.Get(addCart.gameObject);
            userData.datas["index"] = vo.index;
            userData.datas["id"] = vo.iItemId;
        }
        
        opTable.Reposition();
        priceTable.Reposition();
    }

    public void Select(bool select, bool addAble)
    {
        bool selected = opRoot.gameObject.activeSelf;
        if (selected != select)
        {
            // addCart visibility is refreshed here only on a state change; SetItem has already set
            // it before calling Select.
            opRoot.gameObject.SetActive(select);
            priceBk.gameObject.SetActive(select);
            addCart.gameObject.SetActive(addAble);
            opTable.Reposition();
            priceTable.Reposition();
        }

    }

    public void TryOn(bool select)
    {
        onxx.gameObject.SetActive(select);
    }

    void OnEnable()
    {
        priceTable.Reposition();
    }
}

/*
 * Shows a player's worn avatar items as icons: five fixed slots (hair, jacket, pants, shoes, wing)
 * and a list for all other items. SetRole looks up each avatar id in ItemReader and sends it to a
 * slot or the list, then blanks any slot left unfilled. SetItemIcon draws one icon; Awake also
 * registers it, through AvatarIconRenderHandler, as the list's row renderer.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleAvatarPanel : MonoBehaviour
{
    public UITexture  HairIcon;
    public UITexture  JacketIcon;
    public UITexture  PantIcon;
    public UITexture  ShoesIcon;
    public UITexture  WingIcon;
    public SelectList otherList;

    /// <summary>
    /// Set at the start of SetRole and read by SetItemIcon for instance ids and enable state, so
    /// icons must not be set before it.
    /// </summary>
    private PlayerPublicInfo       mPublicInfo;
    /// <summary>
    /// Items with no fixed slot; rebuilt on each SetRole call.
    /// </summary>
    private List<ItemData>         otherAvatars = new List<ItemData>();

    void Awake()
    {
        otherList.OnItemRender += AvatarIconRenderHandler;
    }

    private void AvatarIconRenderHandler(GameObject item, object data)
    {
        // Row data is cast to ItemData, and the row must have a child named "Icon".
        ItemData item_data = (ItemData)data;
        UITexture icon = GameUtils.GetComponentInChildrenByName<UITexture>(item, "Icon");
        SetItemIcon(icon, item_data);
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void SetRole(PlayerPublicInfo publicInfo)
    {
        mPublicInfo = publicInfo;

        List<uint> avatars = publicInfo.avatarList;
        otherAvatars.Clear();

        bool hasHair = false;
        bool hasJacket = false;
        bool hasPant = false;
        bool hasShoes = false;
        bool hasWing = false;

        // Ids unknown to ItemReader are skipped. A later item for the same slot overwrites the
        // earlier icon, because the flags record only that a slot was filled.
        foreach(uint id in avatars)
        {
            ItemData itemData = Singleton<ItemReader>.instance.GetItem(id);
            if(itemData == null) continue;

            if(itemData.isHair)
            {
                hasHair = true;
                SetItemIcon(HairIcon, itemData);
            }
            else if(itemData.isJacket)
            {
                hasJacket = true;
                SetItemIcon(JacketIcon, itemData);
            }
            else if(itemData.isPant)
            {
                hasPant = true;
                SetItemIcon(PantIcon, itemData);
            }
            else if(itemData.isShoes)
            {
                hasShoes = true;
                SetItemIcon(ShoesIcon, itemData);
            }
            else if(itemData.isWing)
            {
                hasWing = true;
                SetItemIcon(WingIcon, itemData);
            }
            else if(itemData.isSuit)
            {
                // A suit is placed by the first entry of SuitList. Any place other than hair,
                // jacket, pants or shoes (wing included) goes to the hair slot. A suit with an
                // empty SuitList is shown nowhere.
                if(itemData.SuitList.Count > 0)
                {
                    uint place = itemData.SuitList[0];
                    if(place == ClothPartPolicy.HAIR)
                    {
                        hasHair = true;
                        SetItemIcon(HairIcon, itemData);
                    }
                    else if(place == ClothPartPolicy.JACKET)
                    {
                        hasJacket = true;
                        SetItemIcon(JacketIcon, itemData);
                    }
                    else if(place == ClothPartPolicy.PANT)
                    {
                        hasPant = true;
                        SetItemIcon(PantIcon, itemData);
                    }
                    else if(place == ClothPartPolicy.SHOES)
                    {
                        hasShoes = true;
                        SetItemIcon(ShoesIcon, itemData);
                    }
                    else
                    {
                        hasHair = true;
                        SetItemIcon(HairIcon, itemData);
                    }
                }
            }
            else
            {
                otherAvatars.Add(itemData);
            }
        }

        if(hasHair == false)
        {
            SetItemIcon(HairIcon, null);
        }

        if(hasJacket == false)
        {
            SetItemIcon(JacketIcon, null);
        }

        if(hasPant == false)
        {
            SetItemIcon(PantIcon, null);
        }

        if(hasShoes == false)
        {
            SetItemIcon(ShoesIcon, null);
        }

        if(hasWing == false)
        {
            SetItemIcon(WingIcon, null);
        }

        otherList.Clear();
        foreach(ItemData item in otherAvatars)
        {
            otherList.AddItem(item);
        }
        
        GameObject downArrow = GameUtils.FindGameObjectInChildrenByName(gameObject, "downArrow");
        if(downArrow != null)
        {
            // The arrow appears only for more than five other items: six shows it, five hides it.
            if(otherAvatars.Count > 5)
            {
                Utility.Show(downArrow);
            }
            else
            {
                Utility.Hide(downArrow);
            }
        }
    }

    /// <summary>
    /// A null item clears the texture, shows the "blank" child and clears the parent's UserData.
    /// Any other item hides "blank", loads its icon, stores its instance id in the parent's
    /// UserData and grays the icon when AvatarEnable is false.
    /// </summary>
    private void SetItemIcon(UITexture icon, ItemData itemData)
    {
        if(itemData == null)
        {
            icon.mainTexture = null;
            Utility.Show(GameUtils.FindGameObjectInChildrenByName(icon.gameObject, "blank"));
            GameObject item = icon.transform.parent.gameObject;
            UserData.Get(item).obj = null;
        }
        else
        {
            Utility.Hide(GameUtils.FindGameObjectInChildrenByName(icon.gameObject, "blank"));
            NGUIUtil.SetUITexturePath(icon, StoreProxy.GetItemIconPath(itemData));
            GameObject item    = icon.transform.parent.gameObject;
            UserData.Get(item).obj = mPublicInfo.GetAvatarInstanveId(itemData.Id);
            if(mPublicInfo.AvatarEnable(itemData.Id))
            {
                UIGrayWidget.Get(icon.gameObject).Gray = false;
            }
            else
            {
                UIGrayWidget.Get(icon.gameObject).Gray = true;
            }
        }
    }
}

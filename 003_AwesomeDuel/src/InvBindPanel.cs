/*
 * Lists players' public info in a recycled wrap list built from the first 8 children of
 * m_activesList, showing each player's name and photo plus a button that opens their simple info.
 * SetPlayerInfo stores the list and resets the wrap to its count. The wrap then calls OnGoodsItem
 * for each row, which renames the row to its data index and fills it through SetItem. Closing
 * raises Action_Exit before the base close.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALSAVO;

public class InvBindPanel : BaseDialogPanel 
{
    List<FriednItem> m_Items = new List<FriednItem>();
   
    public static event Action Action_Exit;
    public static event Action<long> Action_Show;

    public UIWrapContentEx m_activesList;

	List<RolePublicInfo> PlatyerList;
	public void SetPlayerInfo(List<RolePublicInfo> platyerList)
	{
        PlatyerList = platyerList;
        if (PlatyerList != null)
        {
            
            m_activesList.ResetContent(PlatyerList.Count,true);
        }
	}

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        InitPayItems();

        m_activesList.SortBasedOnScrollMovement();
        m_activesList.onInitializeItem = OnGoodsItem;
    }

    public override void Close()
    {
        if (Action_Exit != null)
        {
            Action_Exit();
        }
        base.Close();
    }

    /// <summary>
    /// Needs at least 8 children under the list; each child is wrapped as a FriednItem and named by
    /// its pool position, 0 to 7.
    /// </summary>
    void InitPayItems()
    {
        for (int i = 0; i < 8; ++i)
        {
            GameObject root = m_activesList.transform.GetChild(i).gameObject;

            FriednItem item = CreateFirstItem(root);
            m_Items.Add(item);
        }
    }
    
    void OnGoodsItem(GameObject go, int realIndex, int rowIndex)
    { 
        if (PlatyerList == null)
        {
            return;
        }

        if (realIndex < 0 || realIndex >= PlatyerList.Count)
        {
            return;
        }

        // SetItem finds its row by parsing root names, so the row has to be renamed to realIndex
        // before the call for the lookup to find it.
        go.name = realIndex.ToString();
        SetItem(realIndex, PlatyerList[realIndex].szRoleName, PlatyerList[realIndex].nRoleID, string.Empty);
    }

    FriednItem CreateFirstItem(GameObject root)
    {
        FriednItem item = new FriednItem();

        root.name = m_Items.Count.ToString();
        item.root = root;
        item.name = root.transform.FindChild("name").gameObject.GetComponent<UILabel>();
        item.ttl = root.transform.FindChild("ttl").gameObject.GetComponent<UILabel>();
        item.icon = root.transform.FindChild("Texture").gameObject.GetComponent<UITexture>();
        item.btn = root.transform.FindChild("btn").gameObject;

        return item;
    }

    /// <summary>
    /// Fills the pooled row whose name parses to index, and does nothing if no row matches. The
    /// click handler is assigned with =, so a recycled row opens only the info of the role it was
    /// filled with last.
    /// </summary>
    public void SetItem(int index,string name, long roleid, string ttl = "")
    {
        FriednItem item = null;
        foreach(var it in m_Items)
        {
            int name_index = Convert.ToInt32(it.root.name);
            if (name_index == index)
            {
                item = it;
            }
        }

        if (item == null)
		{
			return;
		}
        
        item.name.text = name;
        item.ttl.text = ttl.ToString();

        NGUIUtil.SetRolePhotoIcon(item.icon, roleid);
        UIEventListener.Get(item.btn).onClick = delegate(GameObject go)
        {
            SingletonMonoBehaviour<RoleManager>.instance.ShowSimplePlayerInfo(roleid, SourceChannel.SplitChatHistory);
        };
        
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

 
    

    public class FriednItem
    {
        public GameObject root;
        public UILabel name;
        public UILabel ttl;
        public UITexture icon;
        public GameObject btn;
    }
}

/*
 * Dialog listing sort choices for avatars. Each child of "root/table/grid" named "1", "2", … is
 * one choice, given an icon and localized text for the ItemFilterType at the same position. A
 * click reports that position through Action_SortChanged. Setup runs from Awake, and the exit
 * button closes the dialog before raising Action_Exit.
 */
using System;
using UnityEngine;

public class AvatarSortPanel : BaseDialogPanel
{
    public static Action<int> Action_SortChanged;

    public static Action Action_Exit;

    public UITable m_RootTable;

    /// <summary>
    /// One slot per sort choice found under the grid, indexed by ItemFilterType value. It has room
    /// for 13.
    /// </summary>
    private GameObject[] m_SortTypes = new GameObject[13];

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        InitSort();
        var btnTransform = transform.FindChild("root/exit");
        UIEventListener.Get(btnTransform.gameObject).onClick = Exit;
        m_Inited = true;
    }

    private void Exit(GameObject go)
    {
        Close();
        if(Action_Exit != null)
        {
            Action_Exit();
        }
    }

    private void InitSort()
    {
        // Child "i+1" maps to ItemFilterType i. The loop ends at the first missing child name.
        for (int i = 0; i < 1000; i++)
        {
            Transform transform = base.transform.FindChild("root/table/grid/" + (i + 1).ToString());
            if (transform == null)
            {
                break;
            }
            m_SortTypes[i] = transform.gameObject;
            UISprite uISprite = transform.FindChild("Sprite").GetComponent<UISprite>();
            uISprite.spriteName = StoreProxy.GetAvatarSpriteName((ItemFilterType)i);
            UILabel uILabel = transform.FindChild("Label").GetComponent<UILabel>();
            string text = StoreProxy.GetAvatarString((ItemFilterType)i);
            uILabel.text = Singleton<StringTableReader>.instance.GetItem(text);
            UserData userData = transform.gameObject.AddComponent<UserData>();
            // The position is stored under the "sort" key, and SortChanged reads it back from
            // there.
            userData.datas[ "sort"] = i;
            UIEventListener.Get(transform.gameObject).onClick = SortChanged;
        }
    }

    public void SetSortTypeActive(ItemFilterType eType, bool active)
    {
        // Types past the 13 slots are ignored.
        if ((int)eType >= 13)
        {
            return;
        }

        m_SortTypes[(int)eType].SetActive(active);
    }

    public void ReSize()
    {
        m_RootTable.Reposition();
    }

    private void SortChanged(GameObject go)
    {
        UserData component = go.GetComponent<UserData>();
        if (component == null)
        {
            return;
        }
        if(Action_SortChanged != null)
        {
            Action_SortChanged((int)component.datas[ "sort"]);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}

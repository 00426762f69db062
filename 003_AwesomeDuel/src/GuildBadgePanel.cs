/*
 * Shows a recycled grid of guild badges and tracks which badge id is selected. Start fills
 * m_Badges with every key id from GuildBadgeReader, repeated 120 times, and binds OnShowItem. For
 * each visible row, OnShowItem loads the icon from Resources under Icon/badge/, toggles the row's
 * select marker and stores the badge id in UserData on the row's icon child. Clicking an icon
 * makes Select record that id and redraw the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildBadgePanel : BaseDialogPanel
{

    public UIWrapContentEx m_badgeList;
    public GameObject m_Confirm;

    GameObject m_kSelectedBadge;
    private List<int> m_Badges = new List<int>();
    /// <summary>
    /// A badge id, not a list position, and it is compared with each row's key id; it starts at 1.
    /// </summary>
    private int m_iSelectedBadge = 1;

    public void OnShowItem(GameObject go, int realIndex, int rowIndex)
    {
        if (go == null)
            return;

        // A row outside the badge list is left unchanged.
        if (realIndex < 0 || realIndex >= m_Badges.Count)
            return;

        GuildBadgeReader.TInfo kBadgeInfo = Singleton<GuildBadgeReader>.instance.GetItem(new GuildBadgeReader.TKey(m_Badges[realIndex]));
        if (kBadgeInfo == null)
            return;

        UITexture badgeIcon = go.GetComponentInChildren<UITexture>();

        if (badgeIcon == null)
            return;

        string kPath = "Icon/badge/" + kBadgeInfo.icon;
        UnityEngine.Object kIcon = Resources.Load(kPath);
        Texture kIconInfo = kIcon as Texture;

        badgeIcon.mainTexture = kIconInfo;

        Transform selected = go.transform.FindChild("select");
        if (selected != null)
        {
            selected.gameObject.SetActive(kBadgeInfo.key.id == m_iSelectedBadge);

            // Remembers the visible marker so that Select can hide it directly.
            if (kBadgeInfo.key.id == m_iSelectedBadge)
                m_kSelectedBadge = selected.gameObject;
        }

        Transform icon = go.transform.FindChild("icon");
        if (icon.GetComponent<UserData>() == null)
            icon.gameObject.AddComponent<UserData>();

        UserData kUserData = icon.gameObject.GetComponent<UserData>();

        kUserData.datas["id"] = kBadgeInfo.key.id;


        UIEventListener.Get(icon.gameObject).onClick = Select;
    }

    void Start()
    {
        for (int iIndex = 0; iIndex < 120; iIndex++)
        {
            foreach (GuildBadgeReader.TKey kKey in Singleton<GuildBadgeReader>.instance.datas.Keys)
            {
                m_Badges.Add(kKey.id);
            }
        }

        m_badgeList.onInitializeItem = OnShowItem;
        m_badgeList.ResetContent(m_Badges.Count, true);
    }

    private void Select(GameObject go)
    {

        UserData kUserData = go.GetComponent<UserData>();
        m_iSelectedBadge = (int)kUserData.datas["id"];

        go.SetActive(true);
        m_kSelectedBadge.SetActive(false);

        // Marks the list dirty and wraps it again so that the rows are redrawn for the new id.
        m_badgeList.dirty = true;
        m_badgeList.WrapContent();


    }

    private void Confirm(GameObject go)
    {

    }


    void Update()
    {

    }

}

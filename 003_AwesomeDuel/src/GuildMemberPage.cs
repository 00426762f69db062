/*
 * Switches among the member-section pages (list, apply, event) with a toggle found under the child
 * "page_tab2", showing one page and raising Action_MemberTab with the chosen tab. Awake is empty,
 * so InitWidgets must be called before the toggle works.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GuildMemberPage : MonoBehaviour
{
    private SimpleToggle m_MemberToggle;
    private Dictionary<MemberPage, GameObject> m_PageMember = new Dictionary<MemberPage, GameObject>();
    public static event Action<MemberPage> Action_MemberTab;

    public void InitWidgets()
    {
        InitMember();
    }

    private void InitMember()
    {
        //members
        m_MemberToggle = transform.FindChild("page_tab2").GetComponent<SimpleToggle>();
        m_MemberToggle.Init(ToggleMemberDelegate);

        // Tab i pairs title i with the child named after it plus "_page"; the loop stops at the
        // first missing one.
        string[] sPages = { "list", "apply", "event" };
        for (int i = 0; i < sPages.Length; ++i)
        {
            Transform titleGO = m_MemberToggle.gameObject.transform.Find(sPages[i]);
            if (null == titleGO)
                break;
            // The stored index is read back by ToggleMemberDelegate to pick the tab.
            UserData.Get(titleGO.gameObject).obj = i;

            Transform pageGO = transform.Find(sPages[i] + "_page");
            if (null == pageGO)
                break;

            m_PageMember[(MemberPage)i] = pageGO.gameObject;
        }

        SetMemberToggle(MemberPage.Listing);
    }

    private void ToggleMemberDelegate(GameObject go)
    {
        Debug.LogWarning("UserData.Get(go).obj" + UserData.Get(go).obj.ToString());
        SetMemberToggle((MemberPage)(int)UserData.Get(go).obj);
    }

    public void SetMemberToggle(MemberPage tab)
    {
        m_MemberToggle.ToggleButton((int)tab);
        foreach (KeyValuePair<MemberPage, GameObject> pair in m_PageMember)
        {
            // Only the page matching tab stays active; all others are hidden.
            pair.Value.SetActive(pair.Key == tab);
        }
        if (Action_MemberTab != null)
        {
            Action_MemberTab(tab);
        }
    }

    #region Unity Methods
	void Awake ()
    {
	
	}
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    #endregion
}

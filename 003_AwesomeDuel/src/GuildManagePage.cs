/*
 * Drives the guild management view: a two-tab toggle switching between a post page and an info
 * page, plus labels showing the guild name and declaration from GuildProxy. InitWidgets runs in
 * Awake and again in OnEnable, so the labels and tab setup are redone each time the page is shown.
 * Edit clicks are checked against the player's guild power or post before the matching static
 * event fires.
 */
using UnityEngine;
using System.Collections.Generic;
using RALSAVO;
using System;
public class GuildManagePage : MonoBehaviour
{
    // guild name and content
    public UITexture m_Icon;
    public SimpleToggle m_Toggle;

    public GameObject m_Edit;
    public GameObject NameEdit;
    public GameObject ContentEdit;

    // guild name
    public UILabel m_Nameval;
    public UILabel m_Guildcontentval;

    public UIInput input_name;
    public UIInput input_content;

    /// <summary>
    /// Maps each tab to its page object; filled in InitMember and used by SetMemberToggle to show
    /// one page at a time.
    /// </summary>
    private Dictionary<ManagePage, GameObject> m_PageMember = new Dictionary<ManagePage, GameObject>();
    public static event Action<ManagePage> Action_ManageTab;

    public static event Action Action_Edit;

    public static event Action Action_EditName;

    public static event Action Action_EditContent;

    public void InitWidgets()
    {
        InitMember();
        m_Nameval.text = GuildProxy.instance.myGuildInfo.guildName;
        m_Guildcontentval.text = GuildProxy.instance.myGuildInfo.declaration;
    }

    public void UpdateInfo()
    {
        m_Nameval.text = GuildProxy.instance.myGuildInfo.guildName;
        m_Guildcontentval.text = GuildProxy.instance.myGuildInfo.declaration;
    }

    private void InitMember()
    {
        m_Toggle.Init(ToggleMemberDelegate);
        // Without the notice-editing power, the toggle is made unselectable.
        if (false == GuildProxy.instance.IsHavePower(GuildPowerType.GP_EDITNOTICE, false))
            m_Toggle.m_bSelectable = false;
        m_Toggle.onToggleDisableEvent = delegate(GameObject go) {
            if ((int)UserData.Get(go).obj == 1 && false == GuildProxy.instance.IsHavePower(GuildPowerType.GP_EDITNOTICE, true))
            {
                return;
            }
        };
        string[] sPages = { "post", "info" };
        // Titles and pages are paired by position: "post" is tab 0 and "info" tab 1, each page
        // named with a "_page" suffix. The loop stops at the first missing title or page, leaving
        // later tabs unmapped.
        for (int i = 0; i < sPages.Length; ++i)
        {
            Transform titlegGO = m_Toggle.gameObject.transform.Find(sPages[i]);
            if (null == titlegGO)
                break;
            // The tab index is stored on the title object, and ToggleMemberDelegate reads it back
            // on click.
            UserData.Get(titlegGO.gameObject).obj = i;

            Transform pageGO = transform.Find(sPages[i] + "_page");
            if (null == pageGO)
                break;

            m_PageMember[(ManagePage)i] = pageGO.gameObject;
        }

        SetMemberToggle(ManagePage.PostSetting);
    }

    public void SetGuildIcon(int index)
    {
        UISetUITexturePath.Get(m_Icon.gameObject).SetPath("Icon/guild/" + index, false);
    }

    private void ToggleMemberDelegate(GameObject go)
    {
        Debug.LogWarning("UserData.Get(go).obj" + UserData.Get(go).obj.ToString());

        SetMemberToggle((ManagePage)(int)UserData.Get(go).obj);
    }

    public void SetMemberToggle(ManagePage tab)
    {
        m_Toggle.ToggleButton((int)tab);
        // Only the page matching tab stays active; all others are hidden.
        foreach (KeyValuePair<ManagePage, GameObject> pair in m_PageMember)
        {
            pair.Value.SetActive(pair.Key == tab);
        }
        // Fires only if something is subscribed.
        if (Action_ManageTab != null)
        {
            Action_ManageTab(tab);
        }
    }

    #region Unity Methods
    void Awake()
    {
        InitWidgets();
        UIEventListener.Get(m_Edit).onClick += OnClickEdit;
        UIEventListener.Get(NameEdit).onClick += OnClickEditName;
        UIEventListener.Get(ContentEdit).onClick += OnClickEditContent;
        // The save button is found by path and must exist under info_page, or Awake throws at this
        // line.
        UIEventListener.Get(transform.Find("info_page/create").gameObject).onClick += OnClickSave;
    }

    void OnEnable()
    {
        InitWidgets();
    }

    void OnClickEdit(GameObject go)
    {
        // Without the notice-editing power the click is dropped and no event fires.
        if (!GuildProxy.instance.IsHavePower(GuildPowerType.GP_EDITNOTICE, true))
            return;
        Action_Edit();
    }
    void OnClickEditContent(GameObject go)
    {
        if (!GuildProxy.instance.IsHavePower(GuildPowerType.GP_EDITNOTICE, true))
            return;
        Action_EditContent();
    }
    void OnClickEditName(GameObject go)
    {
        // Only the ChiefDirector post may rename; anyone else gets a message from the string
        // table.
        if (GuildProxy.instance.m_MemberInfo.postIndex == (uint)GuildPostType.ChiefDirector)
        {
            Action_EditName();
        }
        else
        {
            MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("GuildManagePage_1"));
        }
    }

    void OnClickSave(GameObject go)
    {
        string tempName = string.Empty;
        if (null != input_name)
        {
            tempName = input_name.value;
        }

        string tempContend = string.Empty;
        if (null != input_content)
        {
            tempContend = input_content.value;
        }        
    }
    #endregion

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Drives a wishing-star activity panel with 15 gift slots and two preview models. InitWidgets
 * binds each numbered slot under "list" to raise the static Action_BUY event with its slot number,
 * binds the Receive button to Action_Receive, and binds the info button to a rules popup. Outside
 * code then fills the panel through SetInfo, SetActInfo, SetGift and setAvatar. The models that
 * setAvatar dresses are created in Awake. Because the events are static, a subscriber receives
 * clicks from every instance of the panel.
 */
using UnityEngine;

public class WishingStarpanel : BaseDialogPanel
{
    public UILabel lblGetEnd;
    public UILabel lblActEnd;
    public UILabel lblLimitTime;
    public UILabel time;
    public UILabel title;
    public GameObject Receive;
    public GameObject info;
    GameObject list;
    Player p;
    Player p2;
    public GameObject logo;
    public UIShow3D show3dMALE;
    public UIShow3D show3dFEMALE;
    /// <summary>
    /// Both events are raised only when a handler is attached. Action_BUY carries the slot number,
    /// 0 to 14.
    /// </summary>
    public static event System.Action<int> Action_BUY;
    public static event System.Action Action_Receive;

    public void InitWidgets()
    {
        if (m_Inited)
            return;
        list = transform.Find("list").gameObject;
        // The prefab must contain children named "0" through "14" under "list". Each one is wired
        // to BuyGift, which reads its slot number back from the child's name.
        for (int i = 0; i <= 14; i++)
        {
            UIEventListener.Get(list.transform.Find(i.ToString()).gameObject).onClick += BuyGift;
        }
        UIEventListener.Get(Receive).onClick += (o) =>
        {
            if (Action_Receive != null)
            {
                Action_Receive();
            }
        };
        UIEventListener.Get(info).onClick += (o) =>
        {
            Singleton<SystemProxy>.instance.ShowCommonRule("wishingstar_desc");
        };
    }
    void BuyGift(GameObject go)
    {
        if (Action_BUY != null)
        {
            // Convert.ToInt32 throws a FormatException for a non-numeric name, so only the
            // numbered children may use this handler.
            Action_BUY(System.Convert.ToInt32(go.name));
        }
    }
    public void SetInfo(string ttl, string acttime, RALSAVO.ActivityState state)
    {
        title.text = ttl;

        time.text = acttime;
        // Ended sets the button text from key GuildTaskPanel_5 and enables it. InGiveTime sets key
        // GuildTaskPanel_6 and disables it. Any other state uses key LookGift and enables it.
        if (state == RALSAVO.ActivityState.Ended)
        {
            Receive.transform.Find("value").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_5");
            Receive.GetComponent<UIButton>().isEnabled = true;
        }
        else if (state == RALSAVO.ActivityState.InGiveTime)
        {
            Receive.transform.Find("value").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("GuildTaskPanel_6");
            Receive.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            Receive.transform.Find("value").GetComponent<UILabel>().text = Singleton<StringTableReader>.instance.GetItem("LookGift");
            Receive.GetComponent<UIButton>().isEnabled = true;
        }
    }
    public void SetActInfo(int endTime, int GetTime)
    {
        lblGetEnd.text = DateTimeUtils.TimeFormat(endTime, "yyyy-MM-dd HH:mm:ss");
        lblActEnd.text = DateTimeUtils.TimeFormat(GetTime, "yyyy-MM-dd HH:mm:ss");
    }
    public void SetGift(System.Collections.Generic.List<ActivityAllInfo> info)
    {
        // With fewer than 15 entries no slot changes at all. Entries past index 14 are ignored,
        // and entry i drives child i.
        if (info.Count < 15) return;

        for (int i = 0; i <= 14; i++)
        {
            if (info[i].ActInfo.State == RALSAVO.ActivityState.Ongoing)
            {
                list.transform.Find(i.ToString()).GetComponent<UIButton>().isEnabled = true;
            }
            else
            {
                list.transform.Find(i.ToString()).GetComponent<UIButton>().isEnabled = false;
            }
            // The prize list is resolved for the player's gender. The slot's fx_Wishing effect is
            // shown only when haveGift finds every required item already held.
            System.Collections.Generic.List<RALSAVO.ItemBase> li = Singleton<WishingStarProxy>.instance.GetPrizeItemBaseCount(info[i].act.PrizeList, SingletonMonoBehaviour<RoleManager>.instance.RoleGender);
            list.transform.Find(i + "/fx_Wishing").gameObject.SetActive(haveGift(li));
        }
    }
    /// <summary>
    /// Returns false at the first item whose required nQuantity exceeds the count held. For
    /// example, needing 3 while holding 2 gives false. An empty list returns true.
    /// </summary>
    bool haveGift(System.Collections.Generic.List<RALSAVO.ItemBase> haslist)
    {
        foreach (var item in haslist)
        {
            if (item.nQuantity > Singleton<ItemProxy>.instance.GetItemCountByItemID(item.nItemID))
            {
                return false;
            }
        }
        return true;
    }
    public class FirstItem
    {
        public UILabel name;
        public UILabel count;
        public UITexture icon;
    }
    protected override void Awake()
    {
        base.Awake();


        InitWidgets();
        // Models 1 and 2 are placed on the male and female show layers and targets. setAvatar
        // later plays an effect on them and dresses them.
        p = SingletonBehaviour<EntityManager>.instance.CreatePlayer(1, show3dMALE.layer, show3dMALE.target);
        p2 = SingletonBehaviour<EntityManager>.instance.CreatePlayer(2, show3dFEMALE.layer, show3dFEMALE.target);
        UISetUITexturePath.Get(logo.gameObject).SetPath("Icon/activity/Wishingstar", true);
    }
    public void setAvatar(System.Collections.Generic.List<uint> male, System.Collections.Generic.List<uint> female)
    {
        if (p != null)
        {
            // Effect 120 plays on each model before the outfit lists are applied. The male list
            // goes to p and the female list to p2.
            SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(120, p.gameObject);
        }
        if (p2 != null)
        {
            SingletonMonoBehaviour<EffectManager>.instance.PlayEffect(120, p2.gameObject);
        }
        p.Wear(male, true);
        p2.Wear(female, true);
    }
    void OnDestroy()
    {
    }

    void Start()
    {
    }

    void Update()
    {

    }
}

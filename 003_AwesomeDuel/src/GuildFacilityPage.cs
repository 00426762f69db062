/*
 * Forwards button clicks to static events, raising each one only when it has subscribers, and
 * shows progress and currency values that its owner sets. Awake wires Donate and Buystone through
 * InitWidgets, which also ungrays Donate and hides the cooldown label. Awake then wires the
 * detail, btn1, store and task buttons and fills the currency name and icon from item 1351.
 */
using System;
using UnityEngine;

public class GuildFacilityPage : MonoBehaviour
{
    public static event System.Action<int, int, int, string> Action_Donate;
    public static event System.Action Action_Buystone;
    public static event System.Action Action_moneyDetail;
    public static event System.Action Action_btn1;
    public static event System.Action Action_btnTask;
    public static event System.Action Action_btnStore;

    public GameObject m_Donate;
    public GameObject m_TmoneyDetail;
    public GameObject m_Buystone;
    public UISlider bar;
    public GameObject btn1;
    public GameObject btnStore;
    public GameObject coin;
    public GameObject btnTask;
    public UILabel barlbl;
    public UILabel lblcoin;
    public UILabel Guildxin;
    public UILabel CdTime;

    public void InitWidgets()
    {
        UIEventListener.Get(m_Donate).onClick += (GameObject go) =>
        {
            if (Action_Donate != null)
            {
                // Donate sends -1, 0, 0 and an empty string, and their meaning is left to the
                // subscriber.
                Action_Donate(-1, 0, 0, string.Empty);
            }
        };

        UIEventListener.Get(m_Buystone).onClick += (GameObject go) =>
        {
            if (Action_Buystone != null)
            {
                Action_Buystone();
            }
        };

        UIGrayWidget.Get(m_Donate).Gray = false;
        CdTime.gameObject.SetActive(false);
    }

    public void SetBar(int cur, int all)
    {
        // Float division gives the fill fraction: 30 of 120 sets 0.25 and shows 30/120. An all of
        // 0 yields an infinite or NaN value.
        bar.value = ((float)cur) / ((float)all);
        barlbl.text = cur + "/" + all;
    }

    public void SetGuildXinNUm(uint num)
    {
        lblcoin.text = num.ToString();
    }


    void Awake()
    {
        InitWidgets();

        UIEventListener.Get(m_TmoneyDetail).onClick += (GameObject go) =>
        {
            if (Action_moneyDetail != null)
            {
                Action_moneyDetail();
            }
        };

        UIEventListener.Get(btn1).onClick += (GameObject go) =>
        {
            if (Action_btn1 != null)
            {
                Action_btn1();
            }
        };

        UIEventListener.Get(btnStore).onClick += (GameObject go) =>
        {
            if (Action_btnStore != null)
            {
                Action_btnStore();
            }
        };

        UIEventListener.Get(btnTask).onClick += (GameObject go) =>
        {
            if (Action_btnTask != null)
            {
                Action_btnTask();
            }
        };


        SetIcon();
    }

    private void SetIcon()
    {
        ItemData data = Singleton<ItemReader>.instance.GetItem(1351);
        // Without item data, the name label and the icon keep their scene values.
        if (data == null)
        {
            return;
        }

        Guildxin.text = data.Name;
        // StoreProxy builds the icon path from the item data, and NGUIUtil loads it onto the coin
        // texture.
        string strIconPath = StoreProxy.GetItemIconPath(data);
        NGUIUtil.SetUITexturePath(coin.transform.GetComponent<UITexture>(), strIconPath);
    }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

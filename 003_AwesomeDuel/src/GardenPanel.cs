/*
 * Drives the garden screen: it builds up to twelve pot views and up to four seed slots once, turns
 * button clicks into calls on static Action hooks that outside code assigns, and exposes setters
 * the controller calls to redraw pots, the operation menu, seed pages and timers. Pots are
 * addressed by their position in m_Flowers, which equals the index stored on each pot's root, so
 * PotItem can report which pot was clicked. The pop-up menus m_OpRoot and m_SeedRoot start hidden,
 * and several of their actions close them again. A successful gather in a PotItem comes back here
 * to play the bag tween.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GardenPanel : BaseDialogPanel
{

    /// <summary>
    /// These are outgoing hooks, and each one is null-checked before it is called, so an unassigned
    /// hook leaves the button doing only its local UI change.
    /// </summary>
    public static Action Action_Water;
    public static Action Action_Gather;
    public static Action Action_Out;
    public static Action Action_SpeedUp;
    public static Action Action_ClickRoot;
    public static Action Action_RuleInfo;
    public static Action Action_ExitOpRoot;
    public static Action Action_ShowBag;
    public static Action Action_ClearAll;
    public static Action Action_SeedAll;
    public static Action Action_WaterAll;
    public static Action Action_ReapAll;
    public static Action Action_Exit;

    public static Action Action_GardenName;
    public static Action Action_Page;

    public static Action<uint> water;

    public GameObject m_OpRoot;
    public GameObject m_OpWater;
    public GameObject m_OpReap;
    public GameObject m_OpOut;
    public GameObject m_OpSpeedUp;

    public UILabel m_WaterTime;
    public UILabel m_Speed;
    public UILabel m_ReapTime;

    public GameObject Seed_all;
    public GameObject Water_all;
    public GameObject Gain_all;

    public GameObject m_Bag;
    public UIPlayTween m_BagTween;

    public GameObject m_RuleInfo;

    public GameObject m_FlowerRoot;
    public GameObject m_SeedRoot;
    public GameObject m_Grid;

    public GameObject m_FlowerPrefab;
    public GameObject m_SeedPrefab;

    public GameObject m_Fresh;
    public GameObject m_Reap;
    public GameObject m_Water;

    public GameObject m_OnKeyWater;
    public GameObject m_OnKeyReap;

    public UILabel m_Gardenname;

    public UILabel m_page;

    public SeedPanel m_SeedPanel;

    private List<PotItem> m_Flowers = new List<PotItem>();

    private List<SeedItem> m_Seeds = new List<SeedItem>();

    /// <summary>
    /// Equals the number of seed slots InitSeed creates at most.
    /// </summary>
    public static int ms_SeedPageCount = 4;

    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }

        // The default garden title is the role name followed by the localized "garden_name"
        // suffix.
        string strGardenname = RoleManager.instance.RoleName + StringTableReader.instance.GetItem("garden_name");
        SetGardenName(strGardenname);


        // Handlers are assigned with =, which replaces any earlier handler, and the m_Inited guard
        // keeps this setup to one run.
        UIEventListener.Get(Seed_all).onClick = delegate (GameObject go)
        {
            if (Action_SeedAll != null)
            {
                Action_SeedAll();
            }
            m_SeedRoot.SetActive(false);
        };

        UIEventListener.Get(Water_all).onClick = delegate (GameObject go)
        {
            if (Action_WaterAll != null)
            {
                Action_WaterAll();
            }

        };

        UIEventListener.Get(Gain_all).onClick = delegate (GameObject go)
        {
            if (Action_ReapAll != null)
            {
                Action_ReapAll();
            }
        };

        UIEventListener.Get(m_OpWater).onClick = delegate (GameObject go)
        {
            if (Action_Water != null)
            {
                Action_Water();
            }
            m_OpRoot.SetActive(false);
        };

        UIEventListener.Get(m_OpReap).onClick = delegate (GameObject go)
        {
            if (Action_Gather != null)
            {
                Action_Gather();
            }
            m_OpRoot.SetActive(false);
        };

        UIEventListener.Get(m_OpOut).onClick = delegate (GameObject go)
        {
            if (Action_Out != null)
            {
                Action_Out();
            }
            m_OpRoot.SetActive(false);
        };

        UIEventListener.Get(m_OpSpeedUp).onClick = delegate (GameObject go)
        {
            if (Action_SpeedUp != null)
            {
                Action_SpeedUp();
            }
        };
        UIEventListener.Get(m_RuleInfo).onClick = delegate (GameObject go)
        {
            if (Action_RuleInfo != null)
            {
                Action_RuleInfo();
            }
        };

        // Clicking the menu backdrop itself dismisses the menu and reports the exit.
        UIEventListener.Get(m_OpRoot).onClick = delegate (GameObject go)
        {
            m_OpRoot.SetActive(false);
            if (Action_ExitOpRoot != null)
            {
                Action_ExitOpRoot();
            }
        };

        UIEventListener.Get(m_SeedRoot).onClick = delegate (GameObject go)
        {
            m_SeedRoot.SetActive(false);
        };

        UIEventListener.Get(m_Bag).onClick = delegate (GameObject go)
        {
            if (Action_ShowBag != null)
            {
                Action_ShowBag();
            };
        };

        // Both pop-ups begin hidden; ShowOpRoot and ShowSeedRoot open them on demand.
        m_SeedRoot.SetActive(false);
        m_OpRoot.SetActive(false);
        UIEventListener.Get(m_Fresh).onClick = delegate (GameObject go)
        {
            if (Action_Page != null)
            {
                Action_Page();
            };
        };
        InitFlower();
        InitSeed();

        // The static gather hook is overwritten, so only the most recently initialised panel
        // receives gather notifications.
        PotItem.Action_SuccessGather = Action_SuccessGather;

        m_Inited = true;
    }

    private void Action_SuccessGather()
    {
        // resetOnPlay restarts the bag tween from its start each time, so back-to-back gathers
        // replay it fully.
        m_BagTween.enabled = true;
        m_BagTween.resetOnPlay = true;
        m_BagTween.Play(true);
    }

    private void opendeal(GameObject go)
    {
    }

    private void InitFlower()
    {
        // Slot 0 uses m_FlowerPrefab itself. Each later slot i is a copy placed under the child
        // named i+1, from "2" to "12". The loop stops at the first missing child, so m_Flowers may
        // hold fewer than twelve pots.
        for (int i = 0; i < 12; i++)
        {
            GameObject tmp = null;
            if (i == 0)
            {
                tmp = m_FlowerPrefab;
            }
            else
            {
                Transform go = m_FlowerRoot.gameObject.transform.FindChild((i + 1).ToString());
                if (go == null)
                {
                    break;
                }
                else
                {
                    tmp = NGUITools.AddChild(go.gameObject, m_FlowerPrefab);
                }
            }
            
            PotItem item = tmp.GetComponent<PotItem>();
            m_Flowers.Add(item);
            // The slot index stored here is what PotItem reads on click and sends as the pot id.
            UserData.Get(item.m_Root).obj = i;
            tmp.SetActive(false);
        }
    }

    private void InitSeed()
    {
        // Same scheme as InitFlower, for up to four seed slots under m_Grid children "2" to "4".
        for (int i = 0; i < 4; i++)
        {
            GameObject tmp = null;
            if (i == 0)
            {
                tmp = m_SeedPrefab;
            }
            else
            {
                Transform go = m_Grid.gameObject.transform.FindChild((i + 1).ToString());
                if (go == null)
                {
                    break;
                }
                else
                {
                    tmp = NGUITools.AddChild(go.gameObject, m_SeedPrefab);
                }
            }
            SeedItem item = tmp.GetComponent<SeedItem>();
            m_Seeds.Add(item);
        }
    }

    protected override void Awake()
    {
        base.Awake();

        InitWidgets();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }
    
    public override void Close()
    {
        if (Action_Exit != null)
        {
            Action_Exit();
        }
        base.Close();
    }

    public void update()
    {
    }

    public void SetFlower(int index, PotItemVo vo)
    {
        if (index < 0 || index >= m_Flowers.Count)
        {
            return;
        }
        m_Flowers[index].SetFlower(vo);
    }

    public void SetGardenName(string gardenName)
    {
        m_Gardenname.text = gardenName;
    }

    /// <summary>
    /// Each bool says whether that action is available, and a false value grays its button; hiding
    /// returns early without moving the menu.
    /// </summary>
    public void ShowOpRoot(bool active, Vector3 pos, bool water, bool reap, bool rootCut, bool speedUp)
    {
        m_OpRoot.SetActive(active);
        if (!active)
        {
            return;
        }
        m_OpRoot.transform.position = pos;
        UIGrayWidget.Get(m_OpWater).Gray = !water;
        UIGrayWidget.Get(m_OpReap).Gray = !reap;
        UIGrayWidget.Get(m_OpOut).Gray = !rootCut;
        UIGrayWidget.Get(m_OpSpeedUp).Gray = !speedUp;
    }

    public void SetSpeedContent(int count)
    {
        m_Speed.text = string.Format(StringTableReader.instance.GetItem("speed"), count);
    }

    /// <summary>
    /// Here the flag has the opposite sense to ShowOpRoot: true grays the reap button.
    /// </summary>
    public void SetReapTime(string time, bool flag)
    {
        m_ReapTime.text = time;
        UIGrayWidget.Get(m_OpReap).Gray = flag;
    }

    /// <summary>
    /// A true flag grays the water button and hides the m_Water object.
    /// </summary>
    public void SetWater(bool flag, string time)
    {
        m_WaterTime.text = time;
        UIGrayWidget.Get(m_OpWater).Gray = flag;
        m_Water.SetActive(!flag);
    }

    public void ShowSeedRoot(bool active, Vector3 pos)
    {
        m_SeedRoot.SetActive(active);
        m_SeedRoot.transform.position = pos;
    }

    public void ResetSeedInfos()
    {
        for (int i = 0; i < m_Seeds.Count; i++)
        {
            m_Seeds[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Negative k is ignored; otherwise k must be below the number of seed slots. The page label
    /// reads like "2/5".
    /// </summary>
    public void SetSeedInfo(int k, int page, int pagesum, SeedItemVo vo, bool flag)
    {
        if (k < 0)
        {
            return;
        }
        m_Seeds[k].ChangeSeedItem(vo, flag);
        m_page.text = string.Format("{0}/{1}", page, pagesum);
    }

    public void ShowSeedListPanel(bool active)
    {
        m_SeedPanel.gameObject.SetActive(active);
    }
    
    public void ShowUnPlanted(int m)
    {
        // Pots before m keep their state and only lose their label; pots from m on are drawn as
        // unplanted, and only pot m itself shows its label. For m = 5, pots 0 to 4 hide labels,
        // pot 5 shows one, and pots 6 upward do not.
        for (int i = 0; i < m; i++)
        {
            m_Flowers[i].label.gameObject.SetActive(false);
        }
        for (int i = m; i < m_Flowers.Count; i++)
        {
            // When m is below 3, the first remaining index is below 3, so an "Error" message is
            // shown and no pot is marked unplanted.
            if (i < 3)
            {
                MessageBoxManager.instance.ShowMessage("Error");
                break;
            }
            else
            {
                bool flag = false;
                if (i == m)
                {
                    flag = true;
                }
                m_Flowers[i].SetUnPlanted(i, flag);
            }
        }
    }

    public void SetOneKeyWater(bool waterflag)
    {
        UIGrayWidget.Get(m_OnKeyWater).Gray = waterflag;
    }
    public void SetOneKeyReap(bool reapflag)
    {
        UIGrayWidget.Get(m_OnKeyReap).Gray = reapflag;
    }
    public void WaterShow(int potid)
    {
        // potid indexes m_Flowers directly here and in SeedShow and ClearShow, so it must be a
        // valid pot index; ReapShow alone returns early on an out-of-range id.
        m_Flowers[potid].water();
    }
    public void SeedShow(int potid, uint seedid)
    {
        m_Flowers[potid].seed(seedid);
    }
    public void ReapShow(int potid, string filePath)
    {
        if (potid < 0 || potid >= m_Flowers.Count)
        {
            return;
        }
        // The gathered item's animation targets the bag button's world position.
        m_Flowers[potid].gather(filePath, m_Bag.transform.position);
    }
    public void ClearShow(int potid)
    {
        m_Flowers[potid].clear();
    }
}

/// <summary>
/// Display state for one pot as read by PotItem.SetFlower; reapTime is a server-second timestamp at
/// which the plant ripens, and a value of 0 or less starts no countdown.
/// </summary>
public class PotItemVo
{
    public uint id;
    public string pot;
    public string spritename;
    public string flower;
    public bool planted;
    public bool ripe;
    public bool towater;
    public int watering;
    public bool treasure;
    public int reapTime;
    public bool isTreasure = false;
}

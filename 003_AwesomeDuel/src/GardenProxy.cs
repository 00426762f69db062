using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The garden: opens the panel with the role's pots as the server holds them, and handles the
/// panel's clicks: an empty pot's seed picker sows it, a planted pot's menu waters, reaps, grubs
/// up or speeds it up with a card from the bag, the first pot past the owned ones is added, and
/// the one-key buttons water or reap every pot that wants it. Each answered request asks the
/// server for the pots again; the server's garden notice shows them as well.
/// guide true also starts the garden guide (when the garden is unlocked).
/// </summary>
public class GardenProxy : Singleton<GardenProxy>
{
    // The owned pots in their places, as the server last told them.
    private List<PotInfo> m_Pots = new List<PotInfo>();
    // The place of the pot whose menu or seed picker is open, -1 when none.
    private int m_CurPot = -1;
    // The seed picker's page, from 0.
    private int m_SeedPage = 0;

    public GardenProxy()
    {
    }

    public void RegisterEvent()
    {
        SingletonBehaviour<NetworkManager>.instance.Register(Convert.ToUInt16(MSGID_RELATIONSERVER.MSGID_RLSC_NOTI_GARDENINFO), GardenInfoNoti);

        PotItem.Action_ClickPot = ClickPot;
        SeedItem.Action_SelectSeed = SelectSeed;
        GardenPanel.Action_Water = () => Do(Water(m_CurPot));
        GardenPanel.Action_Gather = () => Do(Reap(m_CurPot));
        GardenPanel.Action_Out = () => Do(PotReq<RLSGardenGrubUpReq, RLSGardenGrubUpResp>(m_CurPot, id => new RLSGardenGrubUpReq { nPotID = id }, p => Panel().ClearShow(p)));
        GardenPanel.Action_SpeedUp = SpeedUp;
        GardenPanel.Action_WaterAll = () => Do(ForEachPot(vo => vo.towater, Water));
        GardenPanel.Action_ReapAll = () => Do(ForEachPot(vo => vo.ripe && !vo.towater, Reap));
        GardenPanel.Action_Page = () =>
        {
            m_SeedPage++;
            ShowSeeds();
        };
        GardenPanel.Action_ShowBag = () => Singleton<ItemProxy>.instance.PendingShowBagPanel();
        GardenPanel.Action_ExitOpRoot = () => m_CurPot = -1;
        GardenPanel.Action_Exit = () => m_CurPot = -1;
        SeedPanel.Action_Close = () =>
        {
            if (Panel() != null)
                Panel().ShowSeedListPanel(false);
        };
    }

    public void ShowGardenPanel(bool guide)
    {
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.GardenPanel, (go) =>
        {
            Do(Req_GardenInfo());
            if (guide)
            {
                Singleton<GuideProxy>.instance.BeginGuide(GuideType.GardenGuide);
            }
        });
    }

    private GardenPanel Panel()
    {
        return SingletonBehaviour<UIManager>.instance.GetPanelComp<GardenPanel>(UIPath.GardenPanel, false);
    }

    private void Do(IEnumerator routine)
    {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(routine);
    }

    /// <summary>
    /// A pot as the panel shows it at server time now: planted when it holds a seed, ripe from its
    /// ripe time on, wanting water when its water count-down (seconds) has run out; the flower's
    /// sprite is the seed's "id_stage", stage 1 and 2 while it grows (the flower row's two grow
    /// times, the second ending at the ripe time), 3 when ripe.
    /// </summary>
    private static PotItemVo PotVo(PotInfo pot, int now)
    {
        PotItemVo vo = new PotItemVo();
        vo.id = pot.id;
        vo.pot = "flowerpot_1";
        vo.planted = pot.seedId != 0;
        vo.ripe = vo.planted && pot.ripeTimestamp <= now;
        vo.towater = vo.planted && pot.waterCountdownTime == 0;
        vo.watering = (int)pot.waterCountdownTime;
        vo.reapTime = (int)pot.ripeTimestamp;
        vo.isTreasure = pot.isTreasure;
        GardenReader.TInfo flower = Singleton<GardenReader>.instance.GetItem(new GardenReader.TKey(pot.seedId));
        int stage = vo.ripe ? 3 : (flower != null && pot.ripeTimestamp - now <= flower.grow_time2) ? 2 : 1;
        vo.spritename = pot.seedId + "_" + stage;
        return vo;
    }

    private void Refresh()
    {
        GardenPanel panel = Panel();
        if (panel == null)
        {
            return;
        }
        int now = Singleton<TimeManager>.instance.GetServerSeconds();
        bool toWater = false;
        bool toReap = false;
        for (int i = 0; i < m_Pots.Count; i++)
        {
            PotItemVo vo = PotVo(m_Pots[i], now);
            toWater |= vo.towater;
            toReap |= vo.ripe && !vo.towater;
            panel.SetFlower(i, vo);
        }
        panel.ShowUnPlanted(m_Pots.Count);
        panel.SetOneKeyWater(!toWater);
        panel.SetOneKeyReap(!toReap);
    }

    /// <summary>
    /// An owned empty pot opens the seed picker, a planted one its menu; the first pot past the
    /// owned ones is added.
    /// </summary>
    private void ClickPot(uint potId, Vector3 pos)
    {
        GardenPanel panel = Panel();
        int index = (int)potId;
        if (panel == null || index > m_Pots.Count)
        {
            return;
        }
        if (index == m_Pots.Count)
        {
            Do(Req_AddPot(index));
            return;
        }
        m_CurPot = index;
        PotInfo pot = m_Pots[index];
        if (pot.seedId == 0)
        {
            m_SeedPage = 0;
            panel.ShowSeedRoot(true, pos);
            ShowSeeds();
            return;
        }
        int now = Singleton<TimeManager>.instance.GetServerSeconds();
        PotItemVo vo = PotVo(pot, now);
        bool reap = vo.ripe && !vo.towater;
        int cards = 0;
        foreach (uint card in Singleton<GardenReader>.instance.cards.Keys)
        {
            cards += Singleton<ItemProxy>.instance.GetItemCountByItemID((int)card);
        }
        panel.ShowOpRoot(true, pos, vo.towater, reap, true, !vo.ripe && cards > 0);
        panel.SetWater(!vo.towater, vo.towater ? string.Empty : DateTimeUtils.TimeFormat3(pot.waterCountdownTime));
        panel.SetReapTime(vo.ripe ? StringTableReader.instance.GetItem("ripe") : DateTimeUtils.TimeFormat3(vo.reapTime - now), !reap);
        panel.SetSpeedContent(cards);
    }

    // The seeds of the bag (items with a flower row), a page of them in the seed picker.
    private void ShowSeeds()
    {
        GardenPanel panel = Panel();
        if (panel == null)
        {
            return;
        }
        List<uint> seeds = new List<uint>();
        foreach (GardenReader.TKey key in Singleton<GardenReader>.instance.datas.Keys)
        {
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)key.id) > 0)
            {
                seeds.Add(key.id);
            }
        }
        int count = GardenPanel.ms_SeedPageCount;
        int pages = Math.Max(1, (seeds.Count + count - 1) / count);
        m_SeedPage %= pages;
        panel.ResetSeedInfos();
        for (int k = 0; k < count; k++)
        {
            int i = m_SeedPage * count + k;
            SeedItemVo vo = new SeedItemVo();
            ItemData item = i < seeds.Count ? Singleton<ItemReader>.instance.GetItem(seeds[i]) : null;
            if (item != null)
            {
                vo.seedid = seeds[i];
                vo.seedIcon = StoreProxy.GetItemIconPath(item);
                vo.seedname = item.Name;
                vo.click = true;
            }
            panel.SetSeedInfo(k, m_SeedPage + 1, pages, vo, item != null);
        }
    }

    private void SelectSeed(uint seedId, Vector3 pos)
    {
        int index = m_CurPot;
        if (Panel() == null || index < 0 || index >= m_Pots.Count)
        {
            return;
        }
        Panel().ShowSeedRoot(false, pos);
        Do(PotReq<RLSGardenSowReq, RLSGardenSowResp>(index, id => new RLSGardenSowReq { nPotID = id, nSeedID = seedId }, p => Panel().SeedShow(p, seedId)));
    }

    private void SpeedUp()
    {
        foreach (uint card in Singleton<GardenReader>.instance.cards.Keys)
        {
            if (Singleton<ItemProxy>.instance.GetItemCountByItemID((int)card) > 0)
            {
                Do(PotReq<RLSGardenSpeedUpReq, RLSGardenSpeedUpResp>(m_CurPot, id => new RLSGardenSpeedUpReq { nPotID = id, nCardID = card }, p => { }));
                return;
            }
        }
    }

    private IEnumerator Water(int index)
    {
        return PotReq<RLSGardenWaterReq, RLSGardenWaterResp>(index, id => new RLSGardenWaterReq { nPotID = id }, p => Panel().WaterShow(p));
    }

    private IEnumerator Reap(int index)
    {
        return PotReq<RLSGardenReapReq, RLSGardenReapResp>(index, id => new RLSGardenReapReq { nPotID = id }, Reaped);
    }

    // The reaped pot's fruit flies to the bag: the fruit the server named, else the flower's first.
    private void Reaped(int index)
    {
        PotInfo pot = m_Pots[index];
        uint fruit = pot.fruitId;
        GardenReader.TInfo flower = Singleton<GardenReader>.instance.GetItem(new GardenReader.TKey(pot.seedId));
        if (fruit == 0 && flower != null && flower.flower.Count > 0)
        {
            fruit = (uint)flower.flower[0].item;
        }
        ItemData item = Singleton<ItemReader>.instance.GetItem(fruit);
        Panel().ReapShow(index, item != null ? StoreProxy.GetItemIconPath(item) : string.Empty);
    }

    private IEnumerator ForEachPot(Predicate<PotItemVo> wants, Func<int, IEnumerator> request)
    {
        int now = Singleton<TimeManager>.instance.GetServerSeconds();
        List<int> pots = new List<int>();
        for (int i = 0; i < m_Pots.Count; i++)
        {
            if (wants(PotVo(m_Pots[i], now)))
            {
                pots.Add(i);
            }
        }
        foreach (int index in pots)
        {
            yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(request(index));
        }
    }

    #region net

    public IEnumerator Req_GardenInfo()
    {
        WaitForResp<RLSGardenInfoReq, RLSGardenInfoResp> net = new WaitForResp<RLSGardenInfoReq, RLSGardenInfoResp>(new RLSGardenInfoReq
        {
            nRoleID = SingletonMonoBehaviour<RoleManager>.instance.RoleId
        });
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode == 0)
        {
            m_Pots = new List<PotInfo>(net.resp.arrPotInfo);
            Refresh();
        }
    }

    private void GardenInfoNoti(object noti_)
    {
        RLSGardenInfoNoti noti = (RLSGardenInfoNoti)noti_;
        if (noti.nRoleID != SingletonMonoBehaviour<RoleManager>.instance.RoleId)
        {
            return;
        }
        m_Pots = new List<PotInfo>(noti.arrPotInfo);
        Refresh();
    }

    /// <summary>
    /// Sends the request made for the id of the pot at index; an answer without error plays shown
    /// on the pot and asks for the pots again.
    /// </summary>
    private IEnumerator PotReq<TReq, TResp>(int index, Func<uint, TReq> make, Action<int> shown)
        where TReq : ProtoBuf.IReq
        where TResp : ProtoBuf.IResp
    {
        if (index < 0 || index >= m_Pots.Count)
        {
            yield break;
        }
        WaitForResp<TReq, TResp> net = new WaitForResp<TReq, TResp>(make(m_Pots[index].id), true);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error != null)
        {
            yield break;
        }
        if (net.resp.nErrorCode != 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(net.resp.nErrorCode));
            yield break;
        }
        if (Panel() != null)
        {
            shown(index);
        }
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GardenInfo());
    }

    private IEnumerator Req_AddPot(int index)
    {
        WaitForResp<RLSGardenAddPotReq, RLSGardenAddPotResp> net = new WaitForResp<RLSGardenAddPotReq, RLSGardenAddPotResp>(new RLSGardenAddPotReq
        {
            nPotID = (uint)index
        }, true);
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);
        if (net.error == null && net.resp.nErrorCode != 0)
        {
            Singleton<MessageBoxManager>.instance.ShowMessage(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(net.resp.nErrorCode));
        }
        else if (net.error == null)
        {
            yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Req_GardenInfo());
        }
    }

    #endregion
}

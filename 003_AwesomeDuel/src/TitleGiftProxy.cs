/*
 * Registers double-cash activities as pages in three activity lists and fills the TitleGift panels
 * when one is shown. RegisterEvent scans ActProxy's activity table once per big type: recharge,
 * regular and open. It registers pages with ActRechangeProxy, ActProxy or ActOpenProxy, with
 * ShowPanel and UpdatePanel as callbacks. Each pass may also set a red point from a PlayerPrefs
 * flag, which ShowPanel clears. ShowPanel records the key in curkey and fills every TitleGift
 * panel it finds; UpdatePanel redraws only for that same key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RALSAVO;

public class TitleGiftProxy : Singleton<TitleGiftProxy> 
{
    /// <summary>
    /// The activity entries last loaded by ShowPanel or UpdatePanel.
    /// </summary>
    List<ActivityAllInfo> info;
    /// <summary>
    /// Key of the page last shown; UpdatePanel compares against it.
    /// </summary>
    ActivityAllInfokey curkey;

    public int DoubelIndex19;
    public int DoubelIndex20;
    public int DoubelIndex21;

    public TitleGiftProxy()
    {
    }
    public void RegisterEvent()
    {
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> kvp in Singleton<ActProxy>.instance.GetActivityAllInfo())
        {
            // First pass: recharge activities, with red point ids offset by 400.
            if (kvp.Key.bigtype != ActBigtype.EActivityRechangeAct)
                continue;

            if (kvp.Value.Count <= 0)
                continue;

            // Entries are judged by the first item's act, so an empty list or a null act is
            // skipped.
            if (kvp.Value[0].act == null)
                continue;
         
            //doubel_cash_act
            if (kvp.Value[0].act.Mode == (int)ActFramekey.doubel_cash_act)
            {
                // The red point is set only for activities with a nonzero Option_7 whose frame is
                // open. The flag "act_"+Option_7 defaults to 1, so the point shows until ShowPanel
                // stores 0. The id is the type plus 400, so type 5 gives 405.
                if (kvp.Value[0].act.Option_7 != 0 && kvp.Value[0].Frameinfo.Open == 1)
                {
                    int valuesa = PlayerPrefs.GetInt("act_" + kvp.Value[0].act.Option_7, 1);

                    Singleton<RedpointProxy>.instance.SetPointInfo(kvp.Key.type +400 , valuesa);
                }
                
                // The page is registered even when the frame isn't open; here only the red point
                // depends on Open.
                ActPageInfo info = new ActPageInfo();
                info.eType = kvp.Key;
                info.path = UIPath.TitleGiftRechange;
                info.ShowPanel = ShowPanel;
                info.UpdateInfo = UpdatePanel;
                Singleton<ActRechangeProxy>.instance.RegisterPage(info);
            }
        }

        // Second pass: regular activities, with red point ids offset by 300.
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> kvp in Singleton<ActProxy>.instance.GetActivityAllInfo())
        {
            if (kvp.Key.bigtype != ActBigtype.EActivity)
                continue;

            if (kvp.Value.Count <= 0)
                continue;

            if (kvp.Value[0].act == null)
                continue;

            //doubel_cash_act
            if (kvp.Value[0].act.Mode == (int)ActFramekey.doubel_cash_act)
            {

                if (kvp.Value[0].act.Option_7 != 0 && kvp.Value[0].Frameinfo.Open == 1)
                {
                    int valuesa = PlayerPrefs.GetInt("act_" + kvp.Value[0].act.Option_7, 1);
                    
                    Singleton<RedpointProxy>.instance.SetPointInfo(kvp.Key.type + 300, valuesa);
                }

                ActPageInfo info = new ActPageInfo();
                info.eType = kvp.Key;
                info.path = UIPath.TitleGiftActive;
                info.ShowPanel = ShowPanel;
                info.UpdateInfo = UpdatePanel;
                Singleton<ActProxy>.instance.RegisterPage(info);
            }
        }

        // Third pass: open activities, with red point ids offset by 600.
        foreach (KeyValuePair<ActivityAllInfokey, List<ActivityAllInfo>> kvp in Singleton<ActProxy>.instance.GetActivityAllInfo())
        {
            if (kvp.Key.bigtype != ActBigtype.EActivityOpen)
                continue;

            if (kvp.Value.Count <= 0)
                continue;

            if (kvp.Value[0].act == null)
                continue;

            //doubel_cash_act
            if (kvp.Value[0].act.Mode == (int)ActFramekey.doubel_cash_act && kvp.Value[0].Frameinfo.Open == 1)
            {
                // Unlike the first two passes, an open activity is registered only when its frame
                // is open, so here only Option_7 decides the red point.
                if (kvp.Value[0].act.Option_7 != 0)
                {
                    int valuesa = PlayerPrefs.GetInt("act_" + kvp.Value[0].act.Option_7, 1);

                    Singleton<RedpointProxy>.instance.SetPointInfo(kvp.Key.type + 600, valuesa);
                }


                ActPageInfo info = new ActPageInfo();
                info.eType = kvp.Key;
                info.path = UIPath.TitleGiftOpen;
                info.ShowPanel = ShowPanel;
                info.UpdateInfo = UpdatePanel;
                Singleton<ActOpenProxy>.instance.RegisterPage(info);
            }
        }
    }
    private void BuyItem(int index)
    { 
    }

    private void ShowPanel(ActivityAllInfokey key)
    {
        curkey = key;
        info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);
        // Viewing the page stores 0 in the flag, so the red point stays off on the next
        // RegisterEvent.
        if (info != null && info.Count > 0)
            PlayerPrefs.SetInt("act_" + info[0].act.Option_7, 0);
        // The red point id is the type plus bigtype times 100, so type 5 with a bigtype value of 3
        // gives 305.
        Singleton<RedpointProxy>.instance.SetPointInfo(key.type + (int)key.bigtype * 100, 0);
        if (info != null)
        {
            // The same content goes to whichever of the three TitleGift panels is open. Each lists
            // every entry's SubTypeDesc from index 0 and shows the timing and titles of the first
            // entry.
            TitleGift panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<TitleGift>(UIPath.TitleGiftOpen);
            if (panel != null)
            {
                panel.ClearScrollView();
                for (int i = 0; i < info.Count; i++)
                {
                    panel.SetScrollViewLabel(info[i].act.SubTypeDesc, 5, Color.white, 24, UIWidget.Pivot.Left);
                }
                panel.SetActInfo(info[0].Frameinfo.EndTime, info[0].Frameinfo.StartTime, info[0].act.Mainttl, info[0].act.Subttl, info[0].act.Title);
                panel.SetRechange(key.bigtype == ActBigtype.EActivityRechangeAct);
            }

            TitleGift panel2 = SingletonBehaviour<UIManager>.instance.GetPanelComp<TitleGift>(UIPath.TitleGiftActive);
            if (panel2 != null)
            {
                panel2.ClearScrollView();
                for (int i = 0; i < info.Count; i++)
                {
                    panel2.SetScrollViewLabel(info[i].act.SubTypeDesc, 5, Color.white, 24, UIWidget.Pivot.Left);
                }
                panel2.SetActInfo(info[0].Frameinfo.EndTime, info[0].Frameinfo.StartTime, info[0].act.Mainttl, info[0].act.Subttl, info[0].act.Title);
                panel2.SetRechange(key.bigtype == ActBigtype.EActivityRechangeAct);
            }

            TitleGift panel3 = SingletonBehaviour<UIManager>.instance.GetPanelComp<TitleGift>(UIPath.TitleGiftRechange);
            if (panel3 != null)
            {
                panel3.ClearScrollView();
                for (int i = 0; i < info.Count; i++)
                {
                    panel3.SetScrollViewLabel(info[i].act.SubTypeDesc, 5, Color.white, 24, UIWidget.Pivot.Left);
                }
                panel3.SetActInfo(info[0].Frameinfo.EndTime, info[0].Frameinfo.StartTime, info[0].act.Mainttl, info[0].act.Subttl, info[0].act.Title);
                panel3.SetRechange(key.bigtype == ActBigtype.EActivityRechangeAct);
            }
        }
    }

    private void UpdatePanel(ActivityAllInfokey key)
    {
        // Redraws only for the page last shown; other keys are ignored.
        if (curkey.bigtype == key.bigtype && curkey.type == key.type)
        {
            info = Singleton<ActProxy>.instance.GetListActivityAllInfo(key, true);

            if (info != null)
            {
                TitleGift panel3 = SingletonBehaviour<UIManager>.instance.GetPanelComp<TitleGift>(UIPath.TitleGiftRechange);
                if (panel3 != null)
                {
                    panel3.ClearScrollView();
                    // Labels start at index 1 here, so the first entry's description is left out,
                    // and the act times and titles are not reset.
                    for (int i = 1; i < info.Count; i++)
                    {
                        panel3.SetScrollViewLabel(info[i].act.SubTypeDesc, 5, Color.white, 24, UIWidget.Pivot.Left);
                    }
                }

                TitleGift panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<TitleGift>(UIPath.TitleGiftOpen);
                if (panel != null)
                {
                    panel.ClearScrollView();
                    for (int i = 1; i < info.Count; i++)
                    {
                        panel.SetScrollViewLabel(info[i].act.SubTypeDesc, 5, Color.white, 24, UIWidget.Pivot.Left);
                    }
                }

                TitleGift panel2 = SingletonBehaviour<UIManager>.instance.GetPanelComp<TitleGift>(UIPath.TitleGiftActive);
                if (panel2 != null)
                {
                    panel2.ClearScrollView();
                    for (int i = 1; i < info.Count; i++)
                    {
                        panel2.SetScrollViewLabel(info[i].act.SubTypeDesc, 5, Color.white, 24, UIWidget.Pivot.Left);
                    }
                }
            }
        }
        
    }
}

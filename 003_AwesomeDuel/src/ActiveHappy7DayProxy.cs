/*
 * Tracks a seven-day login reward activity. RegisterEvent checks that the activity frame is open,
 * then adds the carnival menu, may register a hint, and subscribes to activity updates. ShowPanel
 * opens the panel on a tab taken from the first day's data, and selectType fills that panel for
 * one day type. keyType remembers the tab so that later updates redraw the same one.
 * CheckReceiveState rebuilds the per-day claimable counts in days and the red point total, and
 * several methods overwrite m_LoginDay from item data.
 */
using RALSAVO;
using System.Collections.Generic;
public class ActiveHappy7DayProxy : Singleton<ActiveHappy7DayProxy> {
    public int m_LoginDay = 0;
    public int Close7dayAct;
    public int IsOpen7day = 0;
    public int keyType = 1;

    public List<int> days = new List<int>();

    public ActiveHappy7DayProxy() { }

    public void RegisterEvent()
    {
        var key = new ActivityAllInfokey();
        key.bigtype = ActBigtype.EActivity7Day;
        key.type = 1;
        // Only type 1 of the seven-day activity is checked; a missing frame or an Open value other
        // than 1 leaves the menu, hint and update handler unregistered.
        var frame = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);

        if (frame == null || frame.Open != 1)
        {
            return;
        }

        if (Singleton<ActProxy>.instance.actInfoSate)
        {
            AddNotic();
        }
        SingletonMonoBehaviour<WorldMapManager>.instance.AddMenu(WorldMapManager.MenuType.Carnival);
        // From here on, activity updates redraw the selected tab through upDateActInfo.
        Singleton<ActProxy>.instance.activeUpdate += upDateActInfo;
        CheckReceiveState();
    }

    private void CheckReceiveState()
    {
        int canReceiveCount = 0;

        // days is rebuilt as seven zeros, so day types with no items report 0; index i-1 holds day
        // type i.
        days.Clear();

        for (int i = 0; i < 7; i++)
        {
            days.Add(0);
        }

        for (int i = 1; i <= 7; i++)
        {

            int state = 0;
            var list = Singleton<ActProxy>.instance.GetItemList(ActBigtype.EActivity7Day, i);

            if (list == null || list.Count == 0)
            {
                days[i - 1] = state;
                continue;
            }

            // This is reassigned for every non-empty list, so after the loop it holds the value
            // from the last such day type.
            m_LoginDay = list[0].option_1 + 1;

            foreach (var item in list)
            {
                // Only drawable items whose Type does not pass the login day count. Example:
                // option_1 of 2 gives m_LoginDay 3, so drawable items of Type 1 to 3 count and one
                // of Type 4 does not.
                if (item.State == ActivityState.ACTIVITYDRAW && m_LoginDay >= item.Type)
                {
                    state++;
                    canReceiveCount++;
                }
            }

            days[i - 1] = state;
        }

        // The total over all seven days is written to red point 16.
        Singleton<RedpointProxy>.instance.SetPointInfo(16, canReceiveCount);

    }

    private bool CheckAddNoticState()
    {
        for (int i = 1; i <= 7; i++)
        {
            var list = Singleton<ActProxy>.instance.GetItemList(ActBigtype.EActivity7Day, i);
            if (list == null || list.Count == 0)
            {
                continue;
            }
            m_LoginDay = list[0].option_1 + 1;
            foreach (var item in list)
            {
                // Unlike CheckReceiveState, ALLOWGET also qualifies and the login day is not
                // compared, so the first such item in any list returns true.
                if (item.State == ActivityState.ACTIVITYDRAW || item.State == ActivityState.ALLOWGET)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public void ShowPanel()
    {
        var list = Singleton<ActProxy>.instance.GetItemList(ActBigtype.EActivity7Day, 1);
        if (list == null || list.Count == 0)
        {
            return;
        }
        // The first day's option_1 plus one picks the opening tab; an empty list means the panel
        // is not opened.
        keyType = list[0].option_1 + 1;

        SingletonBehaviour<UIManager>.instance.AddPanelStartAsync<ActiveHappy7DayPanel>(UIPath.ActiveHappy7DayPanel,(panel)=>{
            // Runs in the load callback because selectType only fills a panel that GetPanelComp
            // can already find.
            selectType(keyType,true);
            panel.SetIndex(keyType);
        });
    }

    public void selectType(int type, bool isReset = true)
    {
        // Stored even when the panel is closed, so the next update or ShowPanel reuses it.
        keyType = type;
        var panel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ActiveHappy7DayPanel>(UIPath.ActiveHappy7DayPanel);
        if (panel != null)
        {
            var key = new ActivityAllInfokey();
            key.bigtype = ActBigtype.EActivity7Day;
            key.type = type;
            var frame = Singleton<ActProxy>.instance.GetActivityFrameInfo(key);
            // Frame, item list and config entries must all exist; if any is missing, the panel
            // keeps its previous contents.
            if (frame == null)
            {
                return;
            }

            var list = Singleton<ActProxy>.instance.GetItemList(ActBigtype.EActivity7Day, type);
            if (list == null || list.Count == 0)
            {
                return;
            }

            var actinfoList = Singleton<ActConfigTable>.instance.GetItemList(1u, (uint)type);
            if (actinfoList == null || actinfoList.Count== 0)
            {
                return;
            }

            m_LoginDay = list[0].option_1 + 1;

            panel.initview(list,frame,actinfoList,isReset);
            panel.SetActInfo(frame.EndTime,frame.StartTime,actinfoList[0].Mainttl,actinfoList[0].Subttl);

            Close7dayAct = frame.EndTime;
            IsOpen7day = frame.Open;
            // days must be fresh before SetDay reads it. CheckReceiveState also reassigns
            // m_LoginDay, so SetDay gets the value from the last non-empty day list.
            CheckReceiveState();
            panel.SetDay(m_LoginDay, days);
        }
    }

    private void upDateActInfo(ActivityAllInfokey key)
    {
        // The key is ignored, so any activity update redraws the selected tab without a reset.
        selectType(keyType,false);
    }

    private void AddNotic()
    {

        if (!Singleton<HintProxy>.instance.IsHave(NoticType.Day7))
        {
            // The Day7 hint is added only when none exists, some reward is drawable or allowed,
            // and the total login count is not 1.
            if (CheckAddNoticState() && SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.privateInfo.privateInfo.nTotalLoginCount != 1)
            {
                Happy7DayHint data = new Happy7DayHint();
                data.m_eHintType = NoticType.Day7;
                Singleton<HintProxy>.instance.Register(data);
            }

        }
    }
}

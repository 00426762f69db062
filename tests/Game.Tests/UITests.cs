using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("player loop")]
public class UITests
{
    [Fact]
    public void GuildEventListRecyclesItsRowsAsTheListScrollsAndReportsTheBottom()
    {
        GuildEventList list = null;
        UIScrollView scroll = null;
        PlayerLoop.LayOut(() =>
        {
            var view = new GameObject("ScrollView");
            var panel = view.AddComponent<UIPanel>();
            panel.baseClipRegion = new Vector4(0f, -100f, 300f, 200f);
            scroll = view.AddComponent<UIScrollView>();
            scroll.movement = UIScrollView.Movement.Vertical;
            var wrapGo = new GameObject("Events");
            wrapGo.transform.parent = view.transform;
            for (int i = 0; i < 5; ++i)
            {
                var row = new GameObject("row" + i);
                row.transform.parent = wrapGo.transform;
                row.AddComponent<UISprite>();
                foreach (string name in new[] { "time", "event" })
                {
                    var label = new GameObject(name);
                    label.transform.parent = row.transform;
                    label.AddComponent<UILabel>();
                }
            }
            var wrap = wrapGo.AddComponent<UIWrapContentEx>();
            wrap.itemYSpace = 50;
            list = view.AddComponent<GuildEventList>();
            list.m_EventList = wrap;
        });

        var shown = new List<int[]>();
        bool? bottom = null;
        System.Action<int, int> show = (index, last) =>
        {
            shown.Add(new[] { index, last });
            list.SetEventItem(index, "t" + index, "event " + index);
        };
        System.Action<bool> onBottom = b => bottom = b;
        System.Action<bool> onTop = b => { };
        GuildEventList.Action_ShowEventItem += show;
        GuildEventList.Action_EventBottom += onBottom;
        GuildEventList.Action_EventTop += onTop;
        try
        {
            list.InitWidgets();
            list.SetEventsSize(20, true);
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, shown.ConvertAll(s => s[0]));
            Assert.False(bottom);

            // 800 pixels down: the last four of twenty 50-pixel rows fill the 200-pixel clip.
            shown.Clear();
            scroll.MoveRelative(new Vector3(0f, 800f, 0f));
            Assert.Equal(new[] { 15, 16, 17, 18, 19 }, shown.ConvertAll(s => s[0]));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, shown.ConvertAll(s => s[1]));
            Assert.True(bottom);
            Transform row0 = list.m_EventList.transform.GetChild(0);
            Assert.Equal("event 15", row0.Find("event").GetComponent<UILabel>().text);
            Assert.Equal(-750f, row0.localPosition.y);
        }
        finally
        {
            GuildEventList.Action_ShowEventItem -= show;
            GuildEventList.Action_EventBottom -= onBottom;
            GuildEventList.Action_EventTop -= onTop;
        }
    }
}

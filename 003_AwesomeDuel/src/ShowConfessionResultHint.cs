/*
 * Opens one of four result panels chosen by ResultType, passing itself as UIData so the panel can
 * read FromName and ToName. Only the BreakLover and Divorce results call HintProxy.ShowNext here.
 */
using UnityEngine;

public class ShowConfessionResultHint : HintBase
{ 
    private string fromName;
    private string toName;
    public ResultType mResultType;
    public ShowConfessionResultHint(string mFromName, string mToName, ResultType resultType)
    {
        fromName = mFromName;
        toName = mToName;
        mResultType = resultType;
    }

    public string FromName
    {
        get
        {
            return fromName;
        }
    }

    public string ToName
    {
        get
        {
            return toName;
        }
    }
    public override void Show()
    {
        base.Show();
        switch (mResultType)
        {
            case ResultType.ConfessionSuccess:
                // The success and GoodManCard cases leave ShowNext uncalled.
                SingletonBehaviour<UIManager>.instance.AddPanelAsync<ShowConfessionResultHint>(UIPath.LoverConfessionSucessPanel, new UIData<ShowConfessionResultHint>(this));
                break;
            case ResultType.GoodManCard:
                SingletonBehaviour<UIManager>.instance.AddPanelAsync<ShowConfessionResultHint>(UIPath.LoverConfessionFailPanel, new UIData<ShowConfessionResultHint>(this));
                break;
			case ResultType.BreakLover:
                SingletonBehaviour<UIManager>.instance.AddPanelAsync<ShowConfessionResultHint>(UIPath.BreakLoverPanel, new UIData<ShowConfessionResultHint>(this));
                // Called straight after the async panel request, without waiting for the panel.
                Singleton<HintProxy>.instance.ShowNext();
                break;
            case ResultType.Divorce:
                SingletonBehaviour<UIManager>.instance.AddPanelAsync<ShowConfessionResultHint>(UIPath.DivorcePanel, new UIData<ShowConfessionResultHint>(this));
                Singleton<HintProxy>.instance.ShowNext();
                break;
        }
    }

    public enum ResultType
    {
        ConfessionSuccess,
        GoodManCard,
		BreakLover,
        Divorce,
        /// <summary>
        /// An alias sharing Divorce's value of 3, so the Divorce case also handles it. A value
        /// outside 0 to 3 matches no case and shows nothing.
        /// </summary>
        BreakMarray = Divorce
    }
}

using UnityEngine;

/// <summary>
/// The recharge activities panel: a wrap list of activities whose rows ActRechangeProxy fills on
/// Action_ShowActivityItem; a click on a row raises Action_ActivitySelected, closing Action_Exit,
/// destroying Action_Destroy.
/// </summary>
public class ActivityRechangePanel : BaseDialogPanel
{
    public static event System.Action Action_Destroy;
    public static event System.Action Action_Exit;
    public static event System.Action<int> Action_ActivitySelected;
    public static event System.Action<int, int> Action_ShowActivityItem;

    public UIWrapContentEx m_ActivityList;

    protected override void Awake()
    {
        base.Awake();
        if (m_ActivityList != null) m_ActivityList.onInitializeItem = OnActivityItem;
    }

    void OnActivityItem(GameObject go, int realIndex, int rowIndex)
    {
        UserData.Get(go).obj = realIndex;
        UIEventListener.Get(go).onClick = delegate(GameObject clicked)
        {
            if (Action_ActivitySelected != null) Action_ActivitySelected((int)UserData.Get(clicked).obj);
        };
        if (Action_ShowActivityItem != null) Action_ShowActivityItem(realIndex, rowIndex);
    }

    public override void Close()
    {
        if (Action_Exit != null) Action_Exit();
        base.Close();
    }

    void OnDestroy()
    {
        if (Action_Destroy != null) Action_Destroy();
    }
}

/*
 * A dialog where the player picks one of two choices, NewProcType.newHand or oldHand, and confirms
 * it with an ok button. Awake finds the three clickable children and routes all of them to one
 * OnClick handler, graying ok until a choice is made. Picking a choice stores it in _type and
 * switches which of the two public sprites is shown. Ok then raises the static
 * Action_NewProcSelect with that choice and destroys the panel.
 */
using System;
using UnityEngine;

public class NewProcess : BaseDialogPanel
{
    /// <summary>
    ///  事件 
    /// </summary>
    public static event Action<NewProcType> Action_NewProcSelect;

    NewProcType _type = NewProcType.none;
    GameObject newhand, oldhand, ok;
    public UISprite newhand__, oldhand__;
    UILabel desc;
    protected override void Awake()
    {
        newhand = transform.Find("xinshou/value").gameObject;
        oldhand = transform.Find("dashen/value").gameObject;
        ok = transform.Find("ok").gameObject;
        desc = transform.Find("desc").GetComponent<UILabel>();
        UIEventListener.Get(newhand).onClick = OnClick;
        UIEventListener.Get(oldhand).onClick = OnClick;
        UIEventListener.Get(ok).onClick = OnClick;
        UIGrayWidget item = UIGrayWidget.Get(ok);
        item.Gray = true;
    }
    public void SetDesc(string strDesc)
    {
        desc.text = strDesc;
    }
    void OnClick(GameObject go)
    {
        if (go == newhand)
        {
            _type = NewProcType.newHand;
            UIGrayWidget item = UIGrayWidget.Get(ok);
            item.Gray = false;
            newhand__.enabled = true;
            oldhand__.enabled = false;

        }
        else if (go == oldhand)
        {
            _type = NewProcType.oldHand;
            UIGrayWidget item = UIGrayWidget.Get(ok);
            item.Gray = false;
            newhand__.enabled = false;
            oldhand__.enabled = true;
        }
        else if (go == ok)
        {
            // Until one of the two options has been clicked, _type stays none, so ok does nothing.
            if (_type == NewProcType.none)
                return;
            Action_NewProcSelect(_type);
            ExitPanel();
        }
    }

    void ExitPanel()
    {
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.GuildPanel, false);
    }
}

/*
 * Shows an activity notice whose textures load from fixed icon paths. The close button only closes
 * the notice; the see button closes it and opens the recharge activity panel.
 */
using RALSAVO;
using UnityEngine;

public class InformationPanel : BaseDialogPanel
{
    public UITexture bg;  
    public UITexture ttl;  
    public UITexture btn;  


    public GameObject btnclose;
    public GameObject BtnSee;

    protected override void Awake()
    {
        base.Awake();
        // This = assignment clears any earlier click listeners on BtnSee, so it must come before
        // the += below that adds the closing delegate.
        UIEventListener.Get(BtnSee.gameObject).onClick = OnClick;
        UISetUITexturePath.Get(bg.gameObject).SetPath("Icon/activity/di_1", true);
        UISetUITexturePath.Get(ttl.gameObject).SetPath("Icon/activity/zi_1", true);
        UISetUITexturePath.Get(btn.gameObject).SetPath("Icon/activity/btn", true);

        UIEventListener.Get(btnclose).onClick += delegate(GameObject go) 
        {
            Close();
        };
        UIEventListener.Get(BtnSee).onClick += delegate(GameObject go)
        {
            Close();
            Singleton<ActRechangeProxy>.instance.ShowActivityPanel(new ActivityAllInfokey(ActBigtype.EActivityRechangeAct, 8));
        };
    }

    public void SetInfo(UnLockListVo info, NoticType type)
    {

    }


    void OnClick(GameObject go)
    {
    }

    /// <summary>
    /// Asks the hint proxy to show the next hint once the panel has closed.
    /// </summary>
    public override void Close()
    {
        base.Close();
        Singleton<HintProxy>.instance.ShowNext(true);
    }
}

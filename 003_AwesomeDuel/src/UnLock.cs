/*
 * Unlock notice dialog. SetInfo fills the icon, the button text and the module name from an unlock
 * entry and plays a sound. Clicking the button either just closes, or closes and raises
 * Action_UnlockGui so outside code can open the module.
 */
using UnityEngine;
using System;

/// <summary>
/// 解锁界面
/// </summary>
public class UnLock : BaseDialogPanel
{

    private GameObject BtnSee;

    private UnLockListVo taskInfo;
    private uint IsSee;

    public static event Action<LockIndex> Action_UnlockGui;

    protected override void Awake()
    {
        base.Awake();

        // The button is found by its child path, so the prefab must have UICamera/btn.
        BtnSee = this.transform.Find("UICamera/btn").gameObject;
        UIEventListener.Get(BtnSee.gameObject).onClick = OnClick;
    }

    public void SetInfo(UnLockListVo info, NoticType type)
    {
        taskInfo = info;
		IsSee = info.SeeGui;

        UITexture taskIcon = this.transform.Find("UICamera/icon").GetComponent<UITexture>();
        UISetUITexturePath.Get(taskIcon.gameObject).SetPath("Icon/lock/" + taskInfo.Icon, true);
		alvatro.DebugerLog.Log ("Icon/lock/" + taskInfo.Icon);

        this.transform.Find("UICamera/btn/Label").GetComponent<UILabel>().text = info.See;
        this.transform.Find("UICamera/lock/Label").GetComponent<UILabel>().text = info.ModuleName;
        
        SingletonBehaviour<AudioManager>.instance.Play("effect/jiesuo",0);
    }


    private void OnClick(GameObject go)
    {
		// An entry with SeeGui 0 only closes. Any other value destroys the panel, continues the
		// hint queue with false instead of true, and raises the event with the module ID cast to
		// LockIndex.
		if (IsSee == 0) {
			Close ();
		} else {
			SingletonBehaviour<UIManager>.instance.DestroyPanel (UIPath.UnLock_prefabName);
			Singleton<HintProxy>.instance.ShowNext(false);
			Action_UnlockGui ((LockIndex)taskInfo.ModuleID);

		}
    }

    /// <summary>
    /// Close destroys the panel by prefab name rather than calling the base close.
    /// </summary>
    public override void Close()
    {
		SingletonBehaviour<UIManager>.instance.DestroyPanel (UIPath.UnLock_prefabName);
		Singleton<HintProxy>.instance.ShowNext(true);
    }
}

/*
 * Runs a step-by-step guide to the daily-reward buttons on the world map and the cumulative-login
 * panel. Next2 casts the step number to ActiveGuideStep. Most steps record a guide stage with
 * RoleManager, point the GuideProxy marker at a widget's screen position, and attach a click
 * handler to that widget. Each handler advances GuideProxy.step and calls GuideProxy.Next(true).
 * If the panel a step needs is not open, the step sets GuideProxy.curType to TypeNull, which ends
 * the guide. The first step instead plays dialog 2013 and only targets the welfare button once
 * that dialog reaches index 3.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using RALSAVO;

public class ActiveGuide : IGuideImpl 
{
	/// <summary>
	/// The step counter is only read here. Steps advance through GuideProxy.step, which the click
	/// handlers below increment.
	/// </summary>
	public void Next2(ref int step,bool atuoStep)
	{
		// pos and size are shared by every case and are filled through ref by GetWidgetScreenPos
		// before any pointer is shown.
		Vector3 pos = new Vector3();

		Vector2 size = new Vector2();
		switch ((ActiveGuideStep)step)
		{
			
		case ActiveGuideStep.active:
			Singleton<GuideProxy>.instance.DisableGuidePoint(0);

			Singleton<GuideProxy>.instance.TriggerGuidePointScreen( 
				-1, Vector3.zero, Vector3.zero,
				new Vector2(1f, 1f), true );

			SingletonMonoBehaviour<DialogMananger>.instance.CreateDialog(2013, delegate() {
					// The dialog invokes this callback each time it advances. Only at dialog index
					// 3 does it switch to the welfare button; otherwise Next() moves the dialog
					// on.
					if(SingletonMonoBehaviour<DialogMananger>.instance.GetIndex() == 3)
					{
						Singleton<GuideProxy>.instance.TriggerGuidePointScreen( 
							-1, Vector3.zero, Vector3.zero,
							new Vector2(1f, 1f), true );

						WorldMapPanel worldmapPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);
						if( worldmapPanel == null )
						{
							Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
							return;
						}
						// The pointer appears only if the widget's screen position is found, but
						// the click handler below is attached either way.
						if( worldmapPanel.GetWidgetScreenPos( "UI/Btns1/panel/grid/WelfareBtn", ref pos, ref size ) )
						{
							Singleton<GuideProxy>.instance.TriggerGuidePointScreen( 
								0, pos, new Vector3(0f,0f,0f), size, true );
						}
						// The welfare button advances the guide through nextStep3, so the step
						// changes one frame after the click.
						UIEventListener.Get(worldmapPanel.transform.Find("UI/Btns1/panel/grid/WelfareBtn").gameObject).onClick += nextStep3;
						SingletonMonoBehaviour<DialogMananger>.instance.DestroyDialog(2013);
					}
					else
					{
						SingletonMonoBehaviour<DialogMananger>.instance.Next();
					}
					
					}, null, true, true);

			SingletonMonoBehaviour<DialogMananger>.instance.Play(2013, delegate() 
				{
					Singleton<GuideProxy>.instance.TriggerGuideHollowAreaScreen(
						Vector3.zero, new Vector2(3333f,3333f));
				});

			break;

		case ActiveGuideStep.tabel:
			// The stage is recorded before the panel lookup, so it is set even when the guide ends
			// for lack of a panel.
			SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.In_Active_Guide_Open_Tableware, true);
			WorldMapPanel worldmapPanel1 = SingletonBehaviour<UIManager>.instance.GetPanelComp<WorldMapPanel>(UIPath.WorldMapPanel);

			if( worldmapPanel1 == null )
			{
				Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
			}
			else
			{
			if( worldmapPanel1.GetWidgetScreenPos( "UI/Btns1/panel/box/boxPanel/grid/CumulativeLoginBtn", ref pos, ref size ) )
			{
				Singleton<GuideProxy>.instance.TriggerGuidePointScreen( 
					0, pos, new Vector3(0f,0f,0f), size, true );
			}

				UIEventListener.Get(worldmapPanel1.transform.Find("UI/Btns1/panel/box/boxPanel/grid/CumulativeLoginBtn").gameObject).onClick += nextStep;
			}
			break;

		case ActiveGuideStep.receive:
			SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.In_Active_Guide_Receive_Tableware, true);
			ActivityCumulativeLoginPanel cumulativePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<ActivityCumulativeLoginPanel>(UIPath.ActivityCumulativeLogin);

			if( cumulativePanel == null )
			{
				Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
			}
			else
			{
			if( cumulativePanel.GetWidgetScreenPos( "GetBtn", ref pos, ref size ) )
			{
				Singleton<GuideProxy>.instance.TriggerGuidePointScreen( 
					0, pos, new Vector3(0f,0f,0f), size, true );
			}
				UIEventListener.Get(cumulativePanel.transform.Find("GetBtn").gameObject).onClick += nextStep;
			}
			break;

		case ActiveGuideStep.back:
			SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.In_Active_Guide_Receive_Back, true);
			ActivityCumulativeLoginPanel cumulativePanel2 = SingletonBehaviour<UIManager>.instance.GetPanelComp<ActivityCumulativeLoginPanel>(UIPath.ActivityCumulativeLogin);
			if( cumulativePanel2 == null )
			{
				Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
			}
			else
			{
			if( cumulativePanel2.GetWidgetScreenPos( "close", ref pos, ref size ) )
			{
				Singleton<GuideProxy>.instance.TriggerGuidePointScreen( 
					0, pos, new Vector3(0f,0f,0f), size, true );
			}
				UIEventListener.Get(cumulativePanel2.transform.Find("close").gameObject).onClick += nextStep;
			}
			break;
		// This is the last step. It ends the guide, records the finish stage and hands control to
		// the main-task guide.
		case ActiveGuideStep.task:
			Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
			SingletonMonoBehaviour<RoleManager>.instance.SetGuidePoint(GuideStage.In_Active_Guide_Finish, true);
			Singleton<MissionProxy>.instance.CheckMainTaskGuide();
			break;

		}
	}

	/// <summary>
	/// Waits one frame before acting. If the clicked object was destroyed in the meantime, Unity's
	/// null check stops the coroutine without advancing the guide.
	/// </summary>
	IEnumerator nextStep2(GameObject go)
	{
		yield return null;
		if (go == null)
		{
			yield break;
		}
		// This removes nextStep3, so the welfare button no longer advances the guide
		// after the guide moves on.
		UIEventListener.Get(go).onClick -= nextStep3;
		Singleton<GuideProxy>.instance.step++;
		Singleton<GuideProxy>.instance.Next(true);
	}
	public void nextStep3(GameObject go)
	{
		SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(nextStep2(go));
	}

	/// <summary>
	/// Unsubscribes itself first, so a second click on the same widget cannot advance twice. The
	/// step is incremented before Next so that Next sees the new step.
	/// </summary>
	public void nextStep(GameObject go)
	{
	UIEventListener.Get(go).onClick-=nextStep;
		Singleton<GuideProxy>.instance.step++;
		Singleton<GuideProxy>.instance.Next(true);
	}
}

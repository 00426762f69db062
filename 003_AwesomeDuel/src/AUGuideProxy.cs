/*
 * Runs a scripted tutorial round of the rhythm game on top of the shared game panel and its core.
 * ShowGuidePanel opens the guide and game panels and loads a fixed song. It routes the core's
 * round, key and hit-result callbacks into StepResult, CompleteKeyAction and HitResultAction. Each
 * LoadKeyFormScreenPos call sets the current step (3 to 7) and the callback those handlers report
 * to, then arranges the keys, the running ball and the pointing hand. Steps 3 and 5 teach
 * direction keys, steps 4 and 6 teach the beat, and step 7 combines three keys with a timed beat.
 */
using UnityEngine;
using System.Collections;
using RALSAVO;

public class AUGuideProxy : Singleton<AUGuideProxy>
{
    /// <summary>
    /// Seconds into the running-ball animation at which a beat counts as perfect, in unscaled
    /// timing.
    /// </summary>
    private static readonly float _normalRunningBallPerfectTime = 1.76f;
	private static readonly float _runningBallTotalTime = 7.2f;
	/// <summary>
	/// 7.2 / 2.4 = 3. It turns unscaled times into animation seconds, so the perfect moment falls
	/// 1.76 * 3 = 5.28 s after _startTime.
	/// </summary>
	private static readonly float _runningBallPerfectTimeScale = _runningBallTotalTime / 2.4f;
	/// <summary>
	/// The beat hand appears this many seconds ahead of the moment it points at.
	/// </summary>
	private static readonly float _showBeatHandPreTime = 0.2f;
	/// <summary>
	/// Animation time at which the good window opens. It is computed in ShowGuidePanel's async
	/// callback from the core's goodTime, and step 7 reads it.
	/// </summary>
	private static float _runningBallGoodBeginTime;
	/// <summary>
	/// Set on each LoadKeyFormScreenPos call and invoked with the step and 1 for a hit or 0 for a
	/// miss.
	/// </summary>
	private System.Action<int, int> m_CompleteKeyAction;
	/// <summary>
	/// Current tutorial step; it selects the branch in every handler and in KeyNum.
	/// </summary>
	private int m_step;
	/// <summary>
	/// Makes step 7 score its beat only once; reset when step 7 starts.
	/// </summary>
	private bool _currentRoundHitted;
	private float _startTime;
	/// <summary>
	/// Set by RunningBallFinishedAction and cleared by Step4, so steps 4 and 6 ignore round
	/// completion until the ball has finished.
	/// </summary>
	private bool _canUseBeat;
	/// <summary>
	/// Once true, ShowBeatHand does nothing, so a beat hand requested after the step-7 beat was hit
	/// is suppressed.
	/// </summary>
	private bool _beatHitted;
	#region Base
	private SuperiorGuidePanel m_kHandPanel;
	/// <summary>
	/// Number of keys the current step expects: 1 up to step 4, 2 for steps 5 and 6, 3 from step 7
	/// on.
	/// </summary>
	public int KeyNum
	{
		get
		{
			if(m_step <= 4)
			{
				return 1;
			}
			if(m_step <= 6)
			{
				return 2;
			}
			return 3;
		}
	}

	/// <summary>
	/// Hooked as the core's round-complete callback. In step 7 it scores the beat by its distance
	/// from the perfect moment. In steps 4 and 6 it counts the beat as a zero-offset hit once the
	/// ball has finished. It returns early while the game panel is absent.
	/// </summary>
	private void StepResult()
	{
		AuNewBelroraPanel agAnimPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
		if(!agAnimPanel)
		{
			return;
		}
		if(m_step == 7)
		{
			if(!_currentRoundHitted)
			{
				float normalRbAnimWidth = _normalRunningBallPerfectTime * _runningBallPerfectTimeScale;
				float animWidth = Time.time - _startTime;
				// The offset is converted back to unscaled milliseconds. For example, a press 5.58
				// s after _startTime gives abs(5.28 - 5.58) * 1000 / 3 = 100 ms.
				float intervalTime = Mathf.Abs(normalRbAnimWidth - animWidth) * 1000f;
				intervalTime /= _runningBallPerfectTimeScale;
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.SetHitState(true, (int)intervalTime);
				HideGuideHand();
				agAnimPanel.RunningBallRunningTweenToEnd.enabled = false;
				agAnimPanel.runningBall.SetActive(false);
				_currentRoundHitted = true;
				_beatHitted = true;
			}
		}
		else if(m_step == 4 || m_step == 6)
		{
			if(_canUseBeat)
			{
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.SetHitState(true, 0);
				// The match list is emptied so the next step's CompleteKeyAction counts against
				// KeyNum from zero.
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.matchKeys = new System.Collections.ArrayList();
				HideGuideHand();
				if(null != m_CompleteKeyAction)
				{
					m_CompleteKeyAction(m_step, 1);
				}
				Utility.Hide(agAnimPanel.runningBall);
			}
		}
	}
	/// <summary>
	/// Assigned as the guide panel's ShowBeatHandAction. It points the hand at the beat button
	/// unless the step-7 beat was already hit.
	/// </summary>
	private void ShowBeatHand()
	{
		if(!_beatHitted)
		{
			AuNewBelroraPanel agAnimPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
			ShowGuideHand(agAnimPanel.beat.transform);
		}
	}
	/// <summary>
	/// Hooked as the core's success-key callback. It uses the number of matched keys to decide
	/// whether the step is done and where the hand goes next.
	/// </summary>
	private void CompleteKeyAction(int keyId, int ishit)
	{
		AuNewBelroraPanel agAnimPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
		if(m_step == 3 || m_step == 5)
		{
			// Once all expected keys match, the step is reported and the beat, disabled at step
			// start, is turned back on. EnableBeat only runs when a callback is registered.
			if(SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.matchKeys.Count == KeyNum)
			{
				if(null != m_CompleteKeyAction)
				{
					m_CompleteKeyAction(m_step, ishit);
					agAnimPanel.EnableBeat();
				}
			}
			// When fewer keys than KeyNum match, the hand points at hitDown; in step 5 the first
			// key is UP, followed by DOWN.
			if(SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.matchKeys.Count < KeyNum)
			{
				ShowGuideHand(agAnimPanel.hitDown.transform);
			}
		}
		else if(m_step == 7)
		{
			int matchNum = SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.matchKeys.Count;
			// Step 7 walks the hand through DOWN, LEFT and UP in match order. After the third key
			// it schedules the beat hand instead.
			switch(matchNum)
			{
				case 0:
					ShowGuideHand(agAnimPanel.hitDown.transform);
					break;
				case 1:
					ShowGuideHand(agAnimPanel.hitLeft.transform);
					break;
				case 2:
					ShowGuideHand(agAnimPanel.hitUp.transform);
					break;
				case 3:
					float animWidth = Time.time - _startTime;
					// Time left until the good window opens. With goodTime 200 ms the window
					// begins at (1.76 - 0.2) * 3 = 4.68 s, so at animWidth 3.0 the hand is
					// scheduled 4.68 - 3.0 - 0.2 = 1.48 s later.
					float delay = _runningBallGoodBeginTime - animWidth;
					HideGuideHand();
					AUGuidePanel animGuidePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AUGuidePanel>(UIPath.AUGuidePanel, false);
					animGuidePanel.ShowBeatHandDelay(delay - _showBeatHandPreTime);
					break;
			}
		}
	}
	private void RunningBallFinishedAction()
	{
		_canUseBeat = true;
	}
	#endregion
	#region BaseFlow
	/// <summary>
	/// Wires the core callbacks and the hand panel that the step methods use. Both panel setups run
	/// inside async callbacks, so their wiring can complete after this method returns.
	/// </summary>
	public void ShowGuidePanel()
	{
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(UIPath.AUGuidePanel, go => {
		    AUGuidePanel guidePanel = go.GetComponent<AUGuidePanel>();
            string userName = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.Nick;
            guidePanel.m_Role.SetRoleInfo(userName, SingletonMonoBehaviour<RoleManager>.instance.RoleId);
			guidePanel.ShowBeatHandAction = ShowBeatHand;
		});
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(AuNewBelroraPanel.ms_PanelName, go => {
            AuNewBelroraPanel belroRaPanel = go.GetComponent<AuNewBelroraPanel>();
            if(belroRaPanel)
            {
				SongInfo song = new SongInfo
				{
					songID = 61022,
					bpm = 130.0f,
					duration = 179,
					fileName = "0022",
					firstaccent = 20307,
					language = string.Empty,
					level = 4,
					roundCount = 41,
					singerName = "TFBOYS",
					songName = string.Empty,
					type = 134283264,
				};
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.LoadSong(song);
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.StartGameX(true);
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.m_CompleteRoundAction = StepResult;
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.m_SuccessKeyAction = CompleteKeyAction;
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.m_HitResultAction = HitResultAction;
				// Wrong keys trigger nothing in the tutorial.
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.m_FailedKeyAction = (int idx, int hitResult) => {};
				belroRaPanel.RunningBallFinishedAction = RunningBallFinishedAction;
				Utility.Hide(belroRaPanel.uiContainer);
		  	}
			// This line sits outside the component check, so it reads the core's goodTime (in ms)
			// even when the panel component is missing.
			_runningBallGoodBeginTime = (_normalRunningBallPerfectTime - SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.goodTime / 1000.0f) * _runningBallPerfectTimeScale;
		});
		// An existing hand panel is reused; otherwise one is requested and its camera placed 0.02
		// above the game panel's camera.
		m_kHandPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel, false);
		if (m_kHandPanel == null)
		{
			SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.SuperiorGuidePanel);
			m_kHandPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<SuperiorGuidePanel>(UIPath.SuperiorGuidePanel, false);
			AuNewBelroraPanel belroRaPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
			if(belroRaPanel)
			{
				m_kHandPanel.m_kCamera.depth = belroRaPanel.m_kCamera.depth + 0.02f;
			}
		}
		_beatHitted = false;
	}
	/// <summary>
	/// Hooked as the core's hit-result callback. In step 7 it reports any result other than MISS as
	/// a hit, then hides the buttons and background and plays the running container's fade.
	/// </summary>
	private void HitResultAction(RoundHitState hitState)
	{
		AuNewBelroraPanel agAnimPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
		if(m_step == 7)
		{
			if(hitState != RoundHitState.MISS)
			{
				m_CompleteKeyAction(m_step, 1);
			}
			else
			{
				m_CompleteKeyAction(m_step, 0);
			}
			HideGuideHand();
			agAnimPanel.btns.SetActive(false);
			agAnimPanel.FadeRunningContainer.resetOnPlay = true;
			agAnimPanel.FadeRunningContainer.Play(false);
			agAnimPanel.bigBG.gameObject.SetActive(false);
		}
	}
	public void SetScore(int score)
	{
		AUGuidePanel guidePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AUGuidePanel>(UIPath.AUGuidePanel, false);
		if(guidePanel == null)
		{
			return;
		}
		guidePanel.m_Role.SetScore(score.ToString());
	}
	public void ExitGuidePanel()
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.AUGuidePanel, false);
	}
    /// <summary>
    /// Clears the shared guide type, reports the key result and removes that key's marker from the
    /// guide panel.
    /// </summary>
    private void CompleteKey(int index, int result)
    {
        Singleton<GuideProxy>.instance.curType = GuideType.TypeNull;
        if (null != m_CompleteKeyAction)
        {
            m_CompleteKeyAction(index, result);           
        }
        AUGuidePanel guidePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AUGuidePanel>(UIPath.AUGuidePanel, false);
        if(null != guidePanel)
        {
            guidePanel.DestroyOSUKey(index);
        }
    }
    #endregion
	/// <summary>
	/// Shared setup for steps 4 and 6. It starts the running ball, blocks beat scoring until the
	/// ball finishes, disables the direction keys and schedules the beat hand 1.76 - 0.2 = 1.56 s
	/// later.
	/// </summary>
	private void Step4()
	{
		AuNewBelroraPanel ag = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
		ag.RunRunningBall();
		_canUseBeat = false;
		ag.DirectionKeyEnabled = false;
		HideGuideHand();
		AUGuidePanel guidePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AUGuidePanel>(UIPath.AUGuidePanel, false);
		guidePanel.ShowBeatHandDelay(_normalRunningBallPerfectTime - _showBeatHandPreTime);
	}
	/// <summary>
	/// Entry point for each step; index becomes m_step and completeKeyAction becomes the reporting
	/// callback.
	/// </summary>
	public void LoadKeyFormScreenPos(int index, bool guide, bool step, System.Action<int> perfectAction, System.Action<int, int> completeKeyAction)
	{
		AuNewBelroraPanel ag = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
		m_CompleteKeyAction = completeKeyAction;
		m_step = index;
		// Steps 3 and 5 show a teaching round with the given keys, disable the beat until every
		// key matches, and point at the first key.
		if(index == 3)
		{
			ag.ShowTeachRound(index, AUKeyTypeEnum.LEFT, AUKeyTypeEnum.NONE, AUKeyTypeEnum.NONE);
			ag.DisableBeat();
			ShowGuideHand(ag.hitLeft.transform);
			ag.DirectionKeyEnabled = true;
		}
		else if(index == 4)
		{
			Step4();
		}
		else if(index == 5)
		{
			ag.ShowTeachRound(index, AUKeyTypeEnum.UP, AUKeyTypeEnum.DOWN, AUKeyTypeEnum.NONE);
			ag.DisableBeat();
			ShowGuideHand(ag.hitUp.transform);
			ag.DirectionKeyEnabled = true;
		}
		else if(index == 6)
		{
			Step4();
		}
		else if(index == 7)
		{
			ag.uiContainer.SetActive(true);
			ag.TeachStep7();
			// The panel's Teach7Delay is added, so the elapsed times in StepResult and
			// CompleteKeyAction are measured from after that delay.
			_startTime = Time.time + ag.Teach7Delay;
			// A fresh match list and cleared flags make step 7 count keys and score the beat from
			// scratch.
			SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.matchKeys = new System.Collections.ArrayList();
			_currentRoundHitted = false;
			ag.DirectionKeyEnabled = true;
			_beatHitted = false;
		}
	}
	public void StepKey(int index)
	{
	}

	public void SetRoleActive(bool active)
	{
		AUGuidePanel guidePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AUGuidePanel>(UIPath.AUGuidePanel, false);
		if(guidePanel == null)
		{
			return;
		}

		guidePanel.SetRoleActive(active);
	}

	/// <summary>
	/// Removes the keys, the guide panel and the game panel; the hand panel is left as it is.
	/// </summary>
	public void Over()
	{
		AUGuidePanel guidePanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AUGuidePanel>(UIPath.AUGuidePanel, false);
		if(guidePanel != null)
		{
			guidePanel.DestroyAllKey();
		}
		ExitGuidePanel();
		SingletonBehaviour<UIManager>.instance.DestroyPanel(AuNewBelroraPanel.ms_PanelName, false);
	}

	/// <summary>
	/// Practice mode loads the same song with 5 rounds and passes each round's hit state to the
	/// caller as its integer value.
	/// </summary>
	public void TrainStart(System.Action<int> roundResultAction)
	{
		SingletonBehaviour<UIManager>.instance.AddPanelStartAsync(AuNewBelroraPanel.ms_PanelName, go => {
            AuNewBelroraPanel belroRaPanel = go.GetComponent<AuNewBelroraPanel>();
            if(belroRaPanel)
            {
				SongInfo song = new SongInfo
				{
					songID = 61022,
					bpm = 130.0f,
					duration = 40,
					fileName = "0022",
					firstaccent = 4000,
					language = string.Empty,
					level = 4,
					roundCount = 5,
					singerName = "TFBOYS",
					songName = string.Empty,
					type = 134283264,
				};
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.LoadSong(song);
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.StartGameXX();
				SingletonMonoBehaviour<AuNewBelroraManager>.instance.core.m_HitResultAction = state => {
					roundResultAction((int)state);
				};				
		  	}
		});
	}

	/// <summary>
	/// Moves hand point 0 to the widget's screen position, forwarding posDuration. Nothing happens
	/// without the game panel or when the widget's screen position cannot be found.
	/// </summary>
	public void ShowGuideHand(Transform transform, float posDuration = 0.0f)
	{
		AuNewBelroraPanel belroRaPanel = SingletonBehaviour<UIManager>.instance.GetPanelComp<AuNewBelroraPanel>(AuNewBelroraPanel.ms_PanelName, false);
		if(belroRaPanel != null)
		{
			// The hand camera is kept 0.02 above the game panel's camera so the hand draws on top.
			m_kHandPanel.m_kCamera.depth = belroRaPanel.m_kCamera.depth + 0.02f;
			m_kHandPanel.m_kCamera.enabled = true;
			Vector2 screenWidgetSize = new Vector2();
			Vector3 screenPos = new Vector3();
			if (BasePanel.GetWidgetScreenPos(transform, ref screenPos, ref screenWidgetSize, null))
			{
				m_kHandPanel.TriggerPointScreen(0, screenPos, Vector3.zero, true, posDuration);
			}
		}
	}

	private void HideGuideHand()
	{
		// Point 0 is the same index that ShowGuideHand triggers.
		m_kHandPanel.DisablePoint(0);
	}
}

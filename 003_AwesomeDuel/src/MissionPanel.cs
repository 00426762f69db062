/*
 * Hosts the mission map: a swipeable background, a star total and bar, treasure chests, and one
 * MissionLevel per stage, loaded on demand. Quick horizontal swipes and treasure clicks are
 * reported through static events. Loaded stages are cached in m_Stages by stage number.
 * m_CurStageCom, the stage most recently loaded or moved in, is what ShowEntityPosition and
 * PlayEntityAnimation act on. Methods that take a stage number do nothing for a stage that is not
 * loaded, except MoveStageIn, which loads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class MissionPanel : BaseDialogPanel
{
    public GameObject m_ContentRoot = null;
    public UITexture m_BG = null;
    public UICamera m_Camera = null;
    private Vector2 m_StartDragPos;
    private float m_StartDragTime;
    /// <summary>
    /// Found among the children during InitWidgets and used by SetTopMenuName.
    /// </summary>
    private TopMenuTigger m_TopMenu;

    // cur Stage's component
    private MissionLevel m_CurStageCom;

    // Events
    public static event Action<int> Action_StagePage;
    public static event Action<int> Action_StarAward;

    public UILabel m_TotalStar;
    public UISlider m_StarBar;
    public GameObject[] m_Treasures;
    public GameObject[] m_TreasureTags;
    public TweenRotation[] m_TreasureRotation;

    private Dictionary<int, MissionLevel> m_Stages = new Dictionary<int, MissionLevel>();

    public void InitWidgets()
    {
        if (m_Inited)
            return;

        NGUIUtil.SetUITexturePath(m_BG, "Icon/mission/mission_bg1");

		UIEventListener.Get(m_BG.gameObject).onDragStart += delegate(GameObject go)
		{
			m_StartDragPos = UICamera.lastEventPosition;
			m_StartDragTime = Time.time;
		};

		UIEventListener.Get(m_BG.gameObject).onDragEnd += delegate(GameObject go)
		{
			// A swipe counts only if it lasts at most 0.4s and moves at least 50 pixels sideways.
			// For example, 300 to 200 within 0.2s gives diffX 100 and direction -1.
			if (Time.time - m_StartDragTime > 0.4f)
				return;

			Vector2 newDragPos = UICamera.lastEventPosition;

			float diffX = m_StartDragPos.x - newDragPos.x;

			if (Mathf.Abs(diffX) < 50)
				return;
			
			int iDirection = (diffX > 0) ? -1 : 1;
            Action_StagePage(iDirection);
		};

        for (int i = 0; i < m_Treasures.Length; i++)
        {
            // Each treasure stores its array index, and the click handler passes that index to
            // Action_StarAward.
            UserData.Get(m_Treasures[i]).obj = i;
            UIEventListener.Get(m_Treasures[i]).onClick += delegate(GameObject go)
            {
                int index = (int)UserData.Get(go).obj;
                Action_StarAward(index);
            };
        }

        m_TopMenu = GetComponentInChildren<TopMenuTigger>();

        m_Inited = true;
    }

    public void SetTeasureInfo(int index, bool enableTween, bool showTag)
    {
        // An index beyond the rotation array is ignored. Turning the tween off also resets the
        // chest to zero rotation, and the tag array is bounds-checked separately.
        if (index < 0 || index >= m_TreasureRotation.Length)
            return;

        this.m_TreasureRotation[index].enabled = enableTween;

        if(!enableTween)
            this.m_TreasureRotation[index].transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        BoxCollider collider = m_TreasureRotation[index].GetComponent<BoxCollider>();
        if (index < 0 || index >= this.m_TreasureTags.Length)
            return;

        this.m_TreasureTags[index].SetActive(showTag);
    }

    public void SetTotalStar(string star)
    {
        m_TotalStar.text = star;
    }

    public void SetStarBar(float value)
    {
        m_StarBar.value = value;
    }

    private void LoadMissionLevel(int iStage)
    {
        if (!m_Stages.ContainsKey(iStage))
        {
            // Stages 1 to 4 use their own template. Later stages map through iStage % 4 + 1: stage
            // 5 uses template 2 and stage 8 uses template 1.
            string missionLevelName = "MissionLevel" + ((iStage <= 4) ? iStage : (iStage % 4 + 1));
            GameObject missionLevelTemplate = Singleton<ResourceManager>.instance.LoadForFile("assets/customassets/UI/Mission/" + missionLevelName, missionLevelName);
            if (missionLevelTemplate == null)
            {
                return;
            }

            // The template is instantiated under the content root, its levels are built, and it is
            // cached so later calls reuse it.
            var prefab = NGUITools.AddChild(m_ContentRoot, missionLevelTemplate);
            prefab.name = missionLevelName;

            MissionLevel missionPrefab = prefab.GetComponent<MissionLevel>();
            missionPrefab.InitWidgets(m_Camera);

            m_Stages.Add(iStage, missionPrefab);
        }

        if (m_Stages.ContainsKey(iStage))
        {
            // The 0.01s MoveIn centres the stage almost at once and makes it current.
            m_Stages[iStage].MoveIn(1, 0.01f);
            m_CurStageCom = m_Stages[iStage];
        }
        else
        {
            m_CurStageCom = null;
        }
    }

    public void ShowEntityPosition(int level)
    {
        if (m_CurStageCom == null)
            return;

        m_CurStageCom.SetEntity(level);
    }

    public void PlayEntityAnimation(string anim)
    {
        if (m_CurStageCom == null)
            return;

        m_CurStageCom.PlayEntityAnimation(anim);
    }

    public void ResetLevels(int iStage)
    {
        if (!m_Stages.ContainsKey(iStage))
        {
            return;
        }

        m_Stages[iStage].ResetLevels();
    }

    public void SetLevelState(int iStage, int iLevelIndex, int starCount, bool enable, string bkSprite, string namex)
    {
        if (!m_Stages.ContainsKey(iStage))
        {
            return;
        }

        m_Stages[iStage].SetLevel(iLevelIndex, starCount, enable, bkSprite, namex);
    }

    public void MoveStageOut(int iStage, int iDirection, float duration = 0.3f)
    {
        if (!m_Stages.ContainsKey(iStage))
        {
            return;
        }

        m_Stages[iStage].MoveOut(iDirection, duration);
    }

    public void MoveStageIn(int iStage, int iDirection, float duration = 0.3f)
    {
        if (!m_Stages.ContainsKey(iStage)) // not inited
        {
            LoadMissionLevel(iStage);
        }

        // The stage is still missing here only when its template failed to load.
        if (!m_Stages.ContainsKey(iStage))
        {
            return;
        }

        m_Stages[iStage].MoveIn(iDirection, duration);
        m_CurStageCom = m_Stages[iStage];

		// The top menu shows the stage name, or "UnKnown" when no stage info exists, after a 0.1s
		// delay.
		StageInfoReader.TInfo stage = StageInfoReader.instance.GetItem(iStage);
		StartCoroutine(SetTopMenuName((stage != null) ? stage.name : "UnKnown", 0.1f));
    }

	IEnumerator SetTopMenuName(string name, float delay)
	{
		yield return new WaitForSeconds(delay);
		m_TopMenu.SetDialogName2(name);
	}

    protected override void Awake()
    {
        base.Awake();
        InitWidgets();
    }
}

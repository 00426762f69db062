/*
 * Builds and animates one stage map of mission levels. InitWidgets scans m_LevelRoot for slots
 * named 1, 2, 3 and so on, places a level button in each slot, and draws a line from the previous
 * slot. It collects the widgets into m_Missions, whose list index is the level index that every
 * other method uses. SetLevel fills and tweens one level, and ResetLevels hides them all.
 * SetEntity creates a monster the first time and parks it on a level, and PlayEntityAnimation
 * keeps it cycling idle animations through a coroutine. MoveIn and MoveOut slide the whole map
 * 1200 units sideways.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class MissionLevel : MonoBehaviour
{
    /// <summary>
    /// Holds the widgets of one level button, plus the line that joins it to the previous level.
    /// The first level has no line.
    /// </summary>
    public class MissionInfo
    {
        public GameObject root = null;

        public UISprite rootBG = null;
        public UILabel id = null;
        public UISprite[] stars = null;
        public TweenScale tweenLevelScale = null;
        public UIPlayTween tweenLevelPlay = null;

        public TweenAlpha tweenLineAlpha = null;
        public UIPlayTween tweenLinePlay = null;
        public UISprite line = null;
    }
    
    // Events
    public static event Action<int> Action_ClickLevel;
    public GameObject m_LevelPrefab = null;
    public GameObject m_LevelRoot = null;
    public UIPlayTween m_TweenPlay = null;
    public TweenPosition m_TweenPos = null;
    public GameObject m_LinePrefab = null;

    public UITexture m_BG = null;
  
    /// <summary>
    /// Created on the first SetEntity call and then reparented under whichever level is shown.
    /// </summary>
    private GameObject m_EntityRoot = null;
    private Monster m_kMonster = null;

    private List<MissionInfo> m_Missions = new List<MissionInfo>();

    /// <summary>
    /// DelayPlayerAnimation picks from m_Idles after a one-shot clip ends, and from m_SpecialIdles
    /// after a looping clip has run a while.
    /// </summary>
    private string[] m_Idles = new string[] { "npc/npc_cat_idle" };
    private string[] m_SpecialIdles = new string[] { "npc/npc_cat_kaixin", "npc/npc_cat_zhuanquan", "npc/npc_cat_tiaopi" };

    public void InitWidgets(UICamera camera)
    {
        // The scan stops at the first missing name, so a gap ends it. For example, with slots 1, 2
        // and 4, only two levels are built.
        for (int i = 0; i < 1000; ++i)
        {
            Transform root = this.m_LevelRoot.transform.FindChild((i + 1).ToString());
            if (root == null)
                break;

            GameObject prefab = NGUITools.AddChild(root.gameObject, this.m_LevelPrefab);
            prefab.SetActive(true);

            MissionInfo info = new MissionInfo();
            prefab.name = (i + 1).ToString();
            info.root = prefab.gameObject;

            info.rootBG = prefab.transform.FindChild("bk").GetComponent<UISprite>();
            info.id = prefab.transform.FindChild("id").GetComponent<UILabel>();
            info.id.text = (i + 1).ToString();
            info.tweenLevelScale = prefab.transform.GetComponent<TweenScale>();
            info.tweenLevelPlay = prefab.transform.GetComponent<UIPlayTween>();

            info.stars = new UISprite[3]; // alloc 3 stars
            // Star children are matched by name starting at 1. The scan ends at the first missing
            // name or after the third star.
            for (int j = 0; j < 100; ++j)
            {
                Transform star = prefab.transform.FindChild((j + 1).ToString());

                if (star == null || j >= info.stars.Length)
                    break;

                info.stars[j] = star.GetComponent<UISprite>();
            }

            if (i >= 1)// the first one with no line
            {
                // The line is added to the slots' common parent, so its position and angle are in
                // the same space as the slot positions.
                GameObject line = NGUITools.AddChild(root.parent.gameObject, this.m_LinePrefab);
                info.line = line.GetComponent<UISprite>();
                info.tweenLineAlpha = line.transform.GetComponent<TweenAlpha>();
                info.tweenLinePlay = line.transform.GetComponent<UIPlayTween>();

                // dir points from this slot to the previous one. For example, previous (0,0) and
                // current (100,0) give length 100, midpoint (50,0) and an angle of 180 degrees.
                Vector3 dir = m_Missions[i - 1].root.transform.parent.localPosition - root.transform.localPosition;

                float length = dir.magnitude;
                dir = dir.normalized;

                info.line.gameObject.transform.localPosition = (m_Missions[i - 1].root.transform.parent.localPosition + root.transform.localPosition) * 0.5f;
                // Dividing radians by Deg2Rad converts them to degrees for the z rotation.
                float angle = Mathf.Atan2(dir.y, dir.x) / Mathf.Deg2Rad;
                info.line.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, angle);
                // The width equals the distance, so the line spans from slot centre to slot
                // centre.
                info.line.width = (int)length;
            }

            this.m_Missions.Add(info);

			// The level index is stored on the button, and the click handler reads it back to
			// report which level was clicked.
			UserData.Get(info.rootBG.gameObject).obj = i;
			UIEventListener.Get(info.rootBG.gameObject).onClick += delegate(GameObject go)
			{
				int level = (int)UserData.Get(info.rootBG.gameObject).obj;
				MissionLevel.Action_ClickLevel(level);
			};
        }
    }

    public void ResetLevels()
    {
        for (int i = 0; i < m_Missions.Count; ++i)
        {
            this.m_Missions[i].rootBG.gameObject.SetActive(false);
        }
    }

    public void SetLevel(int index, int starCount, bool enabled, string bkSprite, string namex)
    {
        // An index outside m_Missions is ignored.
        if ((index < 0) || (index >= m_Missions.Count))
        {
            return;
        }

        this.m_Missions[index].rootBG.gameObject.SetActive(true);
        this.m_Missions[index].rootBG.spriteName = bkSprite;
        this.m_Missions[index].rootBG.MakePixelPerfect();

        this.m_Missions[index].id.gameObject.SetActive(enabled);
        // For example, an unlocked level with starCount 2 lights stars 0 and 1 and grays star 2.
        for (int i = 0; i < m_Missions[index].stars.Length; ++i)
        {
            // 如果这个关卡没解锁，怎么样都是灰的
            UIGrayWidget.Get(m_Missions[index].stars[i].gameObject).Gray = (!enabled) ? true : (i >= starCount) ? true : false;
        }

        if (this.m_Missions[index].line != null)
        {
            this.m_Missions[index].line.spriteName = (enabled) ? "linked" : "unlink";
        }

        this.m_Missions[index].rootBG.gameObject.name = namex;

        // play tween
        float delayUnit = 0.07f;
        // Tweens are staggered by index: level 5 scales in after 0.35s, and its line fades in
        // after 0.4s.
        this.m_Missions[index].tweenLevelScale.delay = (index * delayUnit);
        this.m_Missions[index].tweenLevelPlay.enabled = true;
        this.m_Missions[index].tweenLevelPlay.resetOnPlay = true;
        this.m_Missions[index].tweenLevelPlay.Play(true);

        if (this.m_Missions[index].line != null)
        {
            this.m_Missions[index].line.alpha = 0f;
            this.m_Missions[index].tweenLineAlpha.delay = (index * (delayUnit + 0.01f));
            this.m_Missions[index].tweenLineAlpha.enabled = true;
            this.m_Missions[index].tweenLinePlay.resetOnPlay = true;
            this.m_Missions[index].tweenLinePlay.Play(true);
        }
    }

    public void PlayEntityAnimation(string anim)
    {
        // The method needs an existing monster and an active object, because coroutines cannot
        // start on an inactive one. It stops all coroutines, so the new chain replaces any pending
        // one.
        if (this.m_kMonster == null)
            return;
        if(!gameObject.activeInHierarchy)
            return;

        StopAllCoroutines();
        StartCoroutine(DelayPlayerAnimation(anim, 0.1f));
    }

    IEnumerator DelayPlayerAnimation(string anim, float delay)
    {
        // After the end of the frame, it plays the clip with a 0.1 blend.
        yield return new WaitForEndOfFrame();
        if (this.m_kMonster != null)
        {
            this.m_kMonster.PlayAnimation(anim,0,0,0.1f);
            float delayPlay = 0.2f;
            yield return new WaitForSeconds(delayPlay);
            AnimationClip clip = AnimationManager.instance.GetOtherAnimationClip(anim);
            delayPlay = 0f;
            // With no clip found, it waits 2s. With a one-shot clip, it waits the clip length.
            // Either way it then plays a random entry from m_Idles, which restarts this chain
            // through PlayEntityAnimation.
            if (clip == null)
            {
                delayPlay = 2f;
            }
            else if (clip.wrapMode == WrapMode.Loop)
            {
                // A looping clip plays for a random wait and then switches to a special idle.
                // delayPlay stays 0, so the idle branch below is skipped.
                yield return new WaitForSeconds(Util.Random(4, 10));
                int animNewIndex = Util.Random(0, m_SpecialIdles.Length);
                PlayEntityAnimation(m_SpecialIdles[animNewIndex]);
            }
            else
            {
                delayPlay = clip.length;
            }
            if (delayPlay != 0f)
            {
                yield return new WaitForSeconds(delayPlay);
                int animNewIndex = Util.Random(0, m_Idles.Length);
                PlayEntityAnimation(m_Idles[animNewIndex]);
            }
        }
    }

    public void SetEntity(int index)
    {
        // A negative index hides an existing root. If no root exists yet, the method still creates
        // the root and the monster and then leaves the root inactive.
        if (index < 0 && m_EntityRoot != null)
        {
            this.m_EntityRoot.SetActive(false);
            return;
        }

        if (m_EntityRoot == null)
        {
            m_EntityRoot = new GameObject("EntityRoot");
        }
        m_EntityRoot.SetActive(index >= 0);

        if (m_kMonster == null)
        {
            // The monster is created once and reused on every later call.
            m_kMonster = EntityManager.instance.CreateMonster(5, LayerMask.NameToLayer("UI"), this.m_EntityRoot);
        }

        if (m_kMonster == null)
        {
            return;
        }

        m_EntityRoot.SetActive(index >= 0);

        if (index < 0 || index >= this.m_Missions.Count)
        {
            return;
        }


        // The root is parented to the level button, and its local offset, tilt and scale of 260
        // place the model over that level.
        m_EntityRoot.transform.parent = m_Missions[index].root.transform;
        m_EntityRoot.transform.localPosition = new Vector3(0f, 15f, -100f);
        m_EntityRoot.transform.localEulerAngles = new Vector3(40f, 180f, 0f);
        m_EntityRoot.transform.localScale = new Vector3(260f, 260f, 260f);
        PlayEntityAnimation("npc/npc_cat_idle");
    }

    /// <summary>
    /// iDirection below zero slides the map to x = -1200; any other value slides it to x = +1200.
    /// </summary>
    public void MoveOut(int iDirection, float duration = 0.3f)
    {
        if (this.m_TweenPlay == null)
            return;

        Vector3 dest = Vector3.zero;
        dest.x = (iDirection < 0) ? -1200 : 1200;

        this.m_TweenPos.from = Vector3.zero;
        this.m_TweenPos.to = dest;
        this.m_TweenPos.duration = duration;

        this.m_TweenPlay.resetOnPlay = true;
        this.m_TweenPlay.Play(true);

        EventDelegate.Add(this.m_TweenPlay.onFinished, delegate()
        {
        });
    }

    /// <summary>
    /// This starts on the side opposite to MoveOut for the same direction, so both maps travel the
    /// same way. With -1, the old map leaves toward -1200 and the new one enters from +1200.
    /// </summary>
    public void MoveIn(int iDirection, float duration = 0.3f)
    {
        if (this.m_TweenPlay == null)
            return;

        Vector3 dest = Vector3.zero;
        dest.x = (iDirection < 0) ? 1200 : -1200;

        this.m_TweenPos.from = dest;
        this.m_TweenPos.to = Vector3.zero;
        this.m_TweenPos.duration = duration;

        this.m_TweenPlay.resetOnPlay = true;
        this.m_TweenPlay.Play(true);
    }
}

/*
 * Runs the rhythm-game guide overlay: it spawns key prefabs chosen by AUGuideKeyType at UI-design
 * coordinates, keeps them in m_Keys by index, and lets the caller step or destroy them while it
 * plays hit sounds and shows result sprites. InitWidgets must run first, and Start does this. It
 * finds the UIRoot that LoadAUKey uses for coordinate scaling and adds the single AudioSource that
 * every sound method shares. Button clicks and the delayed beat-hand callback are passed out
 * through static events and ShowBeatHandAction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class AUGuidePanel : BaseDialogPanel
{
    private UIRoot m_UIRoot;
    public AudioClip m_KeySound;
    public AudioClip m_DoubleSound;
    public AudioClip m_HoldSound;
    public AudioClip m_MissSound;

    public GameObject m_ResultUI;
    public GameObject[] m_Prefabs;
    public Camera m_Camera;
    public GameObject m_Exit;
    public GameObject m_Test;
    public GameObject m_KeyRoot;

    private AudioSource m_AudioSource;

    public RoleRankGuide m_Role;

    /// <summary>
    /// Live keys by caller-chosen index; LoadAUKey replaces an existing entry for the same index,
    /// so each index holds at most one key.
    /// </summary>
    private Dictionary<int, GameObject> m_Keys = new Dictionary<int, GameObject>();
    public static event Action Action_Test;
    public static event Action Action_Exit;



    public Action ShowBeatHandAction { private get; set; }

    public void InitWidgets()
    {
        // The guard keeps handlers added with += from being attached twice and stops a second
        // AudioSource being added.
        if (m_Inited)
        {
            return;
        }

        UIEventListener.Get(m_Test).onClick += delegate (GameObject go)
        {
            Action_Test();
        };
        UIEventListener.Get(m_Exit).onClick += delegate (GameObject go)
        {
            Close();
            if (Action_Exit != null)
            {
                Action_Exit();
            }
        };
        if (m_UIRoot == null)
        {
            m_UIRoot = transform.GetComponentInParent<UIRoot>();
        }

        m_AudioSource = gameObject.AddComponent<AudioSource>();
        m_Inited = true;
    }

    public void SetRoleActive(bool active)
    {
        m_Role.gameObject.SetActive(active);
    }

    /// <summary>
    /// PlaySound and PlayResultSound share one AudioSource, so a new clip cuts off whatever was
    /// playing, and StopResultSound stops either kind.
    /// </summary>
    public void PlaySound(AudioClip sound)
    {
        m_AudioSource.clip = sound;
        m_AudioSource.Play();
    }
    public void PlayResultSound(AudioClip sound)
    {
        m_AudioSource.clip = sound;
        m_AudioSource.Play();
    }

	public void StopResultSound()
	{
		m_AudioSource.Stop();
	}
    public void PlayResultEffect(GameObject effectPrefab, Vector3 localPos)
    {
        GameObject go = NGUITools.AddChild(m_KeyRoot, effectPrefab);
        go.transform.localPosition = localPos;
    }

    public void PlayResultEffect(GameObject effectPrefab, Vector3 localPos, int result)
    {
        GameObject go = NGUITools.AddChild(m_KeyRoot, effectPrefab);
        go.transform.localPosition = localPos;
        UISprite spr = go.GetComponent<UISprite>();
        if (spr != null)
        {
            // A result of 0 shows the miss sprite; every other value shows perfect.
            if (result == 0)
            {
                spr.spriteName = "miss";
            }
            else
            {
                spr.spriteName = "perfect";
            }
        }
    }

    public void ShowBeatHandDelay(float delayTime)
    {
        // Invoke looks the method up by name, so renaming ShowBeatHandImpl stops the callback;
        // ShowBeatHandAction must be set by the time the delay ends.
        Invoke("ShowBeatHandImpl", delayTime);
    }
    private void ShowBeatHandImpl()
    {
        ShowBeatHandAction();
    }

    public override void Close()
    {
        base.Close();
    }

    // Use this for initialization
    void Start()
    {
        InitWidgets();
    }

    public void DestroyOSUKey(int index)
    {
        if (m_Keys.ContainsKey(index))
        {
            DestroyImmediate(m_Keys[index]);
            m_Keys.Remove(index);
        }
    }
    public void DestroyAllKey()
    {
        // Objects are destroyed while iterating and the dictionary is cleared only afterwards,
        // since removing entries inside the foreach would break the enumeration.
        foreach (var key in m_Keys)
        {
            DestroyImmediate(key.Value);
        }
        m_Keys.Clear();
    }
    public void StepOsuKey(int index)
    {
        // Unknown indices are ignored; a known key must carry an OSUGuideKey component.
        if (!m_Keys.ContainsKey(index))
        {
            return;
        }
        OSUGuideKey key = m_Keys[index].GetComponent<OSUGuideKey>();
        key.Step();
    }
    /// <summary>
    /// 加载音游内容 
    /// </summary>
    public void LoadAUKey(int index, AUGuideKeyType eType, Hashtable param, Vector3 screenPos, Action<int> actionPerfectPoint, Action<int, int> actionComplete)
    {
        // A type with no prefab slot is ignored, and nothing is added to m_Keys.
        if ((int)eType >= m_Prefabs.Length)
        {
            return;
        }
        // Positions arrive in UIRoot design pixels and are scaled to real screen pixels before
        // projection; with manualWidth 1280 on a 1920-wide screen, x 100 becomes 150.
        screenPos.x *= (float)UnityEngine.Screen.width / (float)m_UIRoot.manualWidth;
        screenPos.y *= (float)UnityEngine.Screen.height / (float)m_UIRoot.manualHeight;
        Vector3 pos = m_Camera.ScreenToWorldPoint(screenPos);

        // Destroying the old key first lets the Add below succeed instead of failing on a
        // duplicate index.
        if (m_Keys.ContainsKey(index))
        {
            DestroyImmediate(m_Keys[index]);
            m_Keys.Remove(index);
        }
        GameObject prefab = m_Prefabs[(int)eType];

        GameObject go = NGUITools.AddChild(m_KeyRoot, prefab);
        if (go != null)
        {
            go.transform.position = pos;
            go.name = index.ToString();
            var ss = go.GetComponent<OSUGuideKey>();
            if (ss != null)
            {
                ss.m_Key = index;
                // The callbacks are added with +=, and the key is initialised against the
                // OSUGuidePanel fetched from UIManager.
                ss.m_ActionPerfectPoint += actionPerfectPoint;
                ss.m_ActionComplete += actionComplete;
                OSUGuidePanel osuGuide = SingletonBehaviour<UIManager>.instance.GetPanelComp<OSUGuidePanel>(UIPath.OSUGuidePanel, false);
                ss.Init(osuGuide, param);
            }
        }

        m_Keys.Add(index, go);

    }
}

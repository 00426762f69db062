using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Tap-key tutorial screen. It places keys by index at screen positions, plays their hit sounds,
/// counts the combo of hits and shows the player's row and the combo.
/// </summary>
public class OSUGuidePanel : BaseDialogPanel
{
    private UIRoot m_UIRoot;
    public AudioClip m_KeySound;
    public AudioClip m_DoubleSound;
    public AudioClip m_HoldSound;
    public AudioClip m_DragSound;
    public AudioClip m_MissSound;

    // One prefab per OSUGuideKeyType, in the enum's order.
    public GameObject[] m_Prefabs;
    public Camera m_Camera;
    public GameObject m_Exit;
    public GameObject m_Test;
    public GameObject m_KeyRoot;
    public GameObject m_ComboRoot;
    public UILabel m_ComboLabel;

    private AudioSource m_AudioSource;

    public RoleRankGuide m_Role;

    private Dictionary<int, GameObject> m_Keys = new Dictionary<int, GameObject>();
    private int m_Combo;
    public static event Action Action_Test;
    public static event Action Action_Exit;

    public void InitWidgets()
    {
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
        SetCombo(0);
        m_Inited = true;
    }

    public void SetRoleActive(bool active)
    {
        m_Role.gameObject.SetActive(active);
    }

    /// <summary>
    /// The hit sound of a key type, or the miss sound for result 0.
    /// </summary>
    public void PlayKeySound(OSUGuideKeyType eType, int result)
    {
        AudioClip sound = m_MissSound;
        if (result != 0)
        {
            switch (eType)
            {
                case OSUGuideKeyType.Double: sound = m_DoubleSound; break;
                case OSUGuideKeyType.Hold: sound = m_HoldSound; break;
                case OSUGuideKeyType.Drag: sound = m_DragSound; break;
                default: sound = m_KeySound; break;
            }
        }
        if (m_AudioSource == null || sound == null)
        {
            return;
        }
        m_AudioSource.clip = sound;
        m_AudioSource.Play();
    }

    /// <summary>
    /// Shows the combo; 0 hides it.
    /// </summary>
    public void SetCombo(int combo)
    {
        m_Combo = combo;
        if (m_ComboRoot != null)
        {
            m_ComboRoot.SetActive(combo > 0);
        }
        if (m_ComboLabel != null)
        {
            m_ComboLabel.text = combo.ToString();
        }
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
        foreach (var key in m_Keys)
        {
            DestroyImmediate(key.Value);
        }
        m_Keys.Clear();
    }
    public void StepOsuKey(int index)
    {
        if (!m_Keys.ContainsKey(index))
        {
            return;
        }
        OSUGuideKey key = m_Keys[index].GetComponent<OSUGuideKey>();
        key.Step();
    }

    /// <summary>
    /// Adds a key at a screen position given in UI-root design units. A hit adds one to the combo
    /// and a miss ends it; the new combo goes to actionCombo before the key's actionComplete.
    /// </summary>
    public void LoadOSUKey(int index, OSUGuideKeyType eType, Hashtable param, Vector3 screenPos, Action<int> actionPerfectPoint, Action<int, int> actionComplete, Action<int> actionCombo)
    {
        if ((int)eType >= m_Prefabs.Length)
        {
            return;
        }
        screenPos.x *= (float)UnityEngine.Screen.width / (float)m_UIRoot.manualWidth;
        screenPos.y *= (float)UnityEngine.Screen.height / (float)m_UIRoot.manualHeight;
        Vector3 pos = m_Camera.ScreenToWorldPoint(screenPos);

        if (m_Keys.ContainsKey(index))
        {
            DestroyImmediate(m_Keys[index]);
            m_Keys.Remove(index);
        }

        GameObject go = NGUITools.AddChild(m_KeyRoot, m_Prefabs[(int)eType]);
        if (go == null)
        {
            return;
        }
        go.transform.position = pos;
        go.name = index.ToString();
        m_Keys.Add(index, go);
        var ss = go.GetComponent<OSUGuideKey>();
        if (ss != null)
        {
            ss.m_Key = index;
            ss.m_ActionPerfectPoint += actionPerfectPoint;
            ss.m_ActionComplete += delegate (int key, int result)
            {
                PlayKeySound(eType, result);
                SetCombo(result != 0 ? m_Combo + 1 : 0);
                if (actionCombo != null)
                {
                    actionCombo(m_Combo);
                }
            };
            ss.m_ActionComplete += actionComplete;
            ss.Init(this, param);
        }
    }
}

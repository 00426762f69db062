/*
 * Runs tutorial drum keys in load order. LoadKey appends a key and puts its prefab at the start
 * point. Update advances every key's clock and position but judges only the front key. Presses
 * from the two drum listeners set up in InitWidgets reach OnDrum, which also judges only the front
 * key. Finish removes the key, destroys its object, hides the hand and reports the result, which
 * makes the next key the front.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Drum tutorial screen. Each key moves from m_StartPoint to m_JudgePoint in m_TravelTime seconds
/// and is beaten on the left or right drum (TaikoKeyType: Left, Right, LeftAndRight needs both,
/// other kinds take either; the long kinds are held for keyLong milliseconds). A guided key stops at the judge point with
/// the hand shown until it is beaten; any other key must be beaten within m_HitWindow seconds of
/// it. Each key reports its index and 1 (hit) or 0 (miss) once, the front key first.
/// </summary>
public class TaikoGuidePanel : BaseDialogPanel
{
    public GameObject m_ContentRoot;
    public GameObject m_KeyRoot;
    // One prefab per TaikoKeyType value (index 0 unused).
    public GameObject[] m_Prefabs;
    public Transform m_StartPoint;
    public Transform m_JudgePoint;
    public GameObject m_LeftDrum;
    public GameObject m_RightDrum;
    public GameObject m_Hand;
    public float m_TravelTime = 1.5f;
    public float m_HitWindow = 0.15f;

    public RoleRankGuide m_Role;

    /// <summary>
    /// Per-key state: time is the seconds since loading, left and right record which drums have
    /// struck the key, and holdStart is the Time.time at which a long key began to be held, or -1
    /// while it is not held.
    /// </summary>
    private class GuideKey
    {
        public int index;
        public int keyType;
        public float holdTime;
        public bool guide;
        public Action<int, int> complete;
        public GameObject go;
        public float time;
        public bool left;
        public bool right;
        public float holdStart = -1f;
    }

    private List<GuideKey> m_Keys = new List<GuideKey>();

    /// <summary>
    /// The m_Inited guard keeps the press handlers from being added twice, since Start also calls
    /// this.
    /// </summary>
    public void InitWidgets()
    {
        if (m_Inited)
        {
            return;
        }
        UIEventListener.Get(m_LeftDrum).onPress += delegate (GameObject go, bool pressed)
        {
            OnDrum(true, pressed);
        };
        UIEventListener.Get(m_RightDrum).onPress += delegate (GameObject go, bool pressed)
        {
            OnDrum(false, pressed);
        };
        if (m_Hand != null)
        {
            m_Hand.SetActive(false);
        }
        m_Inited = true;
    }

    void Start()
    {
        InitWidgets();
    }

    public void SetContentRootActive(bool active)
    {
        m_ContentRoot.SetActive(active);
    }

    public void LoadKey(int index, int keyType, int keyLong, bool guide, Action<int, int> completeKeyAction)
    {
        GuideKey key = new GuideKey();
        key.index = index;
        key.keyType = keyType;
        // Milliseconds become seconds, so a long key with keyLong 500 is held for 0.5 s. Other
        // kinds get 0 and never wait on a hold.
        key.holdTime = IsLong(keyType) ? keyLong / 1000f : 0f;
        key.guide = guide;
        key.complete = completeKeyAction;
        // A type with no prefab still joins the list and is judged, only with nothing drawn.
        if (keyType > 0 && keyType < m_Prefabs.Length && m_Prefabs[keyType] != null)
        {
            key.go = NGUITools.AddChild(m_KeyRoot, m_Prefabs[keyType]);
            key.go.name = index.ToString();
            key.go.transform.position = m_StartPoint.position;
        }
        m_Keys.Add(key);
    }

    private static bool IsLong(int keyType)
    {
        return keyType == TaikoKeyType.LeftLong || keyType == TaikoKeyType.RightLong || keyType == TaikoKeyType.LAndRLong;
    }

    /// <summary>
    /// Every kind except the right-only ones takes the left drum (and NeedsRight is the mirror), so
    /// Space, Up and Down accept either drum.
    /// </summary>
    private static bool NeedsLeft(int keyType)
    {
        return keyType != TaikoKeyType.Right && keyType != TaikoKeyType.RightLong;
    }

    private static bool NeedsRight(int keyType)
    {
        return keyType != TaikoKeyType.Left && keyType != TaikoKeyType.LeftLong;
    }

    private static bool IsTwoSided(int keyType)
    {
        return keyType == TaikoKeyType.LeftAndRight || keyType == TaikoKeyType.LAndRLong;
    }

    private bool Arrived(GuideKey key)
    {
        return key.time >= m_TravelTime;
    }

    void Update()
    {
        for (int i = 0; i < m_Keys.Count; i++)
        {
            GuideKey key = m_Keys[i];
            // A guided key's clock stops on arrival, which holds it at the judge point until it is
            // beaten; other keys keep moving.
            if (!(key.guide && Arrived(key)))
            {
                key.time += Time.deltaTime;
            }
            if (key.go != null)
            {
                // The position is linear in time / m_TravelTime. With 1.5 s of travel, a key at
                // 0.75 s is halfway; past arrival the factor goes above 1 and the key moves beyond
                // the judge point.
                key.go.transform.position = m_StartPoint.position + (m_JudgePoint.position - m_StartPoint.position) * (key.time / m_TravelTime);
            }
        }
        if (m_Keys.Count == 0)
        {
            return;
        }
        // Only the front key is judged, so later keys can pass the judge point unjudged until the
        // front key finishes.
        GuideKey front = m_Keys[0];
        if (m_Hand != null)
        {
            m_Hand.SetActive(front.guide && Arrived(front) && front.holdStart < 0f);
        }
        // A held long key succeeds after holdTime seconds. A guided key without a hold never times
        // out here, because the miss branch excludes it.
        if (front.holdStart >= 0f)
        {
            if (Time.time - front.holdStart >= front.holdTime)
            {
                Finish(front, 1);
            }
        }
        else if (!front.guide && front.time > m_TravelTime + m_HitWindow)
        {
            // An unguided key misses once its clock passes the late edge: with 1.5 s of travel and
            // a 0.15 s window, that is after 1.65 s.
            Finish(front, 0);
        }
    }

    private void OnDrum(bool left, bool pressed)
    {
        if (m_Keys.Count == 0)
        {
            return;
        }
        GuideKey key = m_Keys[0];
        // A release matters only for a key being held, and only from a drum that key uses.
        if (!pressed)
        {
            // A long key let go before its time is a miss.
            if (key.holdStart >= 0f && (left ? NeedsLeft(key.keyType) : NeedsRight(key.keyType)))
            {
                Finish(key, 0);
            }
            return;
        }
        // A guided key takes a press at any time after arrival; other keys take it only within the
        // window on either side, for example a clock of 1.35 to 1.65 s with 1.5 s of travel.
        bool inTime = key.guide ? Arrived(key) : Mathf.Abs(key.time - m_TravelTime) <= m_HitWindow;
        if (!inTime || key.holdStart >= 0f || !(left ? NeedsLeft(key.keyType) : NeedsRight(key.keyType)))
        {
            return;
        }
        if (left)
        {
            key.left = true;
        }
        else
        {
            key.right = true;
        }
        // A two-sided key waits for the second drum. The first strike stays recorded, so the two
        // presses need not come together.
        if (IsTwoSided(key.keyType) && !(key.left && key.right))
        {
            return;
        }
        if (IsLong(key.keyType))
        {
            key.holdStart = Time.time;
        }
        else
        {
            Finish(key, 1);
        }
    }

    private void Finish(GuideKey key, int result)
    {
        // The key is removed before the callback runs, so the callback already sees the next key
        // at the front.
        m_Keys.Remove(key);
        if (key.go != null)
        {
            DestroyImmediate(key.go);
        }
        if (m_Hand != null)
        {
            m_Hand.SetActive(false);
        }
        if (key.complete != null)
        {
            key.complete(key.index, result);
        }
    }
}

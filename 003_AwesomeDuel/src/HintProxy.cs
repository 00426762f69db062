using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queue of pop-up hints (level up, unlocks, sign-in, friend requests...). One hint shows at a
/// time; the panel it opens calls ShowNext when it closes, and a hint whose IsShow is false waits
/// in the queue until it can show.
/// </summary>
public class HintProxy : Singleton<HintProxy>
{
    private List<HintBase> m_Hints = new List<HintBase>();
    private HintBase m_Current = null;

    public HintProxy()
    {
    }

    /// <summary>
    /// True while no hint is on screen.
    /// </summary>
    public bool CanShowNotice
    {
        get { return m_Current == null; }
    }

    /// <summary>
    /// Queued hints get another chance whenever the game state changes (e.g. back on the world
    /// map).
    /// </summary>
    public void RegisterEvent()
    {
        List<System.Action<GameState, GameState>> actions = SingletonBehaviour<GameManager>.instance.GameStateChangeAction;
        if (!actions.Contains(GameStateChanged))
        {
            actions.Add(GameStateChanged);
        }
    }

    private void GameStateChanged(GameState oldState, GameState newState)
    {
        TryShow();
    }

    /// <summary>
    /// Queues a hint; an IsOnce hint is dropped while one of its type is queued. show false only
    /// queues it.
    /// </summary>
    public void Register(HintBase hint, bool show = true)
    {
        if (hint.IsOnce && IsHave(hint.m_eHintType))
        {
            return;
        }
        m_Hints.Add(hint);
        if (show)
        {
            TryShow();
        }
    }

    public bool IsHave(NoticType type)
    {
        return m_Hints.Exists(h => h.m_eHintType == type);
    }

    /// <summary>
    /// The hint on screen is done; show false leaves the next one queued (the caller takes over
    /// the screen).
    /// </summary>
    public void ShowNext(bool show = true)
    {
        m_Current = null;
        if (show)
        {
            TryShow();
        }
    }

    /// <summary>
    /// Shows the first queued hint of a type after delay seconds.
    /// </summary>
    public IEnumerator TriggerShow(NoticType type, float delay)
    {
        yield return new WaitForSeconds(delay);
        if (m_Current == null)
        {
            HintBase hint = m_Hints.Find(h => h.m_eHintType == type && h.IsShow());
            if (hint != null)
            {
                Show(hint);
            }
        }
    }

    /// <summary>
    /// Shows the next showable hint after delay seconds.
    /// </summary>
    public void TriggerShow(float delay)
    {
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(DelayShow(delay));
    }

    private IEnumerator DelayShow(float delay)
    {
        yield return new WaitForSeconds(delay);
        TryShow();
    }

    public void Clear()
    {
        m_Hints.Clear();
        m_Current = null;
    }

    private void TryShow()
    {
        if (m_Current != null)
        {
            return;
        }
        HintBase hint = m_Hints.Find(h => h.IsShow());
        if (hint != null)
        {
            Show(hint);
        }
    }

    private void Show(HintBase hint)
    {
        m_Hints.Remove(hint);
        m_Current = hint;
        hint.Show();
    }
}

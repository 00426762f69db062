/*
 * Declares eight events and a protected raiser for each. A raiser invokes its event only when a
 * handler is attached, so raising with no listeners does nothing. Subclasses must implement
 * loading, starting and stopping, the combo effect lookup and both names. SetAccuracyRate and
 * SetIgnoreCombo do nothing unless overridden. The cheat type is stored here and read back through
 * cheatType.
 */
using System;
using UnityEngine;

/// <summary>
/// Base of a play type (OSU, Taiko...): the IGamePlay that GamePlayManager picks by PlayType, and
/// the IGameEvent whose events GamePlayManager relays. Subclasses raise the events through the
/// *Action methods.
/// </summary>
public abstract class BasePlayTypeManager<T> : SingletonMonoBehaviour<T>, IGamePlay, IGameEvent
    where T : BasePlayTypeManager<T>
{
    /// <summary>
    /// Subscribers must use the event name as it stands (ReayGo); its raiser is ReadyGoAction.
    /// </summary>
    public event Action ReayGo;
    public event Action<bool> BonusShow;
    public event Action<bool> ShowTime;
    public event Action<bool> FeverTime;
    public event Action<int> ScoreChange;
    public event Action<int> ComboChange;
    public event Action<CheckType, int> PlayerResult;
    public event Action<RoundResult> RoundEnd;

    /// <summary>
    /// Starts at CheatType.None; an override of SetCheatType that skips the base call leaves
    /// cheatType unchanged.
    /// </summary>
    private CheatType mCheatType = CheatType.None;

    public abstract void LoadGame(GameInfo game);
    public abstract void StopGame();
    public abstract void StartGame();
    public abstract int GetComboEffectId(int combo);
    public abstract string UIName { get; }
    public abstract string HumanName { get; }

    public virtual void SetAccuracyRate(float rate)
    {
    }

    public virtual void SetIgnoreCombo(bool ingore)
    {
    }

    public virtual void SetCheatType(CheatType cheatType)
    {
        mCheatType = cheatType;
    }

    public CheatType cheatType
    {
        get { return mCheatType; }
    }

    protected void ReadyGoAction()
    {
        // Without the null check, raising with no subscribers would throw a
        // NullReferenceException; the same guard sits in every raiser below.
        if (ReayGo != null) ReayGo();
    }

    protected void BonusShowAction(bool visable)
    {
        if (BonusShow != null) BonusShow(visable);
    }

    protected void ShowTimeAction(bool visable)
    {
        if (ShowTime != null) ShowTime(visable);
    }

    protected void FeverTimeAction(bool visable)
    {
        if (FeverTime != null) FeverTime(visable);
    }

    protected void ScoreChangeAction(int score)
    {
        if (ScoreChange != null) ScoreChange(score);
    }

    protected void ComboChangeAction(int combo)
    {
        if (ComboChange != null) ComboChange(combo);
    }

    protected void PlayerResultAction(CheckType type, int score)
    {
        if (PlayerResult != null) PlayerResult(type, score);
    }

    protected void RoundEndAction(RoundResult result)
    {
        if (RoundEnd != null) RoundEnd(result);
    }
}

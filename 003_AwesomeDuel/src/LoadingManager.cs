using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Progress and message of the loading panels: setters notify the panels through
/// onProgressChangeAction and onMessageChangeAction; while tips run, a random loading tip from
/// the loadtips table replaces the message every few seconds.
/// </summary>
public class LoadingManager : Singleton<LoadingManager>
{
    public List<Action<float>> onProgressChangeAction = new List<Action<float>>();
    public List<Action<string>> onMessageChangeAction = new List<Action<string>>();

    private const float TipsInterval = 3f;

    private string mCurrentMessage = string.Empty;
    private Coroutine mTipsCoroutine;

    public LoadingManager()
    {
    }

    public string CurrentMessage
    {
        get { return mCurrentMessage; }
    }

    public void SetProgress(float progress)
    {
        WeakAction.Execute<float>(onProgressChangeAction, Mathf.Clamp01(progress));
    }

    public void SetProgress(int current, int allCount)
    {
        SetProgress(allCount <= 0 ? 0f : (float)current / allCount);
    }

    public void SetProgressMessage(string message)
    {
        mCurrentMessage = message;
        WeakAction.Execute<string>(onMessageChangeAction, message);
    }

    /// <summary>
    /// The first start has copied no tables yet, so it shows one tip if the table is there.
    /// </summary>
    public void StartFirstLoadingMessage()
    {
        ShowTip(null);
    }

    /// <summary>
    /// keys picks the loadtips groups to draw from; null draws from all.
    /// </summary>
    public void StartTipsMessage(int[] keys = null)
    {
        StopTipsMessage();
        mTipsCoroutine = SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(TipsLoop(keys));
    }

    public void StopTipsMessage()
    {
        if (mTipsCoroutine != null)
        {
            SingletonMonoBehaviour<CoroutineProvider>.instance.StopCoroutine(mTipsCoroutine);
            mTipsCoroutine = null;
        }
    }

    private IEnumerator TipsLoop(int[] keys)
    {
        while (true)
        {
            ShowTip(keys);
            yield return new WaitForSeconds(TipsInterval);
        }
    }

    private void ShowTip(int[] keys)
    {
        LoadTipsReader.TipsItem tip = keys == null ? Singleton<LoadTipsReader>.instance.GetRandomTips() : Singleton<LoadTipsReader>.instance.GetRandomTips(keys);
        if (tip != null)
        {
            SetProgressMessage(tip.desc);
        }
    }
}

/*
 * Startup loading screen that runs the preload sequence and then switches to scene 1. Start reads
 * the preload table, starts rotating tips, loads through the preload manager while showing its
 * count ratio, waits for the resource manager to finish, loads the custom asset manifest and then
 * calls Application.LoadLevel. Separately, each WWW download the preload manager announces opens a
 * remote panel showing bytes received against the expected size.
 */
using System.Collections;
using UnityEngine;

public class PreLoadingPanel : BasePanel
{
    public SmoothProgressBar progress;
    public UILabel label;

    public GameObject remotePanel;
    public UILabel remoteMessage;
    public SmoothProgressBar remoteProgress;

    protected override void Awake()
    {
        base.Awake();
        this.gameObject.SetActive(true);
        WeakAction.Add<WWW, long, string>(SingletonMonoBehaviour<PreLoadManager>.instance.OnStartWWWAction, OnWWWStartAction);
    }

    void OnWWWStartAction(WWW www, long fileSize, string message)
    {
        StartCoroutine(CheckWWWProgress(www, fileSize, message));
    }

    IEnumerator CheckWWWProgress(WWW www, long fileSize, string message)
    {
        Utility.Show(remotePanel, true);
        while (!www.isDone)
        {
            // E.g. 512 of 2048 bytes gives 0.25 and text like "message  512/2048".
            remoteProgress.Value = (float)www.bytesDownloaded / fileSize;
            remoteMessage.text = string.Format("{0}  {1}/{2}", message, www.bytesDownloaded, fileSize);
            yield return null;
        }

        // On success the remote panel hides; on error it stays visible showing the error text.
        if (www.error == null)
        {
            Utility.Hide(remotePanel);
        }
        else
        {
            remoteMessage.text = www.error;
        }
    }

    IEnumerator Start()
    {
        this.ProgressHandler(0.00f);
        SingletonMonoBehaviour<PreLoadManager>.instance.PreInit();
        yield return StartCoroutine(SingletonMonoBehaviour<PreLoadManager>.instance.LoadPreLoadBin());
        StartCoroutine(ShowLoadTipsCoroutine());

        SingletonMonoBehaviour<PreLoadManager>.instance.Load();

        float current = SingletonMonoBehaviour<PreLoadManager>.instance.GetCurrent();
        float allCount = SingletonMonoBehaviour<PreLoadManager>.instance.GetAllCount();
        // Both counts are reread each frame, so the loop ends once current reaches the latest
        // total; 30 of 120 shows 0.25.
        while (current < allCount)
        {
            current = SingletonMonoBehaviour<PreLoadManager>.instance.GetCurrent();
            allCount = SingletonMonoBehaviour<PreLoadManager>.instance.GetAllCount();

            this.ProgressHandler(current / allCount);
            yield return null;
        }

        Singleton<ResourceManager>.instance.Load();
        // Waits frame by frame until the resource manager's current count equals its total,
        // without moving the bar.
        while (Singleton<ResourceManager>.instance.GetCurrent() != Singleton<ResourceManager>.instance.GetAllCount())
        {
            yield return null;
        }

        Singleton<ResourceManager>.instance.LoadCunstomAssetMainfest();
        

        Application.LoadLevel(1); 
    }

    private void ProgressHandler(float p)
    {
        if (p == 0)
        {
            this.progress.SetValue(p, false);
        }
        else
        {
            this.progress.Value = p;
        }
    }

    void MessageChangeHandler(string message)
    {
        if (this.label != null)
        {
            this.label.text = message;
        }
    }

    /// <summary>
    /// Shows a random tip every 10 seconds for as long as this panel lives.
    /// </summary>
    IEnumerator ShowLoadTipsCoroutine()
    {
        while (true)
        {
            this.MessageChangeHandler(Singleton<LoadTipsReader>.instance.GetRandomTips().desc);
            yield return new WaitForSeconds(10f);
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of a game mode (Normal, PK, Team...), added by GamePlayManager.LoadGame as a component.
/// On Awake it builds the game flow: Init, InitStage, then the flows AddFlows lists. LoadAssets
/// runs during loading, ShowGame when the scene is up, StartGameFlow(tick) at the server's start:
/// the players idle until the tick and the flows then run one after another.
/// </summary>
public abstract class BaseModeControl : MonoBehaviour
{
    /// <summary>Effect prefabs the mode puts on the dancers' hands and feet (none by default).</summary>
    public GameObject HandEffect;
    public GameObject TrampleEffect;

    protected long startTime;
    private List<IEnumerator> mFlows = new List<IEnumerator>();

    public abstract string UIName { get; }
    public abstract string ResultUIName { get; }

    protected virtual void Awake()
    {
        InitGameFlow();
    }

    protected virtual void InitGameFlow()
    {
        Init();
        InitStage();
        mFlows.Clear();
        AddFlows();
    }

    protected virtual void Init()
    {
    }

    protected virtual void InitStage()
    {
    }

    protected virtual void Idle()
    {
    }

    protected virtual void AddFlows()
    {
        AddFlow(WaitForStart());
    }

    protected void AddFlow(IEnumerator flow)
    {
        mFlows.Add(flow);
    }

    public virtual void LoadAssets()
    {
    }

    public virtual void ShowGame()
    {
    }

    public virtual void StopGame()
    {
    }

    /// <summary>startTime is the server tick (ms) the game starts at; 0 starts at once.</summary>
    public void StartGameFlow(long startTime)
    {
        this.startTime = startTime;
        StartCoroutine(RunFlows());
    }

    private IEnumerator RunFlows()
    {
        List<IEnumerator> flows = new List<IEnumerator>(mFlows);
        foreach (IEnumerator flow in flows)
        {
            yield return StartCoroutine(flow);
        }
    }

    private IEnumerator WaitForStart()
    {
        Idle();
        while (startTime > 0 && Singleton<TimeManager>.instance.GetServerTick() < startTime)
        {
            yield return null;
        }
    }
}

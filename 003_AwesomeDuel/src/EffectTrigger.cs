using UnityEngine;

/// <summary>
/// Puts a copy of an effect prefab under this object when triggered (on Start, on enable, on
/// click, or only when Play is called). With autoLiftTime the copy is removed after lifeTime
/// seconds; Stop removes it at once.
/// </summary>
public class EffectTrigger : MonoBehaviour
{
    public enum TriggerType
    {
        OnStart,
        OnEnable,
        OnClick,
        OnCustom
    }

    public GameObject effect;
    public TriggerType triggerType = TriggerType.OnStart;
    public bool autoLiftTime = true;
    public float lifeTime = 1f;

    [HideInInspector]
    public GameObject currentGameObject;

    protected virtual void Awake()
    {
    }

    void Start()
    {
        if (triggerType == TriggerType.OnStart)
        {
            Play();
        }
    }

    void OnEnable()
    {
        if (triggerType == TriggerType.OnEnable)
        {
            Play();
        }
    }

    void OnClick()
    {
        if (triggerType == TriggerType.OnClick)
        {
            Play();
        }
    }

    public void Play()
    {
        Stop();
        if (effect == null)
        {
            return;
        }
        currentGameObject = NGUITools.AddChild(gameObject, effect);
        if (autoLiftTime && lifeTime > 0)
        {
            Destroy(currentGameObject, lifeTime);
        }
    }

    public void Stop()
    {
        if (currentGameObject != null)
        {
            Destroy(currentGameObject);
            currentGameObject = null;
        }
    }
}

/*
 * Shows stacked toast messages in a UITable and plays a pooled purchase-success effect. AddMessage
 * takes a label object from messagePool, sizes it and scales it in, and StartLift fades it out
 * after its lifetime and returns it to the pool. The effect prefab lives in a shared SpawnPool set
 * up in Start, RecycleLift despawns it, and OnDestroy removes the prefab pool. lastMessage lets a
 * caller drop an immediate repeat of the same text.
 */
using UnityEngine;
using System.Collections;

public class MessagePanel : BasePanel
{

    public GameObject RenderTemp;
    public GameObject SuccessBuyPrefab; // 购买成功后粒子
    public UITable table;

    PathologicalGames.SpawnPool _pool;
    GameObjectPool messagePool;
    /// <summary>
    /// This holds the text of the most recently added message. It is cleared whenever any message
    /// finishes fading, and after that a repeated text is accepted again.
    /// </summary>
    string lastMessage = string.Empty;

    protected override void Awake()
    {
        base.Awake();
        // The pool is created in Awake, before Start hides the template object.
        messagePool = new GameObjectPool(RenderTemp);
    }

    void Start()
    {
        Utility.Hide(RenderTemp.gameObject);
        Utility.Hide(SuccessBuyPrefab.gameObject);
        InitSuccessBuyPool();
    }

    void InitData(UIData<MessageBoxManager.MessageData> data)
    {
        AddMessage(data.data.message, data.data.liftTime,data.data.ignoreRepeat);
    }

    void InitData(UIData<bool> data)
    {
        if (data.data)
        {
            ClearMessages();
        }
    }

    void ClearMessages()
    {
    }

    void AddMessage(string message, float lifeTime,bool ignoreRepeat)
    {
        // A message is dropped only when ignoreRepeat is set and the text equals the previous
        // message.
        if(lastMessage == message && ignoreRepeat)
            return;
        GameObject go = messagePool.New(table.gameObject.transform);
        Utility.Show(go);
        TweenAlpha fade = go.GetComponent<TweenAlpha>();
        if (fade != null) fade.value = 1f;
        // The object starts flat at scale (0.5, 0, 1), and the tween below grows it to full size
        // over 0.3 seconds.
        go.transform.localScale = new Vector3(0.5f, 0, 1);
        UILabel label = go.GetComponentInChildren<UILabel>();
        // The text is measured with ClampContent inside a very large region to get its single-line
        // width. Wider than 800 pixels, the label is fixed at 800 and its height grows so the text
        // wraps.
        label.overflowMethod = UILabel.Overflow.ClampContent;
        label.UpdateNGUIText();
        NGUIText.regionWidth = NGUIText.regionHeight = 100000;
        if (NGUIText.CalculatePrintedSize(message).x > 800)
        {
            label.width = 800;
            label.overflowMethod = UILabel.Overflow.ResizeHeight;
            label.transform.Reset();
        }
        label.text = message;
        table.repositionNow = true;
        UserData.Get(go).obj = message;
        TweenScale.Begin(go, 0.3f, new Vector3(1, 1, 1)).updateTable = true;
		StartCoroutine(StartLift(go, lifeTime));
        lastMessage = message;
    }

    void OnDestroy()
    {

        RecyclingSuccessBuyPools();
    }

	IEnumerator StartLift(GameObject go,float lifeTime)
	{
		yield return new WaitForSeconds(lifeTime);
        if (go)
        {
            TweenAlpha ta = TweenAlpha.Begin(go, 0.5f, 0);
            // When the fade ends, the object goes back to the pool and lastMessage is reset. The
            // table is repositioned even when the object has already been destroyed.
            EventDelegate.Set(ta.onFinished, () =>
            {
                if (go != null)
                {
                    messagePool.Store(go);
                    string message = (string)UserData.Get(go).obj;
                    lastMessage = string.Empty;
                }
                table.repositionNow = true;
            });
        }
	}

    #region 购买成功后粒子显示
    void InitSuccessBuyPool()
    {
        UITexture spriteSuccessBuy = GameUtils.GetComponentInChildrenByName<UITexture>(this, "sprite");
        NGUIUtil.SetUITexturePath(spriteSuccessBuy, @"Icon/tex/success_buy");
        spriteSuccessBuy.MakePixelPerfect();

        // All MessagePanel instances share the BuySuccessEffect pool, so the prefab pool is
        // created only when no instance has registered it yet.
        _pool = PoolAdmin.instance.FetchSpawnPool("BuySuccessEffect");
        _pool.dontReparent = true;
        _pool.group.localPosition = new Vector3(1, 0, 0);
        _pool.group.localRotation = Quaternion.identity;

        if (_pool.GetPrefab(SuccessBuyPrefab.transform) == null)
        {

            PathologicalGames.PrefabPool prefabPool = new PathologicalGames.PrefabPool(SuccessBuyPrefab.transform);
            prefabPool.limitInstances = false; // 不限制实例数
            prefabPool.preloadAmount = 1; // 预加载 1 个实例
            prefabPool.cullAbove = 5;	// 池中可用实例最多为 5 个。
            // Used together with cullAbove, this sets how long the pool waits before trimming
            // spare instances.
            prefabPool.cullDelay = 5;
            prefabPool.limitAmount = 10; // 最大实例数为 10个。

            _pool.CreatePrefabPool(prefabPool);
        }
    }

    void RecyclingSuccessBuyPools()
    {
        // The prefab pool is removed only while the prefab reference is still alive, and the
        // spawned objects are then reparented by the pool.
        if (SuccessBuyPrefab && _pool != null)
        {
            _pool.RemovePrefabPool(SuccessBuyPrefab.transform);
        }

        if (_pool != null)
        {
            _pool.DeAllReParent();
        }
    }

    public void AddSuccessBuyMessage(float lifeTime = 2f)
    {
        // The effect is spawned under the table, and its scale and position are reset so the table
        // layout controls where it appears.
        Transform obj = _pool.Spawn(SuccessBuyPrefab.transform, Vector3.zero, Quaternion.identity, table.gameObject.transform, 0);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        //Play particle
        ParticleSystem[] particles = obj.GetComponentsInChildren<ParticleSystem>();
        foreach (var p in particles)
        {
            // Stop(true) followed by Play restarts reused particle systems, including their
            // children, from the beginning.
            p.Stop(true);
            p.Play();
        }
        Utility.Show(obj.gameObject);
        table.repositionNow = true;
        StartCoroutine(RecycleLift(obj.gameObject, lifeTime));
    }

    IEnumerator RecycleLift(GameObject go, float lifeTime)
    {
        yield return new WaitForSeconds(lifeTime);

        // The effect is returned under the pool group, taking it out of the table, and the table
        // re-lays out the remaining entries.
        _pool.Despawn(go.transform, _pool.group);
        table.repositionNow = true;
    }
    #endregion

}

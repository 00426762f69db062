/*
 * Shows chat messages scrolling across the screen. Messages from ChatManager's barrage action are
 * queued in allDatas, and Update takes at most one queued message per frame while fewer than
 * maxBarrage are on screen. Each shown message uses a pooled rich-text object whose TweenPosition
 * moves it at a random height over 10 to 20 seconds. TweenComplete then returns it to the pool and
 * frees its slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class BarragePanel : BasePanel{
  public Rigidbody2D rigidBody;
  public GameObject textTemp;
  private GameObjectPool textPool;
  private GameObjectPool rigidBodyPool;

  /// <summary>
  /// The queue is never trimmed; currentIndex marks the next entry to show, so every entry before
  /// it has already been displayed.
  /// </summary>
  private List<BarrageData> allDatas = new List<BarrageData>();
  private List<BarrageData> currentShowDatas = new List<BarrageData>();
  public int maxBarrage = 10;
  /// <summary>
  /// Evaluated once in Awake, so later screen resizes don't change the vertical range. The
  /// 30 keeps rows off the screen edges.
  /// </summary>
  private int halfSceneHeight;

  int currentIndex;
  /// <summary>
  /// Running number appended to messages generated with the U key.
  /// </summary>
  int i;

  private static readonly Color[] colors= new[] { Color.blue, Color.red, Color.green };

  protected override void Awake(){
    base.Awake();
    halfSceneHeight = (Screen.height - 30) / 2;
    textPool = new GameObjectPool(textTemp);
    textPool.storeType = GameObjectPool.StoreType.Scale;
    rigidBodyPool = new GameObjectPool(rigidBody.gameObject);
  }

  void Start(){
    WeakAction.Add<BarrageData>(ChatManager.instance.OnBarrageAction, GetBarrageAction);
  }

  /// <summary>
  /// Coroutine that repeatedly spawns one or two pooled physics bodies at a random x position with
  /// a random upward force, waiting up to one second between rounds. Each body hides when pressed.
  /// </summary>
  IEnumerator TestForce(){
    while (true){
      for (int i = 0; i < UnityEngine.Random.Range(1, 3) ; i++){
        GameObject go = rigidBodyPool.New(6f);
        UIEventListener.Get(go).onPress = ClickQiu;

        go.transform.parent = rigidBody.transform.parent;
        CSTransform.Reset(go.transform);
        CSTransform.SetLocalX(go.transform, UnityEngine.Random.Range(-200f, 200f));

        Rigidbody2D r2d = go.GetComponent<Rigidbody2D>();
        r2d.mass = 1;
        r2d.AddForce(new Vector2(UnityEngine.Random.Range(-30f, 30f), UnityEngine.Random.Range(80f, 120f)));
      }
      
      yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 1f));
    }
  }

  private void ClickQiu(GameObject go, bool press){
    if (press){
      Utility.Hide(go);
    }
  }

  private void GetBarrageAction(BarrageData bd){
    allDatas.Add(bd);
  }

  void TweenComplete(){
    // UITweener.current identifies the finished object, and the data stored on it in UserData lets
    // the matching entry leave currentShowDatas, which opens a slot for Update.
    GameObject go = UITweener.current.gameObject;
    BarrageData bd = (BarrageData)UserData.Get(go).obj;
    UIRichTextAdvanced rt = go.GetComponent<UIRichTextAdvanced>();
    rt.Clear();
    textPool.Store(go);
    currentShowDatas.Remove(bd);
  }

  void ShowData(BarrageData data){
    GameObject go = textPool.New(transform);
    Utility.Show(go, true);
    UIRichTextAdvanced rt = go.GetComponent<UIRichTextAdvanced>();
    rt.text = data.message;

    TweenPosition tween = go.GetComponent<TweenPosition>();
    EventDelegate.Set(tween.onFinished, TweenComplete);
    UserData.Get(tween.gameObject).obj = data;

    // from and to share the same y, so the movement is purely horizontal, at a row within
    // ±halfSceneHeight.
    tween.to.y = tween.from.y = UnityEngine.Random.Range(-halfSceneHeight, halfSceneHeight);
    tween.duration = UnityEngine.Random.Range(10f, 20f);

    ((UITweener)tween).ResetToBeginning();
    ((UITweener)tween).PlayForward();
  }

  void Update(){
    if (allDatas.Count > currentIndex && currentShowDatas.Count < maxBarrage){
      ShowData(allDatas[currentIndex]);
      currentShowDatas.Add(allDatas[currentIndex]);
      currentIndex++;
    }
    // Pressing U queues a generated message through the same path as ChatManager's barrage action.
    if (Input.GetKeyDown(KeyCode.U)) {
      var bd = new BarrageData();
      bd.message = "testMeeage" + i;
      i++;
      GetBarrageAction(bd);
    }
  }

}

/*
 * Panel that creates, runs and removes the keys of a rhythm round and shows their results. Awake
 * fills a spawn pool with every key, effect and result prefab. Start hands this view to the game
 * manager's core and starts it. Each Update advances the core, then every started key in keyHash
 * (frame → BaseKey), then empties the removal queue. Keys report through ON_KEY_DONE to
 * onDoneHandler, which raises the combo or passes the judged data to the core. setKeyState ends a
 * key: it plays its sound, queues it for removal, and spawns the result sprite and particles
 * through PlayResult. Removal is always deferred through removeKeyList, because keyHash may be
 * under enumeration when a key finishes.
 */
using System.Collections;

using UnityEngine;
using PathologicalGames;
using alvatro;

public class OSUViewer : BasePanel, IOSUViewer
{
    public UILabel logLable;

    public GameObject arrowParticle;
    public GameObject normalKeyEffect;
    public GameObject normalKeyPerfectEffect;
    public GameObject doubleKeyEffect;
    public GameObject doubleKeyPerfectEffect;
    public GameObject moveKeyEffect;
    public GameObject moveKeyPerfectEffect;
    public GameObject longKeyEffect;
    public GameObject longKeyBombEffect;

    public AudioClip moveSound;
    public AudioClip holdSound;
    public AudioClip keySound;
    public AudioClip doubleSound;
    public AudioClip missSound;

    public UISprite comboTag;
    public GameObject comboRoot;
    public UILabel comboDouble;
    public UILabel comboLabel;
    public GameObject ShowTimeUI;

    public GameObject result;
    public GameObject key;
    public GameObject longKey;
    public GameObject arrowKey;
    public GameObject heartKey;
	public GameObject line;
    public GameObject keyContainerPrefab;

    public GameObject osuContainer;
    /// <summary>
    /// Maps a key's frame to its BaseKey. A Hashtable indexer returns null for an absent frame, and
    /// the lookups below rely on that.
    /// </summary>
    public Hashtable keyHash;

    public Camera theCamera;

    private IOSUCore _core;
    /// <summary>
    /// Frames waiting for removal. They are filled by removeKey and emptied by startRemoveKey.
    /// </summary>
    private ArrayList removeKeyList = new ArrayList();
    private AudioSource _soundKeyeffectAc;
    /// <summary>
    /// Separate source for the hold sound of long keys, so startRemoveKey can stop it without
    /// cutting off tap sounds on the other source.
    /// </summary>
    private AudioSource _soundKeyeffectAcHold;

    /// <summary>
    /// Count of keys added since osuAllKeys last reset it.
    /// </summary>
    private long keyLenIndex;

    /// <summary>
    /// Running combo. Hits add 1 or 2 in onDoneHandler, and a MISS in setKeyState sets it to 0.
    /// </summary>
    private int comboNum;

    public static UILabel logLableTxt;
    public void gameEnd()
    {
        comboRoot.SetActive(false);
        comboTag.gameObject.SetActive(false);
        comboDouble.gameObject.SetActive(false);
    }

    public void showTime(float duration)
    {
        SingletonMonoBehaviour<OSUGamePlayManager>.instance.RealShowTime(true);
        // Invoke finds the callback by its name string, so renaming ShowTimeOnOver would silently
        // stop show time from ending.
        Invoke("ShowTimeOnOver", duration);
    }

    void ShowTimeOnOver()
    {
        SingletonMonoBehaviour<OSUGamePlayManager>.instance.RealShowTime(false);
    }

    public void startKey(OSUNormalKeyData keydata)
    {
        // A frame with no key, or one already removed, gives null and is ignored.
        BaseKey key = (BaseKey)keyHash[keydata.frame];
        if (key != null)
        {
            key.start();
        }
    }

    private void Start()
    {
        comboTag.gameObject.SetActive(false);
        comboRoot.SetActive(false);
        comboDouble.gameObject.SetActive(false);

        logLable.gameObject.SetActive(false);

        // The table and both audio sources are created before the core is given this view and
        // started. addKey and setKeyState both use them.
        keyHash = new Hashtable();

        _soundKeyeffectAc = gameObject.AddComponent<AudioSource>();
        _soundKeyeffectAcHold = gameObject.AddComponent<AudioSource>();

        if (SingletonMonoBehaviour<OSUGamePlayManager>.instance.osuCore != null)
        { 
            SingletonMonoBehaviour<OSUGamePlayManager>.instance.osuCore.setView(this);
       
            SingletonMonoBehaviour<OSUGamePlayManager>.instance.osuCore.StartUp();
            setCore(SingletonMonoBehaviour<OSUGamePlayManager>.instance.osuCore);
        }
    }
	protected override void Awake() {
		base.Awake ();
        // Pools are built in Awake, so they exist before Start hands this view to the core.
        InitPools();
    }
    public SpawnPool _pool;
    private void InitPools() {
        _pool = SingletonBehaviour<PoolAdmin>.instance.FetchSpawnPool("OSUGamePrefabs");
        // The pool group is placed at a fixed local offset and rotation, and spawned objects are
        // not reparented to it by the pool.
        _pool.dontReparent = true;
        _pool.group.localPosition = new Vector3(1, 0, 0);
        _pool.group.localRotation = Quaternion.identity;
        GameObject[] va = new GameObject[]{
            arrowParticle
            ,normalKeyEffect
            ,normalKeyPerfectEffect
            ,doubleKeyEffect
            ,doubleKeyPerfectEffect
            ,moveKeyEffect
            ,moveKeyPerfectEffect
            ,longKeyEffect
            ,longKeyBombEffect
        };
        // Pool size limits, matched to the prefabs in va by index. Each of the nine effects gets
        // 5.
        int[] vc = new int[]{
            5,5,5,5,5,5,5,5,5,
        };

        for (int i = 0; i < va.Length; i++) {
            // A prefab already registered in the shared pool is not registered again.
            if (_pool.GetPrefab(va[i].transform) == null) {
                PrefabPool pool = new PrefabPool(va[i].transform);
                pool.limitAmount = vc[i];
                _pool.CreatePrefabPool(pool);
            }
        }

        GameObject[] vKeys = new GameObject[]{
             key
            ,longKey
            ,arrowKey
            ,line
        };
        // Limits for key, longKey, arrowKey and line, in that order.
        int[] vKeysCount = new int[]{12,8,4,5};
        for (int i = 0; i < vKeys.Length; i++) {
            if (_pool.GetPrefab(vKeys[i].transform) == null) {
                PrefabPool pool = new PrefabPool(vKeys[i].transform);
                pool.limitAmount = vKeysCount[i];
                _pool.CreatePrefabPool(pool);
            }
        }
        // The result sprite and key container pools are created without the existing-prefab check
        // used above.
        PrefabPool pResult = new PrefabPool(result.transform);
        pResult.limitAmount = 5;
        _pool.CreatePrefabPool(pResult);

        PrefabPool pKeyCt = new PrefabPool(keyContainerPrefab.transform);
        pKeyCt.limitAmount = 20;
        _pool.CreatePrefabPool(pKeyCt);
    }

    /// <summary>
    /// Removes every prefab pool registered in InitPools, then reparents what remains. It runs from
    /// OnDestroy.
    /// </summary>
    private void RecyclingPools() {
        _pool.RemovePrefabPool(arrowParticle.transform);
        _pool.RemovePrefabPool(normalKeyEffect.transform);
        _pool.RemovePrefabPool(normalKeyPerfectEffect.transform);
        _pool.RemovePrefabPool(doubleKeyEffect.transform);
        _pool.RemovePrefabPool(doubleKeyPerfectEffect.transform);
        _pool.RemovePrefabPool(moveKeyEffect.transform);
        _pool.RemovePrefabPool(moveKeyPerfectEffect.transform);
        _pool.RemovePrefabPool(longKeyEffect.transform);
        _pool.RemovePrefabPool(longKeyBombEffect.transform);

        _pool.RemovePrefabPool(result.transform);
        _pool.RemovePrefabPool(keyContainerPrefab.transform);

        _pool.RemovePrefabPool(key.transform);
        _pool.RemovePrefabPool(longKey.transform);
        _pool.RemovePrefabPool(arrowKey.transform);
        _pool.RemovePrefabPool(line.transform);

        _pool.DeAllReParent();
    }

    void OnDestroy() {
        RecyclingPools();
    }
    

    public void removeAllKey()
    {
        // Frames are queued here and the queue is processed before the hashtable is replaced.
        foreach (object k in keyHash.Keys)
        {
            BaseKey key = (BaseKey)keyHash[k];
            removeKey(key.osuData.frame, false);
        }

        startRemoveKey();
        keyHash = new Hashtable();
    }

    public void setCore(IOSUCore core)
    {
        _core = core;
    }
    private void playAreaAnim(GameObject go)
    {
        UIPlayTween tw = go.GetComponent<UIPlayTween>();
        tw.resetOnPlay = true;
        tw.Play(false);
    }
    void LastUpdate()
    {

    }
    void Update()
    {
        // Nothing advances until music time is positive, a core is set and the core reports that
        // it is running.
        if (MusicTime.time <= 0) return;

        if (_core == null)
            return;

        if (_core.isRunning() == false)
            return; 
        
		_core.Update ();   


        // Key updates can end keys through events, which reach setKeyState and removeKey. Those
        // only queue frames, so the table is not changed during this loop. startRemoveKey then
        // applies the removals afterwards.
        foreach (object k in keyHash.Keys)
        {
            BaseKey key = (BaseKey)keyHash[k];
            if(key.isStart)
                key.update();
        }
 
        startRemoveKey();

    }

    /// <summary>
    /// This overload and feverTime each add a new, unpooled ShowTimeUI instance at local position
    /// (568, -320, 0).
    /// </summary>
    public void showTime()
    {
        GameObject st = NGUITools.AddChild(osuContainer, ShowTimeUI) as GameObject;
        st.transform.localPosition = new Vector3(568, -320, 0);
    }

    public void feverTime()
    {
        GameObject st = NGUITools.AddChild(osuContainer, ShowTimeUI) as GameObject;
        st.transform.localPosition = new Vector3(568, -320, 0);
    }

    public void osuAllKeys(OSURoundsData datas)
    {
        keyLenIndex = 0;
    }

    public void addKey(OSUNormalKeyData keydata)
    {
        BaseKey key = null;

        // The key type chooses the subclass and its prefabs. A type not listed leaves key null,
        // and the assignments after the switch throw.
        switch (keydata.type)
        {
            case OSUKeyType.Normal:
                key = new RingNormalKey();
                key.resList = new GameObject[1];
                key.resList[0] = this.key;
                break;
            case OSUKeyType.Normal_WAY:
                key = new AngleNormalKey();
                key.resList = new GameObject[2];
                key.resList[0] = arrowKey;
                break;
            case OSUKeyType.Normal_LONG:
                key = new HoldNormalKey();
                key.resList = new GameObject[2];
                key.resList[0] = longKey;
                key.resList[1] = longKeyEffect;
                break;
            case OSUKeyType.DOUBLE:
                key = new RingDoubleKey();
                key.resList = new GameObject[2];
                key.resList[0] = this.key;
                key.resList[1] = line;
                break;
            case OSUKeyType.DOUBLE_WAY:
                key = new DoubleAngleKey();
                key.resList = new GameObject[2];
                key.resList[0] = arrowKey;
                key.resList[1] = line;
                break;
            case OSUKeyType.DOUBLE_LONG:
                key = new DoubleLongKey();
                key.resList = new GameObject[3];
                key.resList[0] = longKey;
                key.resList[1] = line;
                key.resList[2] = longKeyEffect;
                break;
     
            case OSUKeyType.HEART:
                key = new HeartKey();
                key.resList = new GameObject[1];
                key.resList[0] = heartKey;
                break;
        }

        key.host = this;
        key.uiLog = logLable;
        key.theCamera = theCamera;

        // Long keys get the hold audio source. All others share the tap source.
        if (keydata.type == OSUKeyType.DOUBLE_LONG || keydata.type == OSUKeyType.Normal_LONG)
            key.setKeyData(keydata, _soundKeyeffectAcHold);
        else
            key.setKeyData(keydata, _soundKeyeffectAc);

        // The container comes from the pool under osuContainer at scale one. It is set on the key
        // before the position and config, and config then builds the key's visuals.
        GameObject container = _pool.Spawn(keyContainerPrefab.transform, Vector3.zero, Quaternion.identity, osuContainer.transform).gameObject;      
        container.transform.localScale = Vector3.one;
        key.setContainer(container);
        key.setPosition(new Vector3(keydata.x, keydata.y, 1));
        key.config();
        key.addEventListener(WeldeNix.EditorEventType.ON_KEY_DONE, onDoneHandler);
        key.addEventListener(WeldeNix.EditorEventType.ON_FINGER, onFingerHandler);
        // A second key with the same frame replaces the first in the table.
        keyHash[keydata.frame] = key;
        keyLenIndex++;

    }
    public void setKeyState(OSUKeyState state, int frame)
    {
        BaseKey key = (BaseKey)keyHash[frame];
        if (key == null)
        {
            DebugerLog.Log("HIT ANIMS PLAYER ERROR KEY MISSING FRAME=" + frame);
            return;
        }

        // isDone makes this run once per key. startRemoveKey also sets it, so a queued key is
        // never judged again.
        if (key.isDone)
            return;

        key.isDone = true;
        // The state argument is only used to reset the combo. The sound and result below are
        // chosen from key.osuData.state.
        switch (state)
        {
            case OSUKeyState.MISS:
                comboNum = 0;
                break;
            case OSUKeyState.GREAT:
            case OSUKeyState.GOOD:
                break;
            case OSUKeyState.PERFECT:
                break;
        }

        if (key.osuData.state == OSUKeyState.PERFECT || key.osuData.state == OSUKeyState.GREAT || key.osuData.state == OSUKeyState.GOOD)
        {
            if (key.osuData.type == OSUKeyType.DOUBLE_LONG || key.osuData.type == OSUKeyType.Normal_LONG)
            {
                // Long and single keys play keySound on a hit, and the two double types play
                // doubleSound. Sounds play only while ShowInScreen is true.
                if (ShowInScreen)
                    AudioManager.instance.BelroRaEffect(_soundKeyeffectAc, keySound);
            }
            else if (key.osuData.type == OSUKeyType.DOUBLE_WAY || key.osuData.type == OSUKeyType.DOUBLE)
            {
                    if (ShowInScreen)
                        AudioManager.instance.BelroRaEffect(_soundKeyeffectAc, doubleSound);
            }
            else
            {
                    if (ShowInScreen)
                        AudioManager.instance.BelroRaEffect(_soundKeyeffectAc, keySound);
            }
        }
        else if (key.osuData.state == OSUKeyState.MISS)
        {
            if (gameObject.activeInHierarchy && ShowInScreen)
            {
 
                AudioManager.instance.BelroRaEffect(_soundKeyeffectAc, missSound);
            }
        }

        // The key is only queued here. It leaves keyHash at the next startRemoveKey.
        removeKey(frame, true);
        // The combo display is refreshed here only when the combo is zero, such as right after a
        // MISS. Hits refresh it in onDoneHandler.
        if (comboNum == 0)
            updateCombo();

        // The result is placed at the key container's position inside osuContainer.
        PlayResult(key.osuData.state, key, key.getContainerPostion(),osuContainer, key.osuData.type);

    }


    private GameObject getBombParticle(OSUKeyType type, OSUKeyState state)
    {
        // Chooses the burst particle for a judged key. Both long types always get
        // longKeyBombEffect. Normal, Normal_WAY, DOUBLE and DOUBLE_WAY get their perfect effect on
        // PERFECT and their plain effect on GOOD or GREAT. Any other state or type, HEART
        // included, falls through to normalKeyEffect.
        switch (type)
        {
            case OSUKeyType.Normal:
                {
                    switch (state)
                    {
                        case OSUKeyState.GOOD:
                            return normalKeyEffect;
                        case OSUKeyState.GREAT:
                            return normalKeyEffect;
                        case OSUKeyState.PERFECT:
                            return normalKeyPerfectEffect;
                    }
                }
                break;
            case OSUKeyType.Normal_WAY:
                {
                    switch (state)
                    {
                        case OSUKeyState.GOOD:
                            return moveKeyEffect;
                        case OSUKeyState.GREAT:
                            return moveKeyEffect;
                        case OSUKeyState.PERFECT:
                            return moveKeyPerfectEffect;
                    }
                }
                break;
            case OSUKeyType.Normal_LONG:
                {
                    return longKeyBombEffect;
                }
            case OSUKeyType.DOUBLE:
                {
                    switch (state)
                    {
                        case OSUKeyState.GOOD:
                            return doubleKeyEffect;
                        case OSUKeyState.GREAT:
                            return doubleKeyEffect;
                        case OSUKeyState.PERFECT:
                            return doubleKeyPerfectEffect;
                    }
                }
                break;
            case OSUKeyType.DOUBLE_WAY:
                {
                    switch (state)
                    {
                        case OSUKeyState.GOOD:
                            return moveKeyEffect;
                        case OSUKeyState.GREAT:
                            return moveKeyEffect;
                        case OSUKeyState.PERFECT:
                            return moveKeyPerfectEffect;
                    }
                }
                break;
            case OSUKeyType.DOUBLE_LONG:
                {
                    return longKeyBombEffect;
                }
            default:
                break;
        }
        return normalKeyEffect;
    }

    private void PlayResult(OSUKeyState state, BaseKey key, Vector3 pos, GameObject container, OSUKeyType keytype)
    {
        // Each call spawns one result sprite from the pool. Its sprite name comes from the judged
        // state.
        GameObject r = _pool.Spawn(result.transform, Vector3.zero, Quaternion.identity, container.transform).gameObject;
        r.transform.localScale = Vector3.one;
        switch (state)
        {
            case OSUKeyState.MISS:
                r.GetComponent<UISprite>().spriteName = "miss";
                break;
            case OSUKeyState.GREAT:
                r.GetComponent<UISprite>().spriteName = "great";
                break;
            case OSUKeyState.GOOD:
                r.GetComponent<UISprite>().spriteName = "good";
                break;
            case OSUKeyState.PERFECT:
                r.GetComponent<UISprite>().spriteName = "perfect";
                break;
            default:
                break;
        }
        // A MISS shows only the result sprite, with no burst particle.
        if (state != OSUKeyState.MISS)
        {
            GameObject go = getBombParticle(keytype, state);
            Transform bbomb   = _pool.Spawn(go.transform, Vector3.zero, Quaternion.identity, container.transform);
            bbomb.transform.localScale = Vector3.one;
            bbomb.transform.localPosition = pos;
        }

        if (key != null)
        {

            // Swipe keys also play moveSound and an arrow particle turned by the negated wayAngle,
            // matching the key's arrow rotation.
            if (key.osuData.type == OSUKeyType.DOUBLE_WAY || key.osuData.type == OSUKeyType.Normal_WAY)
            {
                BaseKey k = key;
                AudioManager.instance.BelroRaEffect(_soundKeyeffectAc, moveSound);
                GameObject ak = _pool.Spawn(arrowParticle.transform, Vector3.zero, Quaternion.identity, osuContainer.transform).gameObject;
                ak.transform.localScale = Vector3.one;
                ak.transform.localPosition = k.getContainerPostion();
                ak.transform.localRotation = Quaternion.Euler(0, 0, -k.osuData.wayAngle);
                UIPlayTween tak = ak.transform.FindChild("arrowAnim").GetComponent<UIPlayTween>();
                tak.resetOnPlay = true;
                tak.Play(true);

                // A DoubleAngleKey gets a second arrow at its other key's position, parented to
                // that key's container.
                if (k is DoubleAngleKey)
                {
                    ak = _pool.Spawn(arrowParticle.transform, Vector3.zero, Quaternion.identity, k.getContainer().transform).gameObject;
                    ak.transform.localScale = Vector3.one;
                    ak.transform.localPosition = k.getOtherKeyPos();
                    ak.transform.localRotation = Quaternion.Euler(0, 0, -k.osuData.wayAngle);
                    tak = ak.transform.FindChild("arrowAnim").GetComponent<UIPlayTween>();
                    tak.resetOnPlay = true;
                    tak.Play(true);
                }
            }
        }
        r.transform.localPosition = pos;
        UIPlayTween tw = r.GetComponent<UIPlayTween>();
        tw.resetOnPlay = true;
        tw.Play(true);

        if (key != null)
        {
            // For the three double types, a second result is shown at the other key's position
            // inside its container. The recursive call passes a null key, so it skips the arrow
            // and double branches and recurses only once.
            if (key.osuData.type == OSUKeyType.DOUBLE || key.osuData.type == OSUKeyType.DOUBLE_LONG || key.osuData.type == OSUKeyType.DOUBLE_WAY)
            {
                Vector3 posdd = key.getOtherKeyPos();
                PlayResult(state, null, posdd, key.getContainer(), keytype);
            }
        }
    }


    public void updateCombo()
    {

        // When the manager returns no combo info for this count, all combo UI is hidden.
        // comboDouble is hidden here but never shown.
        ComboInfo info = SingletonMonoBehaviour<OSUGamePlayManager>.instance.GetComboInfo(comboNum);
        if (info != null)
        {
            comboTag.gameObject.SetActive(true);
            comboTag.gameObject.GetComponent<UIPlayTween>().resetOnPlay = true;
            comboTag.gameObject.GetComponent<UIPlayTween>().Play(true);

            comboRoot.SetActive(true);
            comboRoot.GetComponent<UIPlayTween>().resetOnPlay = true;
            comboRoot.GetComponent<UIPlayTween>().Play(true);

            // The label takes the count, and the colour and sprite come from the combo info.
            comboLabel.text = comboNum.ToString();
            comboLabel.color = info.color;
            comboTag.spriteName = info.comboSprite;
            comboDouble.effectColor = info.color;
        }
        else
        {
            comboRoot.SetActive(false);
            comboTag.gameObject.SetActive(false);
            comboDouble.gameObject.SetActive(false);
        }

        // The sound plays only when an update lands exactly on 30. A double hit going from 29 to
        // 31 skips it.
        if (comboNum == 30)
        {
            AudioManager.instance.Play("effect/socrazy");
        }

        SingletonMonoBehaviour<OSUGamePlayManager>.instance.RealComboChanged(comboNum);
    }
    void removeKey(int frame, bool isDeleteKey)
    {
        // Only queues the frame. startRemoveKey does the actual removal.
        removeKeyList.Add(frame);       
    }
    private void startRemoveKey()
    {
        // For each queued frame, this marks the key done and stops the hold sound for long keys.
        // It then unhooks both listeners, drops the key from the table and returns its objects to
        // the pool.
        if (removeKeyList.Count >= 1)
        {

            int i = 0;
            int ii = removeKeyList.Count;
            for(i=0;i<ii;i++)
            {

                // The same frame queued twice finds no key the second time and is skipped.
                BaseKey key = (BaseKey)keyHash[removeKeyList[i]];
                if (key == null)
                {
                    DebugerLog.Log("ERROR KEY MISSING FRAME=" + removeKeyList[i]);
                    continue;
                }
                key.isDone = true;

                if (key.osuData != null)
                {
                    if (key.osuData.type == OSUKeyType.DOUBLE_LONG || key.osuData.type == OSUKeyType.Normal_LONG)
                    {
                        _soundKeyeffectAcHold.Stop();
                    }
                }
                key.removeEventListener(WeldeNix.EditorEventType.ON_KEY_DONE, onDoneHandler);
                key.removeEventListener(WeldeNix.EditorEventType.ON_FINGER, onFingerHandler);
                keyHash.Remove(removeKeyList[i]);
                key.destroy();
            }

            // A fresh list replaces the queue after every queued frame has been handled.
            removeKeyList = new ArrayList();
        }
    }
    
    private void onFingerHandler(WeldeNix.EditorEvent ee)
    {
    }

    private void onDoneHandler(WeldeNix.EditorEvent ee)
    {
        BaseKey key = ee.data as BaseKey;
        // Keys that setKeyState or startRemoveKey have already finished are ignored, even if they
        // keep sending events.
        if (key.isDone)
            return;

        if (key.osuData.type == OSUKeyType.DOUBLE_LONG || key.osuData.type == OSUKeyType.Normal_LONG)
        {
            // For long keys, the hold sound starts only if it is not already playing, so repeated
            // done events do not restart it.
            if (_soundKeyeffectAcHold.isPlaying == false)
                AudioManager.instance.BelroRaEffect(_soundKeyeffectAcHold, holdSound);
        }

        // Normal_LONG, DOUBLE_LONG and HEART add one to the combo and return. They are not passed
        // to the core or to setKeyState here.
        if (key.osuData.type == OSUKeyType.Normal_LONG)
        {
            comboNum++;
            updateCombo();
            return;
        }

        if (key.osuData.type == OSUKeyType.DOUBLE_LONG)
        {
            comboNum++;
            updateCombo();

            return;
        }

        if (key.osuData.type == OSUKeyType.HEART)
        {
            comboNum++;
            updateCombo();

            return;
        }
        
        // A key already marked MISS goes straight to setKeyState without reaching the core.
        if (key.osuData.state == OSUKeyState.MISS)
        {
            setKeyState(key.osuData.state, key.osuData.frame);
            return;
        }

        // The state is read after core.hit. Only GOOD, GREAT or PERFECT then raise the combo.
        if (_core != null)
        {
            _core.hit(key.osuData);
        }

        if (key.osuData.state == OSUKeyState.GOOD || key.osuData.state == OSUKeyState.GREAT || key.osuData.state == OSUKeyState.PERFECT)
        {
            // Double keys count two and single keys one. For example, a combo of 28 plus a double
            // hit gives 30 and plays the combo sound.
            if (key.osuData.type == OSUKeyType.DOUBLE || key.osuData.type == OSUKeyType.DOUBLE_WAY)
                comboNum += 2;

            if (key.osuData.type == OSUKeyType.Normal || key.osuData.type == OSUKeyType.Normal_WAY)
                comboNum++;

            updateCombo();

        }
    }

    
}

/*
 * Drives the 3D world map. Dragging pans the map scene within limits derived from four border
 * objects, and a short tap on a building plays its scale animation and then opens that building's
 * feature. Awake indexes every child BuildingID by type and applies the wedding module toggle;
 * Start computes the pan limits. Update filters out UI, story and guide states, records the press,
 * tweens the scene while the button is held, and recognises a tap on release. bClicked blocks
 * input from the tap until BuildingClickedHandler runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;

/// <summary>
/// 世界地图
/// </summary>
public class WorldMapView : MonoBehaviour
{
    /// <summary>
    /// 建筑类型
    /// </summary>
    public enum BuildingType
    {
        None,
        Hall,
        Store,
        Guild,
        Friend,
        Rank,
        Wedding,
        Palace,     //宫殿
        Amusement,  // 游乐中心
        Adventure,  // 冒险
        Social,     // 社交
        LuckyDraw   // 抽卡
    }

    #region public变量
    public Camera ViewCamera;
    public GameObject WorldMapScene;
    public GameObject m_WeddingConstruct;
    public GameObject m_LeftBorder;    //左边界
    public GameObject m_RightBorder;   //右边界
    public GameObject m_FarBorder;     //远处边界
    public GameObject m_NearBorder;    //近处边界
    #endregion

    #region 成员变量
    /// <summary>
    /// Filled in Awake, one entry per BuildingType; lookups for types with no building return null
    /// or Vector3.zero.
    /// </summary>
    private Dictionary<BuildingType, BuildingID> m_Builds = new Dictionary<BuildingType, BuildingID>();

    /// <summary>
    /// Pointer and scene positions captured at press; each drag frame offsets from these, not from
    /// the previous frame.
    /// </summary>
    private Vector3 MousePosition = Vector3.zero;
    private Vector3 ScenePosition = Vector3.zero;
    private UIPlaySound playSound;
    /// <summary>
    /// A tap must be released within this many seconds of the press and move less than clickError
    /// pixels.
    /// </summary>
    public float clickTime = 0.1f;
    public float clickError = 5f;
    /// <summary>
    /// Drag speed multipliers; speedPowerX and speedPowerY are overwritten in Awake with 1 divided
    /// by the screen size, so drags are measured in screen fractions.
    /// </summary>
    public float speedX = 0.01f;
    public float speedPowerX = 0.01f;
    public float speedY = 0.01f;
    public float speedPowerY = 0.01f;
    /// <summary>
    /// Pan limits set by LimitRange: x is the upper bound and y the lower bound, for scene x
    /// (moveRangeH) and scene z (moveRangeV).
    /// </summary>
    public Vector2 moveRangeH = Vector2.zero;
    public Vector2 moveRangeV = Vector2.zero;
    public float tweenTime = 0.15f;
    private int targetMask;

    /// <summary>
    /// While true, Update ignores all input; this covers the time between a recognised tap and the
    /// end of the building's click animation.
    /// </summary>
    private bool bClicked = true;

    private bool bMouseDown;
    private bool bMouseHoldDown;
    private bool bMouseUp;
    /// <summary>
    /// Button state from the last frame that reached the end of Update, used to accept a release
    /// only after a press was seen.
    /// </summary>
    private bool bMouseDownOld;
    private bool bMouseHoldDownOld;

    private BuildingType currentBuildingType;
    private BuildingType clickedBuildingType;
    private GameObject currentBuilding;
    private float mouseTime;

    #endregion

    void Awake()
    {
        bClicked = false;

        speedPowerX = 1f / Screen.width;
        speedPowerY = 1f / Screen.height;

        targetMask = LayerMask.GetMask("WorldMap");

        // 所有建筑上必须要有 BuildingID component
        BuildingID[] ids = transform.GetComponentsInChildren<BuildingID>();
        for (int i = 0; i < ids.Length; i++)
        {
            // Dictionary.Add throws if two buildings share an ID, so each BuildingType may appear
            // on one building only.
            m_Builds.Add(ids[i].ID, ids[i]);
        }

        // When the module is on, the placeholder construct is hidden and the wedding building's
        // colliders and name are enabled; when off, the construct shows and the building cannot be
        // picked.
        bool state = Singleton<ModuleToggleReader>.instance.GetItem("Wedding");
        m_WeddingConstruct.SetActive(!state);
        SetBulidBoxColider(BuildingType.Wedding, state);
        
    }

    void Start()
    {
        LimitRange();
    }

    private void LimitRange()
    {
        //屏幕比16：9
        float p = 16.0f / 9.0f / ((float)Screen.width / (float)Screen.height);
        
        // p is 1 on a 16:9 screen and larger on narrower ones; 4:3 gives 1.778 / 1.333, about
        // 1.33. The horizontal bounds are the right and left border x values shifted by offset.z,
        // then scaled by -p; the vertical bounds are the near and far border z values.
        Vector3 offset = ViewCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2, 0));
        moveRangeH.x = -p * (m_RightBorder.transform.position + new Vector3(offset.z, 0f)).x;
        moveRangeH.y = -p * (m_LeftBorder.transform.position - new Vector3(offset.z, 0f)).x;
        moveRangeV.x = m_NearBorder.transform.position.z;
        moveRangeV.y = m_FarBorder.transform.position.z;
    }

    void Update()
    {
        if (bClicked)
        {
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            // On mobile, no touch means no drag or tap this frame. A single touch over UI, or
            // dragging a UI object other than the fall-through target, is left to the UI.
            if (Input.touchCount < 1)
            {
                return;
            }

            if (Input.touchCount == 1)
            {
                UICamera.MouseOrTouch mot = UICamera.GetTouch(0);
                if (mot != null)
                {
                    if (mot.isOverUI || (mot.dragStarted && mot.dragged != UICamera.fallThrough) == true)
                    {
                        return;
                    }
                }
            }
        }
        else
        {
            if (UICamera.isOverUI) return;
        }

        // Any UI hit under the pointer also cancels world-map input, on every platform.
        if (UICamera.Raycast(Input.mousePosition) == true)
            return;

        if (ViewCamera == null || ViewCamera.enabled == false)
            return;

        if (SingletonMonoBehaviour<StoryManager>.instance.IsOn())
        {
            return;
        }

        bMouseDown = Input.GetMouseButtonDown(0);
        bMouseHoldDown = Input.GetMouseButton(0);
        bMouseUp = Input.GetMouseButtonUp(0);

        // A press records the building under the pointer, the pointer and scene positions, and the
        // time; the drag and tap checks below compare against these.
        if (bMouseDown == true)
        {
            // 监测是否点击到建筑物上
            PickBuilding();

            if (ViewCamera != null)
                MousePosition = Input.mousePosition;

            if (WorldMapScene != null)
                ScenePosition = WorldMapScene.transform.position;

            mouseTime = Time.time;
        }

        // Panning is allowed only in the common guide state; taps are still recognised in other
        // guide states.
        if (Singleton<GuideProxy>.instance.curType == GuideType.common)
        {
            if (bMouseDown == true || bMouseHoldDown == true)
            {
                if (WorldMapScene != null)
                {
                    Vector3 v = Input.mousePosition;

                    if (v.x != MousePosition.x || v.y != MousePosition.y)
                    {
                        //-----------------------横移部分----------------
                        float x = ScenePosition.x - (v.x - MousePosition.x) * speedPowerX * speedX;
                        // x was just computed from the press position. With speedX 10 on a
                        // 1920-wide screen, a 960-pixel drag to the right gives ScenePosition.x -
                        // 5, which is then clamped.
                        if (x > moveRangeH.x)
                        {
                            x = moveRangeH.x;
                        }
                        else if (x < moveRangeH.y)
                        {
                            x = moveRangeH.y;
                        }

                        //-----------------------竖移部分----------------
                        float z = ScenePosition.z - (v.y - MousePosition.y) * speedPowerY * speedY;
                        if (z > moveRangeV.x)
                        {
                            z = moveRangeV.x;
                        }
                        else if (z < moveRangeV.y)
                        {
                            z = moveRangeV.y;
                        }

                        TweenPosition.Begin(WorldMapScene.gameObject, tweenTime, new Vector3(x, 0f, z));
                    }
                }
            }
        }

        // 在建筑物上 Mouse Up
        if (bMouseUp == true)
        {
            // A release counts as a tap only if the press lasted under clickTime (0.1 s in code),
            // the pointer moved under clickError pixels (5 in code), and the same building type is
            // under it at release.
            if (bMouseDownOld == true || bMouseHoldDownOld == true)
            {
                // 反馈效果
                if (Time.time - mouseTime < clickTime)
                {
                    if ((Input.mousePosition - MousePosition).magnitude < clickError)
                    {
                        // PickBuilding overwrites currentBuildingType on a hit, so the value from
                        // the press is saved first for comparison.
                        BuildingType temp = currentBuildingType;
                        if (PickBuilding() == true && temp == currentBuildingType)
                        {
                            // 放大
                            OnClicked(currentBuildingType);
                            // Plays the click sound attached to the tapped building, if it has one.
                            UIPlaySound buildingSound = currentBuilding.GetComponent<UIPlaySound>();
                            if (buildingSound != null)
                            {
                                NGUITools.PlaySound(buildingSound.audioClip);
                            }
                        }
                    }
                }
            }
        }

        bMouseDownOld = bMouseDown;
        bMouseHoldDownOld = bMouseHoldDown;
    }

    /// <summary>
    /// Scans all child BuildingIDs on each call. For every one whose ID matches, it enables or
    /// disables the box collider, mesh collider and name object; disabled colliders make the
    /// building unpickable.
    /// </summary>
    public void SetBulidBoxColider(BuildingType ID, bool state)
    {
        BuildingID[] BuildIDs = transform.GetComponentsInChildren<BuildingID>();

        for (int i = 0; i < BuildIDs.Length; i++)
        {
            if (BuildIDs[i].ID == ID)
            {
                BoxCollider bc = BuildIDs[i].transform.GetComponent<BoxCollider>();
                MeshCollider mc = BuildIDs[i].transform.GetComponent<MeshCollider>();
                if (bc != null)
                {
                    bc.enabled = state;
                }

                if (mc != null)
                {
                    mc.enabled = state;
                }

                if (BuildIDs[i].BulidnName != null)
                {
                    BuildIDs[i].BulidnName.SetActive(state);
                }

            }
        }
    }

    public void CenterTheBuild(BuildingType eType, Action complete)
    {
        // Unknown types return without starting the move, so complete is never called.
        if (m_Builds.ContainsKey(eType) == false)
        {
            return;
        }
        Vector3 dummyW = GetBuildingIDDummyPos(eType);

        // c is the world point at the screen centre, lifted to the building dummy's height;
        // shifting the scene by c - dummyW brings the dummy under the centre.
        Vector3 a = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Vector3 c = ViewCamera.ScreenToWorldPoint(a);

        c.y = dummyW.y;

        Vector3 targetPos = WorldMapScene.gameObject.transform.position + (c - dummyW);
        // Depth is not centred: z is always set to the far limit, and only x is clamped to the
        // horizontal range.
        targetPos.z = moveRangeV.y;
        if (targetPos.x > moveRangeH.x)
        {
            targetPos.x = moveRangeH.x;
        }
        else if (targetPos.x < moveRangeH.y)
        {
            targetPos.x = moveRangeH.y;
        }

        StartCoroutine(DoMoveWorld(targetPos, complete));
    }

    IEnumerator DoMoveWorld(Vector3 targetPos, Action complete)
    {
        TweenPosition.Begin(WorldMapScene.gameObject, 0.5f, targetPos);
        // The wait is 0.1 s longer than the 0.5 s tween, so complete runs after the move has
        // finished.
        yield return new WaitForSeconds(0.6f);
        if (complete != null)
        {
            complete();
        }
    }

    private void test(GameObject go)
    {

    }

    /// <summary>
    /// 监测是否点击到建筑物上
    /// </summary>
    /// <returns></returns>
    private bool PickBuilding()
    {
        // Casts at most 100 units, hitting only colliders on the WorldMap layer.
        Ray ray = ViewCamera.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100, targetMask))
        {
            // A hit object without UIPlaySound gets one with the UIManager's touch sound, so the
            // tap code in Update finds a clip to play.
            if (hit.transform.GetComponent<UIPlaySound>() == null && SingletonBehaviour<UIManager>.instance.ButtonTouchSound != null)
            {
                playSound = hit.transform.gameObject.AddComponent<UIPlaySound>();
                playSound.audioClip = SingletonBehaviour<UIManager>.instance.ButtonTouchSound;
                playSound.trigger = UIPlaySound.Trigger.OnClick;
                playSound.volume = SingletonBehaviour<UIManager>.instance.ButtonTouchSoundVolume;
            }

            // Only a BuildingID on the hit transform itself counts; otherwise currentBuildingType
            // and currentBuilding keep their previous values.
            BuildingID temp = hit.transform.GetComponent<BuildingID>();
            if (temp != null)
            {
                currentBuildingType = temp.ID;
                currentBuilding = temp.gameObject;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 点击具体的建筑物
    /// </summary>
    private void OnClicked(BuildingType building)
    {
        // Input stays blocked until the click tween's finish handler runs, or is released at once
        // when the building has no click animation.
        bClicked = true;
        clickedBuildingType = building;

        BuildingID id = currentBuilding.GetComponent<BuildingID>();
        if (id != null)
        {
            TweenScale ts = id.GetClickAnimation();
            if (ts != null)
            {
                // The handler is bound by method name, so renaming BuildingClickedHandler breaks
                // the callback.
                ts.SetOnFinished(new EventDelegate(this, "BuildingClickedHandler"));
                ts.ResetToBeginning();
                ts.PlayForward();
            }
            else
            {
                bClicked = false;
            }
        }
    }

    private void BuildingClickedHandler(UITweener tween)
    {
        // Input is unblocked before dispatch, including when the Palace case returns early.
        bClicked = false;

        switch (clickedBuildingType)
        {
            // 大厅
            case WorldMapView.BuildingType.Hall:
                SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.ChatPanel, false);
                SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.HallPanel);
                break;

            // 商店
            case WorldMapView.BuildingType.Store:
                Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showStorePanel);

                break;

            // 家族
            case WorldMapView.BuildingType.Guild:
                Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showGuild);
                break;

            // 好友
            case WorldMapView.BuildingType.Friend:
                Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showFriend);
                break;

            // 排行榜
            case WorldMapView.BuildingType.Rank:
                RankProxy.ShowRankPanel();
                break;

            // 婚礼
            case WorldMapView.BuildingType.Wedding:
                SingletonMonoBehaviour<FriendManager>.instance.OpenWeddingHall();
                break;

            // 妈妈神殿
            case WorldMapView.BuildingType.Palace:
                // 主动加载UI资源包
                if (!SingletonMonoBehaviour<PreLoadManager>.instance.CheckAndLoadPackage(MultiExternalPackage.UI))
                {
                    // If the UI package is not ready, the palace state is not entered on this tap.
                    return;
                }
                SingletonBehaviour<GameManager>.instance.SetState(GameState.Palace);
                break;
            case WorldMapView.BuildingType.Amusement:
                SingletonMonoBehaviour<AmusementCenterManager>.instance.OpenGameCenter();
                break;
            case WorldMapView.BuildingType.Adventure:
                Singleton<MissionProxy>.instance.ShowMissionLobbyPanel();
                break;
            case WorldMapView.BuildingType.Social:
                FateProxy.ShowFatePanel();
                break;
            // 幸运抽卡
            case WorldMapView.BuildingType.LuckyDraw:
                Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.showLuckyDrawPanel);
                break;
            // Reached for BuildingType.None, since every other value has its own case.
            default:
                Singleton<MessageBoxManager>.instance.ShowMessage("暂未开放！");
                break;
        }
    }

    public BuildingID GetBuildingID(BuildingType eType)
    {
        if (m_Builds.ContainsKey(eType) == false)
        {
            return null;
        }
        return m_Builds[eType];
    }

    public Vector3 GetBuildingIDDummyPos(BuildingType eType)
    {
        if (m_Builds.ContainsKey(eType) == false)
        {
            return Vector3.zero;
        }
        // Returns the world position of the building's Bone object, which serves as its anchor for
        // centring and screen projection.
        return m_Builds[eType].Bone.transform.position;
    }

    public Vector3 GetBuildingIDDummyScreenPos(BuildingType eType)
    {
        Vector3 wpos = GetBuildingIDDummyPos(eType);
        return ViewCamera.WorldToScreenPoint(wpos);
    }
}


/*
 * Swipe-direction key: it shows an arrow rotated to the key's direction and reports completion
 * with an ON_KEY_DONE event. That happens when a touch that hit the arrow drags far enough in
 * roughly that direction, or, in auto mode, when the beat timer runs out. It overrides config,
 * update and destroy from RingNormalKey and keeps its own key object, so none of the parent's tap
 * handling runs. isOver makes each path dispatch ON_KEY_DONE at most once.
 */
using UnityEngine;

public class AngleNormalKey : RingNormalKey
{

    public bool isOver;


    /// <summary>
    /// Set once any touch's ray hits the arrow. It is only cleared in config, so after that the
    /// swipe-distance check runs for every touch.
    /// </summary>
    private bool _istouched;

    private GameObject _theKey;


    private bool isPlayingMove;
    /// <summary>
    /// Screen position of the arrow, taken once in config. Swipes are measured from where the key
    /// was on screen at that moment.
    /// </summary>
    private Vector3 keypos2D;

    public override void destroy()
    {
        host._pool.Despawn(_theKey.transform);
        host._pool.Despawn(container.transform);
    }

    public void onSwipe(float angle, ref string log)
    {

        if (isOver)
            return;

        // Accepts a swipe within 25 degrees of the key's direction, or a raw difference above 345
        // across the 0/360 seam. For example, wayAngle 90 and swipe 110 give 20 and pass. wayAngle
        // 355 and swipe 2 give 353 and pass. wayAngle 350 and swipe 5 give exactly 345 and fail.
        float wayangle = Mathf.Abs(angle - _data.wayAngle);
        if (wayangle <= 25 || wayangle > (360 - 15))
        {
            WeldeNix.EditorEvent te;
            te = new WeldeNix.EditorEvent();
            te.type = WeldeNix.EditorEventType.ON_KEY_DONE;
            te.data = this;
            dispatch(te);
            isOver = true;
        }
    }

    public override void config()
    {
        _theKey = addChild(resList[0]);
        Transform trans = GameUtils.GetComponentInChildrenByName<Transform>(_theKey, "zoom") as Transform;
        trans.transform.localScale = Vector3.one;
        trans.transform.localRotation = Quaternion.identity; 
        addZoom(trans.gameObject);    
        // The arrow is turned about z by the negated wayAngle. PlayResult in OSUViewer rotates its
        // arrow particle the same way.
        _theKey.transform.rotation = Quaternion.Euler(0, 0, -_data.wayAngle);

        _istouched = false;
        startBPMTime(_data.showToHit4_4Bpm);
        setKeyStyle(_theKey);
        keypos2D = theCamera.WorldToScreenPoint(_theKey.gameObject.transform.position);
    }

    public void autoUpdate()
    {
        if (isOver)
            return;

        // When the timer reaches zero or below, the key finishes on its own. The cheat type is
        // written to the data before dispatch, so listeners see it.
        float bpmper = getBPMTimePercent();
        if (bpmper <= 0)
        {
            WeldeNix.EditorEvent te;
            te = new WeldeNix.EditorEvent();
            te.type = WeldeNix.EditorEventType.ON_KEY_DONE;
            te.data = this;
            _data.fromCheatType = SingletonMonoBehaviour<OSUGamePlayManager>.instance.cheatType;
            dispatch(te);

            isOver = true;

            // ON_FINGER follows the done event here. Setting isPlayingMove stops update's touch
            // path from sending it again.
            WeldeNix.EditorEvent ee;
            ee = new WeldeNix.EditorEvent();
            ee.type = WeldeNix.EditorEventType.ON_FINGER;
            ee.data = this;
            dispatch(ee);
            isPlayingMove = true;

        }
    }
    public override void update()
    {

        updateZoom();

        if (_data.autoState != OSUKeyState.NONE)
        {
            autoUpdate();
            return;
        }

        string log = string.Empty;
        {
            foreach (Touch touch in Input.touches)
            {

                Ray ray = theCamera.ScreenPointToRay(touch.position);


                RaycastHit hit;
                // Rays reach 600 units. Only a hit on the arrow's own collider counts.
                if (Physics.Raycast(ray, out hit, 600))
                {

                    if (hit.collider.gameObject == _theKey.gameObject)
                    {
                        _istouched = true;
                    }
                }
                if (touch.phase == TouchPhase.Began)
                {
                    // ON_FINGER is sent once, on the first touch that begins, wherever it lands.
                    if (!isPlayingMove)
                    {
                        WeldeNix.EditorEvent te;
                        te = new WeldeNix.EditorEvent();
                        te.type = WeldeNix.EditorEventType.ON_FINGER;
                        te.data = this;
                        dispatch(te);
                        isPlayingMove = true;
                    }
                }

                if (_istouched)
                {
                    float dis = Vector3.Distance((Vector3)touch.position, keypos2D);
                    // A swipe is judged only once the finger is at least 135 screen pixels from
                    // the arrow's starting screen point.
                    if (dis >= 135)
                    {
                        float angle = OSUTool.GetAngleOffset(keypos2D, (Vector3)touch.position);
                        onSwipe(angle, ref log);
                    }
                }
            }
        }
    }
}

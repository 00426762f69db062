
/*
 * Tap key that reports completion with an ON_KEY_DONE event, either when the key is touched or, in
 * auto mode, once the beat timer runs out. OSUViewer listens for that event and ends the key by
 * setting isDone, which stops further touch reports.
 */
using UnityEngine;


public class RingNormalKey : BaseKey
{
    private GameObject _theKey;


    /// <summary>
    /// Makes the auto-mode dispatch in update happen only once. Unlike isDone, the viewer never
    /// sets it.
    /// </summary>
    private bool isOver;

    public override void destroy()
    {
        host._pool.Despawn(_theKey.transform);
        host._pool.Despawn(container.transform);
    }
    public void OnClickKeyHandler(GameObject go, bool value)
    {
        // Once the viewer has marked the key done, further touches send nothing.
        if (isDone)
            return;
        WeldeNix.EditorEvent te;
        te = new WeldeNix.EditorEvent();
        te.type = WeldeNix.EditorEventType.ON_KEY_DONE;
        te.data = this;
        dispatch(te);
    }
    public override void config()
    {
        _theKey = addChild(resList[0]);
        Transform trans = GameUtils.GetComponentInChildrenByName<Transform>(_theKey, "zoom") as Transform;
        trans.transform.localScale = Vector3.one;
        trans.transform.localRotation = Quaternion.identity;
        addZoom(trans.gameObject);
        startBPMTime(_data.showToHit4_4Bpm);

        setKeyStyle(_theKey);

    }

    public override void update()
    {

        updateZoom();
        // The auto path does not return, so a touch on the same frame can still dispatch.
        // onDoneHandler then ignores it, because isDone is already set.
        if (_data.autoState != OSUKeyState.NONE && getBPMTimePercent() <= 0 && !isOver)
        {
            WeldeNix.EditorEvent te;
            te = new WeldeNix.EditorEvent();
            te.type = WeldeNix.EditorEventType.ON_KEY_DONE;
            te.data = this;
            isOver = true;
            _data.fromCheatType = SingletonMonoBehaviour<OSUGamePlayManager>.instance.cheatType;
            dispatch(te);
        }

        if (isDone)
            return;

        // While it is touched and not yet done, the key dispatches ON_KEY_DONE on every update.
        bool ist = isTouched(_theKey.gameObject);

        if (ist == true)
            OnClickKeyHandler(_theKey.gameObject, true);
    }
}

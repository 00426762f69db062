/*
 * MonoBehaviour front for a WeldeNix EventDispatcher created in Awake. It passes listener
 * registration and dispatch straight through and turns each onBeat call into an ON_SPACE event.
 */
using WeldeNix;
using UnityEngine;

/// <summary>
/// 控制交互，监听
/// </summary>
public class InteractController:MonoBehaviour, IEventDispatcher {

    private EventDispatcher eventDispatcher;
    private EditorEvent ee;
    private float lastEventTime;

    void Awake() {
        eventDispatcher = new EventDispatcher();
    }

    public void addEventListener( EditorEventType type, ProcessDelegate call ) {
        eventDispatcher.addEventListener( type, call );
    }

    public void removeEventListener( EditorEventType type, ProcessDelegate call ) {
        eventDispatcher.removeEventListener( type, call );
    }

    public void dispatch( EditorEvent data ) {
        eventDispatcher.dispatch( data );
    }

    public void removeAllEvents() {
        eventDispatcher.removeAllEvents();
    }

    /// <summary>
    /// 按键时候响应事件
    /// </summary>
    public void onBeat() {
        // Each beat gets a new event object, kept in ee as the last one sent, so listeners receive
        // a separate instance every time.
        ee = new EditorEvent();
        ee.type = EditorEventType.ON_SPACE;
        dispatch( ee );
    }
}

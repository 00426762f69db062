/*
 * Event plumbing: IEventDispatcher adds and removes ProcessDelegate listeners per EditorEventType
 * and dispatches an EditorEvent with untyped data and sample objects.
 */
namespace WeldeNix
{
    public struct EditorEvent
    {
        public EditorEventType type;
        public object data;
        public object sample;
    }

    public enum EditorEventType
    {
        /// <summary>
        /// Starting at 1 leaves 0 unnamed, so a new EditorEvent() has a type matching no member.
        /// </summary>
        ON_KEYDOWN = 1,
        ON_SPACE,
        ON_TAP,
        ON_FINGER,
        ON_KEY_DONE,
        ON_DISTORE
    }

    public interface IEventDispatcher
    {
        void addEventListener(EditorEventType type, ProcessDelegate call);
        void removeEventListener(EditorEventType type, ProcessDelegate call);
        void dispatch(EditorEvent data);
        void removeAllEvents();
    }

    public delegate void ProcessDelegate(EditorEvent data);
}

// Stand-in for the Unity engine: Input. There is no location device here: location is not enabled.
// A key is pressed only where a caller of PlayerLoop.PressKey (the player's console, a test) presses
// it: down on the next frame, up on the one after. The mouse is the pointer that the player program or a test
// moves and presses (PlayerLoop.PressPointer, ReleasePointer): its left button is down from the next
// frame on, and up from the frame after the release. The touch screen is touched only where a caller
// of PlayerLoop.Touch (a test) touches it: the touch begins on the next frame and ends on the one after.
namespace UnityEngine
{
    public static class Input
    {
        static Vector3 s_mouse;
        static bool s_held;
        static int s_downFrame = -1, s_upFrame = -1;
        static Touch[] s_touches = new Touch[0];

        public static Vector3 mousePosition { get { return s_mouse; } }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
        public static LocationService location { get; } = new LocationService();

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_touches.Length) throw new System.ArgumentException("Index out of bounds.");
            return s_touches[index];
        }

        // A frame's touches: the new ones begin, those that began end, those that ended are gone.
        internal static void NextFrame(System.Collections.Generic.List<Vector2> begun)
        {
            var next = new System.Collections.Generic.List<Touch>();
            foreach (Touch t in s_touches)
                if (t.phase == TouchPhase.Began) next.Add(new Touch { position = t.position, phase = TouchPhase.Ended });
            foreach (Vector2 p in begun) next.Add(new Touch { position = p, phase = TouchPhase.Began });
            begun.Clear();
            s_touches = next.ToArray();
        }
        static KeyCode s_key;
        static int s_keyFrame = -1;

        // The key goes down on the next frame and up on the one after.
        internal static void PressKey(KeyCode key)
        {
            s_key = key;
            s_keyFrame = Time.frameCount + 1;
        }

        public static bool GetKey(KeyCode key) { return key == s_key && s_keyFrame == Time.frameCount; }
        public static bool GetKey(string name) { return false; }
        public static bool GetKeyDown(KeyCode key) { return GetKey(key); }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyUp(KeyCode key) { return key == s_key && s_keyFrame + 1 == Time.frameCount; }
        public static bool GetKeyUp(string name) { return false; }
        public static bool GetMouseButton(int button) { return button == 0 && s_held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_downFrame == Time.frameCount; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_upFrame == Time.frameCount; }

        // The pointer's state from the next frame (Time.frameCount + 1) on.
        internal static void SetPointer(Vector3 position, bool held)
        {
            s_mouse = position;
            if (held && !s_held) s_downFrame = Time.frameCount + 1;
            if (!held && s_held) s_upFrame = Time.frameCount + 1;
            s_held = held;
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public class LocationService
    {
        public bool isEnabledByUser { get { return false; } }
        public LocationServiceStatus status { get; private set; } = LocationServiceStatus.Stopped;
        public LocationInfo lastData { get { return default(LocationInfo); } }
        public void Start() { status = LocationServiceStatus.Failed; }
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { Start(); }
        public void Stop() { status = LocationServiceStatus.Stopped; }
    }

    public struct LocationInfo
    {
        public float latitude { get; set; }
        public float longitude { get; set; }
        public double timestamp { get; set; }
    }

    public enum LocationServiceStatus { Stopped = 0, Running = 2, Failed = 3 }

    public enum KeyCode
    {
        None = 0, Escape = 27, D = 100, H = 104, K = 107, L = 108, U = 117,
        RightArrow = 275, LeftArrow = 276, F3 = 284, F5 = 286, F6 = 287, F7 = 288, F8 = 289,
        F9 = 290, F10 = 291, LeftControl = 306
    }
}

// Stand-in for the Unity engine: Input. There is no keyboard, mouse or location device here: nothing
// is pressed and location is not enabled. The touch screen is touched only where a caller of
// PlayerLoop.Touch (a test) touches it: the touch begins on the next frame and ends on the one after.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        static Touch[] s_touches = new Touch[0];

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
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKey(string name) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyDown(string name) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetKeyUp(string name) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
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

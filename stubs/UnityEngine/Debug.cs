// Stand-in for the Unity engine: Debug writes to the console; isDebugBuild comes from the
// UNITY_DEBUG_BUILD setting (1 or true; default off, as a release player). Each message also goes to
// Application.logMessageReceived. DrawLine draws nothing.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static bool isDebugBuild
        {
            get
            {
                string v = Environment.GetEnvironmentVariable("UNITY_DEBUG_BUILD");
                return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
            }
        }

        public static void Log(object message) { Console.WriteLine(message); Application.Log(Convert.ToString(message), "", LogType.Log); }

        /// <summary>
        /// Here and in the other context overloads below, the context is dropped. Unity keeps it
        /// with the message so the editor can highlight that object.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }

        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); Application.Log(Convert.ToString(message), "", LogType.Warning); }

        public static void LogWarning(object message, Object context) { LogWarning(message); }

        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); Application.Log(Convert.ToString(message), "", LogType.Error); }

        public static void LogError(object message, Object context) { LogError(message); }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception);
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        public static void LogException(Exception exception, Object context) { LogException(exception); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void Break() { }
    }
}

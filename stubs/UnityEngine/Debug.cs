// Stand-in for the Unity engine: Debug writes to the console; isDebugBuild comes from the
// UNITY_DEBUG_BUILD setting (1 or true; default off, as a release player).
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

        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }

        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }
}

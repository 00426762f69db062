// Stand-in for the Unity engine: Application. Paths come from the settings UNITY_DATA_PATH
// (default: the first folder named Assets found walking up from the current directory, then from the
// program's own folder) and UNITY_PERSISTENT_DATA_PATH (default: game-persistent under the system temp
// folder); LoadLevel lays out the scene the player program registered with PlayerLoop.RegisterScene.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        public static string dataPath
        {
            get
            {
                string set = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
                if (!string.IsNullOrEmpty(set)) return Path.GetFullPath(set).Replace('\\', '/');
                return (FindAssets(Directory.GetCurrentDirectory()) ?? FindAssets(AppContext.BaseDirectory)
                    ?? Path.Combine(Directory.GetCurrentDirectory(), "Assets")).Replace('\\', '/');
            }
        }

        static string FindAssets(string from)
        {
            for (DirectoryInfo d = new DirectoryInfo(from); d != null; d = d.Parent)
            {
                string candidate = Path.Combine(d.FullName, "Assets");
                if (Directory.Exists(candidate)) return candidate;
            }
            return null;
        }

        public static string persistentDataPath
        {
            get
            {
                string set = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                string path = string.IsNullOrEmpty(set) ? Path.Combine(Path.GetTempPath(), "game-persistent") : Path.GetFullPath(set);
                Directory.CreateDirectory(path);
                return path.Replace('\\', '/');
            }
        }

        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

        public static string temporaryCachePath
        {
            get
            {
                string path = Path.Combine(persistentDataPath, "Cache");
                Directory.CreateDirectory(path);
                return path.Replace('\\', '/');
            }
        }

        /// <summary>
        /// Fixed to LinuxPlayer whatever the host, and version to "1.0", where Unity reports the
        /// platform it runs on and the project's version.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get { return "1.0"; } }
        /// <summary>
        /// Always reports a local network connection, where Unity reports the device's current
        /// reachability, including NotReachable when it is offline.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        public static void LoadLevel(int index) { PlayerLoop.LoadLevel(index); }

        public static void LoadLevel(string name)
        {
            int index = PlayerLoop.LevelIndex(name);
            if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been registered with PlayerLoop.RegisterScene.");
            else PlayerLoop.LoadLevel(index);
        }

        public static void Quit() { PlayerLoop.Quit(); }

        // No browser here: the request is written to the log.
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        // No camera or microphone here to ask for; the request completes at once, unauthorized.
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation(); }

        public static bool HasUserAuthorization(UserAuthorization mode) { return false; }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsWebPlayer = 5, WindowsEditor = 7,
        IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaLocalAreaNetwork = 2 }

    [Flags]
    public enum UserAuthorization { WebCam = 1, Microphone = 2 }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
}

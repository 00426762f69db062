// Stand-in for the Unity engine: the Java bridge. There is no Java here: calls do nothing and
// answer the default of their type, but the device's storage queries (getUsableSpace and
// getTotalSpace of a path), which the file system answers, and the record permission
// (isHasAudioRecordPermission), which the device has when it has a microphone.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (typeof(T) == typeof(long) && args.Length == 1 && args[0] is string path
                && (methodName == "getUsableSpace" || methodName == "getTotalSpace"))
            {
                System.IO.DriveInfo drive = new System.IO.DriveInfo(System.IO.Path.GetFullPath(path));
                return (T)(object)(methodName == "getUsableSpace" ? drive.AvailableFreeSpace : drive.TotalSize);
            }
            // The app may record when the device has a microphone.
            if (typeof(T) == typeof(bool) && methodName == "isHasAudioRecordPermission")
                return (T)(object)(Microphone.devices.Length > 0);
            return default(T);
        }
        public T Get<T>(string fieldName) { return default(T); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

using System;
using System.Collections.Generic;

/// <summary>
/// Local notifications (e.g. "stamina full" at a given time), handed to the platform SDK to post
/// on the device; CleanNotification withdraws them when the game comes to the front.
/// </summary>
public class LocalNotificationManager : SingletonMonoBehaviour<LocalNotificationManager>
{
    public void RegisterMessage(string message, DateTime time)
    {
        PlatformSdk.Call("scheduleNotification", message, time);
    }

    public void CleanNotification()
    {
        PlatformSdk.Call("cleanNotification");
    }
}

// Stand-in for the Tencent Bugly crash-report SDK's BuglyAgent: nothing is reported; the user id
// that reports would carry is kept and logged.
using UnityEngine;

public static class BuglyAgent
{
    private static string userId;

    public static void SetUserId(string id)
    {
        userId = id;
        Debug.Log("BuglyAgent: user id " + userId);
    }
}

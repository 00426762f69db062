// Stand-in for the XG push SDK's XGPushAgent: no push service; the account that pushes would be
// bound to is kept and logged.
using UnityEngine;

public static class XGPushAgent
{
    private static string account;

    public static void bindAccount(string name)
    {
        account = name;
        Debug.Log("XGPushAgent: bound account " + account);
    }
}

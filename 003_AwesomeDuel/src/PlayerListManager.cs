/*
 * Declares a singleton component whose two nested classes have no members.
 */
using UnityEngine;
using LitJson;

public class PlayerListManager : SingletonBehaviour<PlayerListManager>
{
    private class goods
    {
    }
    public class PlayerListData
    {
    }
}

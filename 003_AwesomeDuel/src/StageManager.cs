/*
 * Keeps the registry of on-stage Player objects keyed by RoleKey. Players are built through
 * EntityManager, any previous player under the same key is removed first, and listeners in the
 * three public action lists are told through WeakAction.Execute about each creation, removal and
 * visibility change. Lookups by role id try the plain key and then the DanceRole key, and showing
 * or hiding is done by moving the player's hierarchy between the Entity and Hide layers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 舞厅相关管理主要实现层，外部调用请使用SDOLoaderManager实例
public class StageManager : SingletonMonoBehaviour<StageManager>
{
    public GameObject myWatch;

    /// <summary>
    /// Each list is run with the affected key after a player is added, removed or moved to another
    /// layer.
    /// </summary>
    public List<System.Action<RoleKey>> OnPlayerCreatedAction = new List<Action<RoleKey>>();
    public List<System.Action<RoleKey>> OnPlayerRemovedAction = new List<Action<RoleKey>>();
    public List<System.Action<RoleKey>> OnPlayerLayerChangedAction = new List<Action<RoleKey>>();


    protected override void Awake()
    {
        base.Awake();
        myWatch = new GameObject("Watch");

        // Avatar changes reported by RoleManager re-dress the matching on-stage player; changes
        // for roles with no player here are ignored.
        WeakAction.Add<PlayerPublicInfo>(
            RoleManager.instance.OnPlayerAvatarChangeAction,
            PlayerAvatarChangeActionHandler
            );

    }

    void PlayerAvatarChangeActionHandler(PlayerPublicInfo info)
    {
        Player player = GetPlayer(info.roleKey);

        if (player != null)
        {
            player.ResetAllAvatars(info.avatarList);
        }
    }

    public Player MyPlayer
    {
        get
        {
            // Goes through GetPlayer(long), so the local role is found under either key type.
            return GetPlayer(RoleManager.instance.RoleId);
        }
    }

    public Player[] AllPlayers
    {
        get
        {
            // Returns a copy, so callers may remove players while walking the result.
            List<Player> list = new List<Player>();

            list.AddRange(players.Values);

            return list.ToArray();
        }
    }

    Dictionary<RoleKey, Player> players = new Dictionary<RoleKey, Player>();

    public Player CreatePlayer(PlayerPublicInfo playerPublic, bool bInGame = false)
    {
        if (playerPublic == null)
            return null;

        // Creation is delegated to the RoleKey overload; clothing is applied only when a player
        // was actually created.
        Player player = CreatePlayer(playerPublic.roleKey, playerPublic.Gender, bInGame);

        if (player)
        {
            player.Wear(playerPublic.avatarList, true);
        }

        return player;
    }

    public Player CreatePlayer(long roleId, uint gender, List<uint> avatarList, bool bInGame = false)
    {
        Player player = CreatePlayer(roleId, gender, bInGame);

        if (player)
            player.Wear(avatarList, true);

        return player;
    }

    public Player CreatePlayer(long roleId, uint gender, bool bInGame = false)
    {
        RoleKey key = new RoleKey();
        key.roleId = roleId;

        return CreatePlayer(key, gender, bInGame);
    }

    public Player CreatePlayer(RoleKey key, uint gender, bool bInGame = false)
    {
        // Removing first keeps one player per key, so the Add below cannot hit a duplicate; the
        // removal event for the old player fires before the creation event for the new one.
        RemovePlayer(key);

        Player player = SingletonBehaviour<EntityManager>.instance.CreatePlayer(gender);

        if (player)
        {
            player.InGame = bInGame;
            players.Add(key, player);
            player.shadowType = Actor.DefaultShadowType;

            WeakAction.Execute(OnPlayerCreatedAction, key);
        }

        // The bridge on the player's object is bound to the same key used in the dictionary.
        if (player)
            VipPlayerBridge.Get(player.gameObject).BindRoleKey(key);

        return player;
    }

    public long GetRoleIdByPlayer(Player player)
    {
        if (player == null)
            return -1;

        // Linear scan over all players; -1 is returned for null or for a player not in the
        // registry.
        foreach (KeyValuePair<RoleKey, Player> pair in players)
        {
            if (pair.Value == player)
            {
                return pair.Key.roleId;
            }
        }

        return -1;
    }

    public RoleKey GetRoleKeyByPlayer(Player player)
    {
        foreach (KeyValuePair<RoleKey, Player> pair in players)
        {
            if (pair.Value == player)
            {
                return pair.Key;
            }
        }

        // Returned when the player isn't registered, so callers get a key with default fields
        // rather than null.
        return default(RoleKey);
    }

    public Player GetPlayer(long roleId)
    {
        RoleKey key = new RoleKey();
        key.roleId = roleId;

        Player player = GetPlayer(key);

        if (player != null)
            return player;

        // Falls back to the DanceRole variant; e.g. role 42 is looked up as the default-type key
        // for 42, then as the DanceRole key for 42.
        key.type = RoleType.DanceRole;

        return GetPlayer(key);
    }

    public Player GetPlayer(RoleKey key)
    {
        if (players.ContainsKey(key))
            return players[key];

        return null;
    }

    public void RemovePlayer(long roleId)
    {
        RoleKey key = new RoleKey();
        key.roleId = roleId;

        RemovePlayer(key);

        // Both key variants for the role id are removed, since either may be registered.
        key.type = RoleType.DanceRole;

        RemovePlayer(key);
    }

    public void RemovePlayer(Player player)
    {
        RoleKey key = GetRoleKeyByPlayer(player);

        RemovePlayer(key);
    }
    public void RemovePlayer(RoleKey key)
    {
        Player player = GetPlayer(key);

        if(player == null)
            return;

        // The entry leaves the dictionary immediately, while Unity destroys the GameObject later
        // in the frame.
        players.Remove(key);
        Destroy(player.gameObject);

        WeakAction.Execute(OnPlayerRemovedAction, key);
    }
    public void RemoveAllPlayers()
    {
        RemoveAllPlayers(null);
    }

    public void RemoveAllPlayers(long[] exceptList)
    {
        // The keys are copied because RemovePlayer changes the dictionary, which would break
        // enumeration over players.Keys.
        List<RoleKey> keyList = new List<RoleKey>(players.Keys);

        foreach (RoleKey key in keyList)
        {
            // The exclusion compares only roleId, so both key types of an excluded role are kept.
            if (exceptList == null || Array.IndexOf(exceptList, key.roleId) == -1)
                RemovePlayer(key);
        }
    }

    public void ShowPlayer(RoleKey key, bool show = true)
    {
        Player player = GetPlayer(key);

        if (player == null)
            return;

        if (show)
        {
            // Layers are looked up by name, so Entity and Hide must exist in the project's layer
            // settings.
            CSTransform.SetLayer(player.transform, LayerMask.NameToLayer("Entity"));
        }
        else
        {
            CSTransform.SetLayer(player.transform, LayerMask.NameToLayer("Hide"));
        }

        WeakAction.Execute(OnPlayerLayerChangedAction, key);
    }


    public void ShowAllPlayers(bool show = true)
    {
        ShowAllPlayers(null, show);
    }

    public void ShowAllPlayers(long[] exceptList, bool show = true)
    {
        // Iterates over a copy of the keys so listeners fired by ShowPlayer may change the
        // registry.
        List<RoleKey> keyList = new List<RoleKey>(players.Keys);

        foreach (RoleKey key in keyList)
        {
            if (exceptList == null || Array.IndexOf(exceptList, key.roleId) == -1)
                ShowPlayer(key, show);
        }
    }

    public void ShowAllPlayersEffect(bool show)
    {
        foreach (KeyValuePair<RoleKey, Player> pair in players)
        {
            if (show)
                pair.Value.ShowParticle();
            else
                pair.Value.HideParitcle();
        }
    }

    public void ShowEntityOver()
    {
        foreach (KeyValuePair<RoleKey, Player> pair in players)
        {
            pair.Value.ShowEntity();
        }
    }
};

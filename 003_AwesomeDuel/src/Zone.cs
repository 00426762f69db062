/*
 * Keeps the lists of game server zones and character summaries that a zone picker reads. Plain
 * data classes describe a zone, one address and port pair, and a character in a zone. A singleton
 * manager keeps four independent collections: recently used zones, advertised zones, the main zone
 * list with an id lookup, and character summaries. Callers fill each collection with its Push or
 * Add method and empty it with the matching Clear. Null items are ignored, and index getters
 * return null when the index is out of range.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

public class IPPort
{
	public string ip;
	public int port;
	public IPPort ()
	{
		
	}
}

public class Zone
{
	/// <summary>
	/// These sentinels are the starting values of a new Zone's fields, so the shared Zone.NULL
	/// instance reports the Invalid state.
	/// </summary>
	public static readonly uint INVALID_ID = uint.MaxValue;
	public static readonly string INVALID_Name = string.Empty;
	public static readonly int INVALID_STATE = -1;
	
	public static readonly Zone NULL = new Zone ();
	
	public uint id = INVALID_ID;
	public string name = string.Empty;
	public string showName = INVALID_Name;
	/// <summary>
	/// Maps the raw state code: -1 gives Invalid, and 0, 1 and 2 give Normal, New and Full. Any
	/// other value, such as 3 or 7, falls through to Repair.
	/// </summary>
	public ZoneState State {
		get {
			if (state == INVALID_STATE)
				return ZoneState.Invalid;
			else if (state == 0)
				return ZoneState.Normal;
			else if (state == 1)
				return ZoneState.New;
			else if (state == 2)
				return ZoneState.Full;
			else
				return ZoneState.Repair;
		}
	}
	public int state = INVALID_STATE;//0 正常 1 新服 2 繁忙 3 维护
	
	public List<IPPort> ipPortList = new List<IPPort> ();
}

public class ZoneRole
{
	public int zoneId;
	public string nick;
	public int sex;
	public int headIcon;
	public int level;
	public int vipLevel;
}

public class ZoneManager : Singleton<ZoneManager>
{
	private List<Zone> lastZoneList = new List<Zone>();
	private Zone platformZone;
	private Zone newestZone;
	
	private List<Zone> adZoneList = new List<Zone>();
	private List<Zone> zoneList = new List<Zone>();
	private Dictionary<uint, Zone> allZones = new Dictionary<uint, Zone>();
	
	private List<ZoneRole> zoneRoleList = new List<ZoneRole>();
	
	public int ZoneTotalCount { get; set; }	

    public int     GetLastZoneCount() { return this.lastZoneList.Count; }
    public void    PushLastZone(Zone zone) {
        if (null == zone)
        {
            return;
        }

        this.lastZoneList.Add(zone);
    }

    public Zone GetLastZone(int index)
    {
        if (index < 0 || index >= this.lastZoneList.Count)
        {
            return null;
        }

        return this.lastZoneList[index];
    }

    public void ClearLastZone() { this.lastZoneList.Clear(); }


    public Zone PlatformZone {
		get { return this.platformZone; }
		set { this.platformZone = value; }
	}
	
	// ad zone
	public int	 GetAdZoneCount() { return this.adZoneList.Count; }
	public void  PushAdZone(Zone zone) {
		if (null == zone)
		{
			return;
		}
		
		this.adZoneList.Add (zone);
	}
	
	public Zone GetAdZone(int index) {
		if (index < 0 || index >= this.adZoneList.Count) {
			return null;
		}
		
		return this.adZoneList[index];
	}
	
	public void ClearAdZone() {this.adZoneList.Clear ();}
	
	//zone list
	public List<Zone> ZoneList {
		// Hands out the live list, so zones added through it skip the id map and the newest-zone
		// tracking that AddZone maintains.
		get { return this.zoneList; }
	}
	
	public Zone GetZone(uint id) {
		if (this.allZones.ContainsKey (id))
			return this.allZones[id];
		
		return null;
	}
	
	/// <summary>
	/// This is a linear scan of zoneList, so when two zones share a name, the one added first is
	/// returned.
	/// </summary>
	public Zone GetZone(string name) {
		foreach (Zone zone in this.zoneList) {
			if (zone.name == name)
				return zone;
		}
		
		return null;
	}
	
	public void AddZone(Zone zone) {
		if (null == zone)
			return;
		
		this.zoneList.Add (zone);
		
		// Fills the id map used by GetZone(uint), alongside the ordered list.
		Util.TryAddValue<uint, Zone> (this.allZones, zone.id, zone);
		
		// Tracks the highest id added since the last clear: adding ids 5, 9 and 7 leaves 9 as the
		// newest zone.
		if (null == this.newestZone)
			this.newestZone = zone;
		else if (this.newestZone.id < zone.id)
			this.newestZone = zone;
	}
	
	public Zone GetNewestZone() {
		return this.newestZone;
	}
	
	public void ClearZoneList() {
		// Resetting newestZone makes the next AddZone start the highest-id tracking over.
		this.newestZone = null;
		this.zoneList.Clear ();
		this.allZones.Clear ();
	}

    // zone role list
    public int       GetZoneRoleCount() { return this.zoneRoleList.Count; }
    public void      PushZoneRole(ZoneRole role) {
        if (null == role) {
            return;
        }

        this.zoneRoleList.Add(role);
    }

    public ZoneRole  GetZoneRole(int index) {
        if (index < 0 || index >= this.zoneRoleList.Count) {
            return null;
        }

        return this.zoneRoleList[index];
    }

    public List<ZoneRole> GetZoneRoleList() { return this.zoneRoleList; }

    public void ClearZoneRole() { this.zoneRoleList.Clear(); }
}

/*
 * Keeps a server clock on the client. SetServerTick stores a server tick in milliseconds together
 * with the client's real-time clock at that moment, and each later read adds the client time
 * elapsed since then. Seconds and DateTime views come from that tick, and standalone mode uses
 * local time instead.
 */
using UnityEngine;
using System;

/// <summary>
/// 时间相关的管理类，负责同服务器同步时间
/// </summary>
public class TimeManager : Singleton<TimeManager> {

    private long m_BeginServerTick;
    private long m_fBiasClient;

    public void SetServerTick(long iTick) {
        
        if(Debug.isDebugBuild)
            Debug.Log(iTick);
        
        m_BeginServerTick = iTick;
        m_fBiasClient = (long)(Time.realtimeSinceStartup * 1000);
        
        if(Debug.isDebugBuild)
            Debug.Log(GetServerTime());
    }

    public long GetServerTick() {
        //获取基于服务器的时间
        return m_BeginServerTick + (long)(Time.realtimeSinceStartup * 1000) - m_fBiasClient;
    }

    public int GetServerSeconds() {
        return (int)(GetServerTick() / 1000);
    }

    public DateTime GetServerTime() {
        if (Const.standAlone)
            return DateTime.Now;

        return DateTimeUtils.UnixTimestampToDateTime(GetServerSeconds());
    }

	public static DateTime ServerTime {
		get { return TimeManager.instance.GetServerTime();}	
	}

    public TimeSpan GetServerTime2() {

        return GetServerTime().TimeOfDay;
    }
}

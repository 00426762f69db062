// Stand-in for NGUI 3.x: RealTime, frame time that ignores Time.timeScale (for UI that keeps moving while the game is paused).
using UnityEngine;

public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }

	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

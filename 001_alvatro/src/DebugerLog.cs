using System;
using UnityEngine;

namespace alvatro
{
	public class DebugerLog
	{
		public enum ErrorLevel{
			None,
			Notice,
			Messsage,
			// Routed by GameManager.ErrorActionHandler: Normal (the default level) is shown to the
			// player, Warning in a box, Fatal only logged. LOW is a notice; Stack asks for the stack.
			Warning,
			Fatal,
			Stack,
			Normal = Messsage,
			LOW = Notice,
		}
		public delegate void ErrorActionDelegate(string message,DebugerLog.ErrorLevel level);
		/// <summary>
		/// Only called outside debug builds.
		/// </summary>
		public static DebugerLog.ErrorActionDelegate ErrorLogAction;



		public static void Log(string str)
		{
			if (Debug.isDebugBuild)
			{
				DateTime dateTime = System.DateTime.Now;
				// Round-trip "o" format stamps local time with offset and fractional seconds.
				Debug.Log(str + "\n" + dateTime.ToString("o"));
			}
		}

		public static void LogWarning(string str)
		{
			if (Debug.isDebugBuild)
			{
				DateTime dateTime = System.DateTime.Now;
				Debug.LogWarning(str + "\n" + dateTime.ToString("o"));
			}
		}

		public static void LogError(string str)
		{
			// Errors without an explicit level are reported as Messsage.
			DebugerLog.LogError (str, DebugerLog.ErrorLevel.Messsage);
		}

		public static void LogError(string str, DebugerLog.ErrorLevel level)
		{
			if (Debug.isDebugBuild)
			{
				DateTime dateTime = System.DateTime.Now;
				Debug.LogError(str + "\n" + dateTime.ToString("o"));
			}
			else if(DebugerLog.ErrorLogAction != null)
			{
				DebugerLog.ErrorLogAction (str,level);
			}
		}
	}
}

/*
 * Keeps a static reference to the live manager. While it is enabled, a coroutine issues native
 * render plugin event 7 at the end of every frame.
 */
using UnityEngine;
using System.Collections;

namespace MMT
{
	/// <summary>
	/// 移动端视频管理器
	/// </summary>
	public class MobileMovieManager : MonoBehaviour
	{
		public static MobileMovieManager Instance;

		void Awake()
		{
			MobileMovieManager.Instance = this;
		}

		void OnDestroy()
		{
			MobileMovieManager.Instance = null;
		}

		void OnEnable()
		{
			StartCoroutine ("DecodeCoroutine");
		}

		void OnDisable()
		{
			StopCoroutine ("DecodeCoroutine");
		}

		IEnumerator DecodeCoroutine()
		{
			while (true) 
			{
				yield return new WaitForEndOfFrame ();
				GL.IssuePluginEvent (System.IntPtr.Zero, 7);
			}
		}
    }
}

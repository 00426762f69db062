/*
 * Drives a Lua-scripted story on the same GameObject. Init passes the scene roots and camera to
 * Lua and can record which assets the Lua Init asks for. ResourceManager download events remove
 * those names, and Update calls Lua Play only once Play was requested and none are pending. Fade
 * coroutines tint and tween an overlay object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using SLua;

[CustomLuaClass]
public class Story : MonoBehaviour
{
    public GameObject cameraRoot;
    public GameObject sceneRoot;
    public GameObject entityRoot;
	public Camera theCamera;
	public GameObject fadeObject;
	private LuaComponet lua;

	public float fadeInTime = 3.0f;
	public Color InColor = new Color(0.0f,0.0f,0.0f,1.0f);
	public float fadeOutTime = 3.0f;
	public Color OutColor = new Color(0.0f,0.0f,0.0f,0.0f);
	/// <summary>
	/// Names of assets requested during the recorded Lua Init that have not finished downloading
	/// yet.
	/// </summary>
	private List<string> pendingAssets = new List<string>();
	private bool wantPlay;
	private bool isPlaying;

	/// <summary>
	/// Names that are not pending are ignored, so downloads started elsewhere have no effect.
	/// </summary>
	public void AssetLoadCompleted(string name)
	{
		if (pendingAssets.Contains(name))
		{
			pendingAssets.Remove(name);
		}
	}

	void Awake()
	{
		Singleton<ResourceManager>.instance.AssetDownloadComplete += AssetLoadCompleted;
	}

	/// <summary>
	/// Polled every frame: playback starts on the first frame after Play when no assets are
	/// pending, and the flags stop it starting twice.
	/// </summary>
	void Update()
	{
		if (wantPlay && isPlaying == false && pendingAssets.Count == 0)
		{
			CallLua("Play");
			isPlaying = true;
			wantPlay = false;
		}
	}

	void OnDestroy()
	{
		Singleton<ResourceManager>.instance.AssetDownloadComplete -= AssetLoadCompleted;
	}

    public void Init(bool bNeedRecord = true)
    {
        lua = gameObject.GetComponent<LuaComponet>();

        if (lua == null)
        {
            return;
        }

        lua.SetProperty("cameraRoot", cameraRoot);
        lua.SetProperty("sceneRoot", sceneRoot);
        lua.SetProperty("entityRoot", entityRoot);
		lua.SetProperty("camera", theCamera);
        pendingAssets.Clear();

        // BeginRecord and EndRecord wrap only the Lua Init call, so playback waits just for the
        // assets that Init requests.
        if (bNeedRecord)
        {
            Singleton<ResourceManager>.instance.BeginRecord();
            lua.CallSelfLuaFunction("Init", new object[] { });
            Singleton<ResourceManager>.instance.EndRecord();
			var records = Singleton<ResourceManager>.instance.GetRecords(false);
			pendingAssets.AddRange(records);
        }
        else
        {
            lua.CallSelfLuaFunction("Init", new object[] { });

        }
    }

	/// <summary>
	/// Only requests playback; Update starts it later. Anything already playing is stopped first,
	/// so calling Play again restarts the story.
	/// </summary>
	public void Play()
	{
		wantPlay = true;
		if (isPlaying == true)
			CallLua("Stop");
		isPlaying = false;
	}

	public void Stop()
	{
		wantPlay = false;
		CallLua("Stop");
		isPlaying = false;
	}

	public void FadeIn(System.Action ending){
		StartCoroutine (WaitForFadeIn(ending));
	}
		
	/// <summary>
	/// Shows the overlay in InColor (opaque black by default), tweens its alpha to 0 over
	/// fadeInTime, then hides it. The wait runs even without a fadeObject, so ending is still
	/// called after the delay.
	/// </summary>
	protected IEnumerator WaitForFadeIn(System.Action ending)
	{
		if (fadeObject != null) {
			ShowFadeObject();

			var rend = fadeObject.GetComponent<Renderer> ();
			if (rend != null && rend.material != null) {
				rend.material.SetColor ("_Color", InColor);
			}
			TweenAlpha.Begin (fadeObject, fadeInTime, 0.0f);
		}
		yield return new WaitForSeconds (fadeInTime);

		HideFadeObject ();

		if (ending != null)
			ending();
	}

	public void FadeOut(System.Action ending){
		StartCoroutine (WaitForFadeOut(ending));
	}

	/// <summary>
	/// Tweens alpha up to 1 and leaves the overlay showing, so the screen stays covered until
	/// FadeIn or HideFadeObject runs.
	/// </summary>
	protected IEnumerator WaitForFadeOut(System.Action ending)
	{
		if (fadeObject != null) {
			ShowFadeObject();

			var rend = fadeObject.GetComponent<Renderer> ();
			if (rend != null && rend.material != null) {
				rend.material.SetColor ("_Color", OutColor);
			}
		TweenAlpha.Begin (fadeObject, fadeOutTime, 1.0f);
		}
		yield return new WaitForSeconds (fadeOutTime);

		if (ending != null)
			ending();
	}

	public void ShowFadeObject()
	{
		Utility.Show (fadeObject, true);
	}

	public void HideFadeObject()
	{
		Utility.Hide (fadeObject);
	}
	
	public void Show()
	{
		CallLua("Show");
	}
	
	public void Hide()
	{
		CallLua("Hide");
	}
	
	/// <summary>
	/// Returns null until Init has found a LuaComponet, so Show, Hide, Play and Stop do nothing
	/// before Init.
	/// </summary>
	public object CallLua(string name, params object[] args)
	{
		if (lua == null)
		{
			return null;
		}
		return lua.CallSelfLuaFunction(name, args);
	}
}

/*
 * Plays a short chest-opening effect for a draw and then closes itself. Init stores the draw type,
 * hides the background and starts a 15-second fallback close. SetGiftPlay then shows the
 * background, sets up the chest model, textures and sound for that type, and starts a second timer
 * that closes the panel. Chest textures are loaded asynchronously by IconLoader.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RALSAVO;
public class LuckyDrawGift : BaseDialogPanel 
{
	SpecialActType type;
	public UISprite bg;
	public GameObject one;
	public GameObject ten;
	public GameObject[] Effect;
	protected override void Awake()
	{
		// Both chest roots start hidden until UpdateGift picks one.
		one.SetActive (false);
		ten.SetActive (false);
	}
	public void Init(SpecialActType type)
	{
		bg.gameObject.SetActive (false);
		this.type = type;
		// Closes after 15 seconds even if SetGiftPlay is never called.
		StartCoroutine(WaiteForClose(15f));
	}
	
	public void SetGiftPlay()
	{
		bg.gameObject.SetActive (true);
		UpdateGift ();
		// Closing comes 3.1 + 3.2 = 6.3 seconds after SetGiftPlay.
		StartCoroutine(PlayBk(3.1f));
	}

	IEnumerator PlaySound(string name, float wait)
	{
		yield return new WaitForSeconds (wait);
		SingletonBehaviour<AudioManager>.instance.Play(name, 0f);
	}
	IEnumerator PlayBk(float wait)
	{
		yield return new WaitForSeconds(wait);
		yield return new WaitForSeconds (3.2f);
		Close ();
	}
	
	IEnumerator WaiteForClose(float wait)
	{
		yield return new WaitForSeconds (wait);
		Close ();
		
	}
	public override void Close()
	{
		SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.LuckyDrawGift_prefabName, false);
	}
	
	void UpdateGift()
	{
		// All effects are switched off first and only Gold_10 turns them back on; a type outside
		// the four handled ones leaves both chest roots hidden.
		foreach(GameObject go in Effect)
		{
			go.SetActive(false);
		}
		// Single draws use the one model and ten-draws the ten model; Normal and Gold differ in
		// texture paths, and Gold_10 also enables the extra effects.
		if (type == SpecialActType.Normal_1) 
		{
			one.SetActive (true);
			ten.SetActive (false);
			Renderer rend = one.transform.Find ("fx_baoxiang_02/baoxiang_rotate/baoxiang_01").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend, "Icon/lucky/baoxiangputong1"));
			Renderer rend2 = one.transform.Find ("fx_baoxiang_02/baoxiang_rotate/baoxiang_02").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend2, "Icon/lucky/baoxiangputong2"));
			SingletonBehaviour<AudioManager>.instance.Play("effect/draw_1",0.6f);
		}
		else if(type == SpecialActType.Normal_10)
		{
			one.SetActive (false);
			ten.SetActive (true);
			Renderer rend = ten.transform.Find ("fx_baoxiang_01/baoxiang_rotate/baoxiang_01").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend, "Icon/lucky/baoxiangputong1"));
			Renderer rend2 = ten.transform.Find ("fx_baoxiang_01/baoxiang_rotate/baoxiang_02").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend2, "Icon/lucky/baoxiangputong2"));
			SingletonBehaviour<AudioManager>.instance.Play("effect/draw_10",0.2f);
		}
		else if(type == SpecialActType.Gold_1)
		{
			one.SetActive (true);
			ten.SetActive (false);
			Renderer rend = one.transform.Find ("fx_baoxiang_02/baoxiang_rotate/baoxiang_01").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend, "Icon/lucky/baoxiangdingji1"));
			Renderer rend2 = one.transform.Find ("fx_baoxiang_02/baoxiang_rotate/baoxiang_02").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend2, "Icon/lucky/baoxiangdingji2"));
			SingletonBehaviour<AudioManager>.instance.Play("effect/draw_1",0.6f);
		}
		else if(type == SpecialActType.Gold_10)
		{
			foreach(GameObject go in Effect)
			{
				go.SetActive(true);
			}
			one.SetActive (false);
			ten.SetActive (true);
			Renderer rend = ten.transform.Find ("fx_baoxiang_01/baoxiang_rotate/baoxiang_01").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend, "Icon/lucky/baoxiangdingji1"));
			Renderer rend2 = ten.transform.Find ("fx_baoxiang_01/baoxiang_rotate/baoxiang_02").GetComponent<Renderer> ();
			StartCoroutine (IconLoader (rend2, "Icon/lucky/baoxiangdingji2"));
			SingletonBehaviour<AudioManager>.instance.Play("effect/draw_10",0.2f);
		}
	}
	
	IEnumerator IconLoader(Renderer render, string iconPath)
	{
		// The renderer is checked again after loading, because its object may be destroyed while
		// the load is pending.
		if(render==null)
			yield break;
		yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(TextureLoader.instance.WaitForLoadIcon(iconPath,true));
		if(render==null)
			yield break;
		
		Texture tex = TextureLoader.instance.GetAssetFromCache(iconPath);
		// sharedMaterial changes the material asset itself, so every renderer sharing it shows the
		// new texture.
		if(tex != null)
			render.sharedMaterial.mainTexture = tex;
	}
}

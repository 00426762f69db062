/*
 * Picks the logo texture for the current platform id, taken from RoleManager when one exists,
 * applies it to this object's renderer material, then removes this component.
 */
using UnityEngine;

public class PlatformLogo : MonoBehaviour
{

	public PlatformLogoData[] datas;
	public int platformId;

	public string textureName = "_MainTex";

	// Use this for initialization
	void Start ()
	{
		if (RoleManager.hasInstance ()) {
			platformId = int.Parse(RoleManager.instance.mPlatFormId);
		}
		SetPlatform (platformId);
		Destroy (this);
	}

	public void SetPlatform (int id)
	{
		bool br = false;
		foreach (PlatformLogoData platformLogoData in datas) {
			if (platformLogoData.platformId == id) {
				br = true;
				Renderer render = gameObject.GetComponent<Renderer> ();
				if (render != null) {
					render.material.SetTexture (textureName, platformLogoData.logo);
				}
				break;
			}
		}
		// An object with no matching entry is hidden.
		gameObject.SetActive (br);
	}

}

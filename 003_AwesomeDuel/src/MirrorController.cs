/*
 * Switches a reflective surface on or off to follow the mirror graphics setting. In material mode
 * it enables the Mirror component and swaps the renderer between its starting material and a
 * replacement; in object mode it shows the mirror object and hides the replacement object, or the
 * reverse. Awake caches these parts, listens for graphics level changes and applies the current
 * setting once.
 */
using UnityEngine;

public class MirrorController : MonoBehaviour
{
	// Config type
	public enum MirrorConfigType
	{
		ReplaceMaterial,  // give two material
		ReplaceObject,  // give two object
	}

	public GameObject		mirrorObject;

	public MirrorConfigType	configType;
	// ReplaceObject
	public GameObject		objectReplace;

	// ReplaceMaterial
	public Material			materialReplace;


	private Renderer 			mirrorRenderer;

	private Mirror				mirror;
	private Material			materialMirror;	

	private bool				configMirror = true;

    /// <summary>
    /// Every set re-runs SetMirror, even when the value is unchanged.
    /// </summary>
    public bool	ConfigMirror
    {
        get { return configMirror; }
        set { configMirror = value;
		SetMirror();}
    }
	
	void Awake() 
	{
		if (mirrorObject == null)
		{
			mirrorObject = gameObject;
		}
		
		if (configType == MirrorConfigType.ReplaceMaterial)
		{
			mirror = mirrorObject.GetComponent<Mirror>();
			mirrorRenderer = mirrorObject.GetComponent<Renderer>();

			if (mirrorRenderer != null)
			{
				// The starting material is kept so it can be restored after the replacement has
				// been shown.
				materialMirror = mirrorRenderer.sharedMaterial;

			}
		}
		
		WeakAction.Add<int>(GameSetting.OnGraphicsLevelChanged, OnGraphicsLevelChanged);

		// Applies the current setting at once; the handler ignores its level argument.
		OnGraphicsLevelChanged(0);
    }
	
	void OnGraphicsLevelChanged(int nLevel)
	{
		ConfigMirror = GameSetting.IsOn(GameSetting.SettingType.Setting_Mirror);
	}

	void SetMirror()
	{		
		if (configType == MirrorConfigType.ReplaceMaterial)
		{			
			if(mirror != null) 
				mirror.enabled=ConfigMirror;			
			
			// Materials are swapped only when all three are present; otherwise the renderer is
			// left as it is.
			if (mirrorRenderer != null && materialMirror != null && materialReplace != null)
			{
				if (ConfigMirror)
					mirrorRenderer.material = materialMirror;
				else
					mirrorRenderer.material = materialReplace;
			}			
		}
		else
		{		
			Utility.Show (mirrorObject, ConfigMirror);						
			Utility.Show (objectReplace, !ConfigMirror);							
		}
	}
}

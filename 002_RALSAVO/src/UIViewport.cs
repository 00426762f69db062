/*
 * Fits this camera's viewport to the screen box spanned by two transforms as seen through
 * sourceCamera, which falls back to the main camera. It scales the orthographic size by the box's
 * height fraction, and disables the camera while topLeft is inactive.
 */
using UnityEngine;
[RequireComponent (typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	
	public float fullSize = 1f;
	
	private Camera mCam;
	
	void Start ()
	{
		mCam = GetComponent<Camera>();
		
		if (sourceCamera == null) 
		{
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 topLeftScreen = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 bottomRightScreen = sourceCamera.WorldToScreenPoint(bottomRight.position);
				
				// For a 1000x1000 screen with topLeft at (100,500) and bottomRight at (300,200),
				// this gives x 0.1, y 0.2, width 0.2 and height 0.3.
				Rect r = new Rect(
					topLeftScreen.x / Screen.width, 
					bottomRightScreen.y / Screen.height, 
					(bottomRightScreen.x - topLeftScreen.x) / Screen.width, 
					(topLeftScreen.y - bottomRightScreen.y) / Screen.height );
					
				float newOrthographicSize = fullSize * r.height;
					
				if (r != mCam.rect)
				{
					mCam.rect = r;
				}
				
				if (mCam.orthographicSize != newOrthographicSize)
				{
					mCam.orthographicSize = newOrthographicSize;
				}
				
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}

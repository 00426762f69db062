/*
 * Makes a UI object follow a world transform. Each LateUpdate projects the target through the main
 * camera to screen space and then back out through the UI camera. The children are hidden while
 * the target is behind the camera, horizontally off-screen or inactive. OutOfScreenAction is told
 * only when that visibility actually changes.
 */
using System;
using UnityEngine;


/// <summary>
/// 解决人物名字UI的寻迹
/// </summary>
public class HeadText : MonoBehaviour
{
    public Transform targetTransform;
    public Action<GameObject, bool> OutOfScreenAction;

    public Camera uiCamera;
    public Camera mainCamera = null;

    /// <summary>
    /// Caches the last visibility so children are toggled only on a change.
    /// </summary>
    bool showChild = true;

	// Use this for initialization
	void Start ()
    {

        if(mainCamera == null)
        {
            mainCamera = SingletonBehaviour<CameraManager>.instance.GetMainCamera();
        }

        gameObject.transform.localScale = Vector3.one;    
    }

    void OnEnable()
    {
        
    }

	// Update is called once per frame
	void Update () 
    {
        
	}

    /// <summary>
    /// LateUpdate runs after the frame's movement, so the label uses the target's final position.
    /// </summary>
    void LateUpdate()
    {

        if(targetTransform == null)
        {
            return;
        }

        if (mainCamera == null)
        {
            return;
        }

        Vector3 screenPos = mainCamera.WorldToScreenPoint(targetTransform.position);

        if (IsOutOfScreen(screenPos) || !targetTransform.gameObject.activeInHierarchy)
        {
            ShowChildren(false);
        }
        else
        {
            ShowChildren(true);
            Vector3 worldPos = uiCamera.ScreenToWorldPoint(screenPos);
            // Setting z to 0 keeps the label on the UI plane.
            worldPos.z = 0;
            transform.position = worldPos;
        }

    }

    void ShowChildren(bool bVisible)
    {

        int childCount = transform.childCount;
        // With no children, neither the cache nor the callback is updated.
        if (childCount == 0)
        {
            return;
        }

        if(showChild == bVisible)   //状态没有改变,直接返回
        {
            return;
        }

        showChild = bVisible;

        for(int i=0; i<childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            child.gameObject.SetActive(bVisible);
        }

        if(OutOfScreenAction!=null)
        {
            // The second argument is true when the children have just been hidden.
            OutOfScreenAction(gameObject, !showChild);    
        }
    }

    bool IsOutOfScreen(Vector3 pos)
    {
        //判断角色是否在摄像机前面
        if (pos.z < 0)
        {
            return true;
        }

        //判断名字是否超出摄像机视角
        if (pos.x > UnityEngine.Screen.width || pos.x < 0f)
        {
            return true;
        }
        return false;
    }

    void OnDestroy()
    {
        targetTransform = null;
    }
}

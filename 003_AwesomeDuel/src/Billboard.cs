/*
 * Each frame, turns the object to the camera's rotation combined with the local rotation it had at
 * start. With no assigned camera it uses the shared main camera, and skips frames until one
 * exists.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    public Camera theCamera;

    private Quaternion direction = new Quaternion();
    void Start()
    {
        direction.x = transform.localRotation.x;
        direction.y = transform.localRotation.y;
        direction.z = transform.localRotation.z;
        direction.w = transform.localRotation.w;
    
    }

    // Update is called once per frame
    void Update()
    {
        Camera camera = null;

        if(theCamera != null)
        {
            camera = theCamera;
        }
        else
        {
			camera = CameraManager.instance.MainCamera;
            if(!camera)
                return;
        }

        transform.rotation = camera.transform.rotation * direction;
    
    }
}

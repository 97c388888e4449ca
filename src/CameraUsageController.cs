/*
 * Lets other code stop and resume rendering of this object's Camera.
 */
using UnityEngine;

public class CameraUsageController : MonoBehaviour {

    Camera mainCamera;

    // Use this for initialization
    void Start()
    {
        // Must run before either toggle method is called.
        mainCamera = GetComponent<Camera>();
    }

    public void TurnCameraOff()
    {
        mainCamera.enabled = false;
    }

    public void TurnCameraOn()
    {
        mainCamera.enabled = true;
    }
}

using UnityEngine;

/// <summary>
/// While on, the dialogs follow the main camera's position, and its rotation while
/// isTransformRotation is set.
/// </summary>
public class FollowCameraTransform : MonoBehaviour
{
    public bool isTransformRotation;

    void Update()
    {
        Transform cam = Camera.main.transform;
        transform.position = cam.position;
        if (isTransformRotation)
        {
            transform.rotation = cam.rotation;
        }
    }
}

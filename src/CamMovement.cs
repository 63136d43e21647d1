using UnityEngine;

/// <summary>
/// While on, turns the camera toward the rotation of TransformNextPoint.transfrmRotationAfterNextPt
/// on the same object. PlayerMovement and EnemyPatrol switch it on and off.
/// </summary>
public class CamMovement : MonoBehaviour
{
    void Update()
    {
        Transform target = GetComponent<TransformNextPoint>().transfrmRotationAfterNextPt;
        transform.rotation = Quaternion.Slerp(transform.rotation, target.rotation, Time.deltaTime * 2f);
    }
}

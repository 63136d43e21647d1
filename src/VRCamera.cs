using UnityEngine;

/// <summary>
/// Head tracking of the VR rig. The scripts only switch it on and off.
/// </summary>
public class VRCamera : MonoBehaviour
{
}

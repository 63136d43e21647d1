using UnityEngine;

/// <summary>
/// Mouse look of the camera. The scripts only switch it on and off.
/// </summary>
public class SmoothMouseLook : MonoBehaviour
{
}

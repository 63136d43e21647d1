using UnityEngine;

/// <summary>
/// Gyro input that turns the camera. The scripts only switch it on and off.
/// </summary>
public class GyroController1 : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// The level's sights. reloading is set by the active gun while it reloads.
/// </summary>
public class Ironsights : MonoBehaviour
{
    public bool reloading;
}

using UnityEngine;

/// <summary>
/// The player's health, on the Player-tagged collider that enemy shots hit.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
    /// <summary>
    /// Full health is 1000, what buying health restores.
    /// </summary>
    public float hitPoints = 1000f;

    public void ApplyDamage(float damage)
    {
        hitPoints = Mathf.Max(0f, hitPoints - damage);
    }
}

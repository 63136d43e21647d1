using UnityEngine;

/// <summary>
/// One gun of PlayerWeapons.weaponOrder: whether the player owns it, the bullets in its magazine
/// and its ammo in reserve. enemiesKillCounter counts the level's kills.
/// </summary>
public class WeaponBehavior : MonoBehaviour
{
    public static int enemiesKillCounter;
    public bool haveWeapon;
    public int bulletsLeft;
    public int ammo;
}

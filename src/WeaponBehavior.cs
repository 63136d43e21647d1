using UnityEngine;

/// <summary>
/// One gun of PlayerWeapons.weaponOrder: whether the player owns it, the bullets in its magazine
/// and its ammo in reserve. While its object is the active gun, Fire1 spends a bullet and casts a
/// ray from the main camera; an enemy it hits takes 1 damage. An empty magazine reloads from ammo
/// over reloadTime, with the level's Ironsights.reloading set meanwhile. enemiesKillCounter counts
/// the level's kills.
/// </summary>
public class WeaponBehavior : MonoBehaviour
{
    public static int enemiesKillCounter;
    public bool haveWeapon;
    public int bulletsLeft;
    public int ammo;
    public int bulletsPerClip;
    public float reloadTime;
    public Ironsights ironsights;
    private bool reloading;
    private float reloadEnd;

    void Update()
    {
        if (reloading)
        {
            if (Time.time < reloadEnd)
            {
                return;
            }
            int loaded = Mathf.Min(bulletsPerClip - bulletsLeft, ammo);
            ammo -= loaded;
            bulletsLeft += loaded;
            reloading = ironsights.reloading = false;
        }
        if (bulletsLeft == 0 && ammo > 0)
        {
            reloading = ironsights.reloading = true;
            reloadEnd = Time.time + reloadTime;
            return;
        }
        if (bulletsLeft > 0 && !InputControl.lockControls && !GamePlayManager.isGamePause && Input.GetButtonDown("Fire1"))
        {
            bulletsLeft--;
            Transform view = Camera.main.transform;
            RaycastHit hit;
            if (Physics.Raycast(view.position, view.forward, out hit))
            {
                EnemiesDeath enemy = hit.collider.GetComponent<EnemiesDeath>();
                if (enemy != null)
                {
                    enemy.applyDamage(1);
                }
            }
        }
    }
}

using System.Collections;
using UnityEngine;

/// <summary>
/// The player's guns by slot; slots 2 to 8 are used. currentWeapon is the slot whose gun is on.
/// </summary>
public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;
    public int currentWeapon;

    /// <summary>
    /// The gun in hand follows ownership: when the owned gun of the highest slot isn't the one on,
    /// it is selected, so a chosen gun comes before the pistol in slot 2.
    /// </summary>
    void Update()
    {
        for (int slot = weaponOrder.Length - 1; slot >= 0; slot--)
        {
            if (weaponOrder[slot].GetComponent<WeaponBehavior>().haveWeapon)
            {
                if (slot != currentWeapon)
                {
                    StartCoroutine(SelectWeapon(slot));
                }
                return;
            }
        }
    }

    /// <summary>
    /// Equips the slot when its gun is owned: the current gun's object goes off and this one's on.
    /// </summary>
    public IEnumerator SelectWeapon(int slot)
    {
        if (weaponOrder[slot].GetComponent<WeaponBehavior>().haveWeapon)
        {
            weaponOrder[currentWeapon].SetActive(false);
            weaponOrder[slot].SetActive(true);
            currentWeapon = slot;
        }
        yield break;
    }
}

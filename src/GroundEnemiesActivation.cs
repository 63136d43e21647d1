using UnityEngine;

/// <summary>
/// Holds the level's ground enemies of each wave, all off at the start. A kill advances the wave's
/// index (EnemiesDeath and EnemyAI, up to the level's cap), and the enemy at that index is switched
/// on here. -1 means none yet.
/// </summary>
public class GroundEnemiesActivation : MonoBehaviour
{
    public static int GroundEnemiesIndex = -1;
    public static int GroundEnemiesIndexwave2 = -1;
    public GameObject[] groundEnemies;
    public GameObject[] groundEnemiesWave2;

    void Update()
    {
        Activate(groundEnemies, GroundEnemiesIndex);
        Activate(groundEnemiesWave2, GroundEnemiesIndexwave2);
    }

    void Activate(GameObject[] enemies, int index)
    {
        // A killed enemy is destroyed, so the one at a capped index is not brought back.
        if (index >= 0 && index < enemies.Length && enemies[index])
        {
            enemies[index].SetActive(true);
        }
    }
}

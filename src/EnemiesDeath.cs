/*
 * Tracks one enemy's hit points and handles its death. Start picks the starting health from the
 * weapon that `pw` holds, and `applyDamage` lowers it. Once health reaches zero, Update counts the
 * kill a single time and moves one of the `GroundEnemiesActivation` wave counters forward. It then
 * shuts down the enemy's AI, physics and collider and destroys the object. The kill bookkeeping is
 * guarded by `dieOnce`, a flag that EnemyAI on the same GameObject also reads and clears, so only
 * the first script to see the death counts it.
 */
using UnityEngine;

public class EnemiesDeath : MonoBehaviour
{

   /// <summary>
   /// Read only in Start, so changing weapons later does not change an enemy that already exists.
   /// </summary>
   public PlayerWeapons pw;
   public int enemyhealth = 3;
    /// <summary>
    /// Shared kill guard: true means the death has not been counted yet, and whichever of this
    /// class or EnemyAI counts the death sets it to false.
    /// </summary>
    public bool dieOnce = false;
    bool iscount = true;
  

    // Use this for initialization
    void Start()
    {
        // Armed here, so the guard starts true whatever value the inspector holds.
        dieOnce = true;
    
        // Weapons 3, 4, 5 and 6 give 2 health and weapon 8 gives 1. Weapon 2 sets 3, and any other
        // weapon keeps the serialized value (3 by default). For example, with weapon 8, one hit of
        // 1 damage kills.
        if (pw.currentWeapon == 6)
        {
			enemyhealth = 2;
        }
        else if(pw.currentWeapon == 5)
        {
			enemyhealth = 2;
        }
        else if (pw.currentWeapon == 3)
        {
            enemyhealth = 2;

        }
        else if (pw.currentWeapon == 4)
        {
            enemyhealth = 2;
        }
        else if (pw.currentWeapon == 2)
        {
            enemyhealth = 3;
            
        }
        else if (pw.currentWeapon == 8)
        {
            enemyhealth = 1;

        }

    }

    /// <summary>
    /// Damage lands only while health is positive, so health can go below zero once (2 - 3 = -1)
    /// and later hits are ignored.
    /// </summary>
    public void applyDamage(int damage)
    {

        if (enemyhealth > 0)
        {
            enemyhealth -= damage;
        }
    }

    // Update is called once per frame
    void Update()
    {
       
        // Health is an int, so this test passes exactly when health is 0 or below.
        if (enemyhealth <= 0.5f)
        {
        

            if(dieOnce)
            {
                WeaponBehavior.enemiesKillCounter++;
                GamePlayManager.NoOfEnemiesLeft--;
                dieOnce = false;

                // First-wave counter: it moves up by one per kill while the second wave is off,
                // and stops at the level's cap. The caps are 4 for levels 1–2, 8 for level 3, 10
                // for level 4, 13 for level 5 and 15 for any other level.
                if (MenuController.CurrentLevel == 1 || MenuController.CurrentLevel == 2 )
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndex != 4 && !PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndex++;

                    }
                  

                }
                else if (MenuController.CurrentLevel == 3)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndex != 8 && !PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndex++;

                    }
                 
                }
                else if (MenuController.CurrentLevel == 4)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndex != 10 && !PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndex++;

                    }

                }
                else if (MenuController.CurrentLevel == 5)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndex != 13 && !PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndex++;                    }

                }
                else 
                {
					if (GroundEnemiesActivation.GroundEnemiesIndex != 15 && !PlayerMovement.isEnemyScndWave)
					{
						print ("before : " + GroundEnemiesActivation.GroundEnemiesIndex);
						GroundEnemiesActivation.GroundEnemiesIndex++;
						print ("after : " + GroundEnemiesActivation.GroundEnemiesIndex);

					}
                }




                // Second-wave counter, guarded by the opposite flag, so at most one of the two
                // counters moves per death. The caps are 4, 5, 8, 8 and 13 for levels 1–5, and 16
                // otherwise.
                if (MenuController.CurrentLevel == 1 )
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 4 && PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndexwave2++;

                    }
                   

                }
                else if (MenuController.CurrentLevel == 2)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 !=5 && PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndexwave2++;

                    }

                }
                else if (MenuController.CurrentLevel == 3)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 8 && PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndexwave2++;

                    }

                }
                else if (MenuController.CurrentLevel == 4)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 8 && PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndexwave2++;

                    }

                }
                else if (MenuController.CurrentLevel == 5)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 13 && PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndexwave2++;
                    }

                }
                else 
				{
					if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 16 && PlayerMovement.isEnemyScndWave)
					{
						GroundEnemiesActivation.GroundEnemiesIndexwave2++;
					}
                }
            }

            // This part runs on every frame while the enemy is dead. Disabling EnemyAI stops its
            // Update, and cancelling its repeating shot stops the dead enemy firing. The frozen,
            // kinematic body stays put for the death animation, and turning off the collider lets
            // later rays pass through.
            GetComponent<EnemyAI>().enabled = false;
            GetComponent<EnemyAI>().CancelInvoke("EnemyRaycasting");
            GetComponent<AnimationController>().UpdateAnimation(AnimationType.Death);
            GetComponent<EnemyAI>().localSpeed = 0.0f;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX |
                RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ |
                RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ |
                RigidbodyConstraints.FreezeRotationX;
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<CapsuleCollider>().enabled = false;

            // The two-second delay leaves time for the death animation. Because this line is
            // reached on every dead frame, the earliest scheduled destroy is the one that takes
            // effect.
            Destroy(gameObject, 2.0f);



        }

    }
}

/*
 * Moves a ground enemy between two target points and shoots at the player from each. It walks to
 * `EnemyTargetPoint1` and attacks there; a delayed `scndtargetpoint` sends it to
 * `EnemyTargetPoint2`, and a delayed `frsttargetpoint` then resets the cycle. The two position
 * flags hold that state. Attack turns the enemy toward the player, flashes the muzzle and starts a
 * repeating `EnemyRaycasting` shot. That shot casts a ray toward the main camera and damages the
 * player by an amount set per level. Health comes from EnemiesDeath on the same object, and a
 * death is counted under that component's `dieOnce` guard.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour
{

    public int enemyActDist;
    public int enemyAttackDist;
    public float localSpeed = 5.0f;
    /// <summary>
    /// Earliest Time.time at which the muzzle flash may show again; with `fireRate` 0.3, the flash
    /// lights at most once every 0.3 s.
    /// </summary>
    private float nextFire = 0.0f;
    private float fireRate = 0.3f;
    public Transform Player;
    public Transform Enemy;
    public AnimationController anim;
    public GameObject muzzelFlash;
    public GameObject muzzelFlashPosition;
    public Transform EnemyTargetPoint1;
    public Transform EnemyTargetPoint2;
    public bool isHidePosEnemy;
    /// <summary>
    /// Arrival radius: the enemy keeps walking toward a target point until it is within this
    /// distance of it.
    /// </summary>
    public float hideDistance;
    private bool isAttackAnimationStart = false;

    /// <summary>
    /// Patrol state: `Frstpos` is set on reaching point 1, and `Scndpos` is set by the delayed
    /// `scndtargetpoint`. `frsttargetpoint` clears both to restart the loop.
    /// </summary>
    private bool isEnemyTargetFrstpos, isEnemyTargetScndpos;
    public AudioClip enemyFireSnd;

    public bool dieOnceInEnemyAI;
    
    // Use this for initialization
    void Start()
    {
        dieOnceInEnemyAI = true;
        anim = GetComponent<AnimationController>();
    }

    // Update is called once per frame
    void Update()
    {


        // While paused, all movement, attacking and death handling wait.
        if (GamePlayManager.isGamePause)
        {
            return;
        }

        // When dead, the muzzle flash is hidden and its object is removed right away.
        if(GetComponent<EnemiesDeath>().enemyhealth <= 0)
        {
            muzzelFlash.SetActive(false);
            Destroy(muzzelFlash, 0.0f);


        }

        if (GetComponent<EnemiesDeath>().enemyhealth > 0 && !GamePlayManager.isGamePause)
        {
            /////// for first move
            if (Vector3.Distance(Enemy.position, EnemyTargetPoint1.position) > hideDistance && !isEnemyTargetFrstpos)
            {
              
                // The enemy turns to face the target and then moves along its own forward axis at
                // 5 units per second, so it travels straight at the point.
                Enemy.LookAt(EnemyTargetPoint1);
                anim.UpdateAnimation(AnimationType.Move);

                transform.Translate(Vector3.forward * Time.deltaTime * 5f); 
                muzzelFlash.SetActive(false);
            }

            else
            {

                // Latched once the enemy is within range of point 1, so it does not walk back
                // there until `frsttargetpoint` clears the flag.
                isEnemyTargetFrstpos = true;

                if (!isEnemyTargetScndpos)
                {
                    Attack();



                    // This runs on every attacking frame, so a new delayed call is queued each
                    // frame; the first one fires about five seconds after arrival and sends the
                    // enemy toward point 2.
                    Invoke("scndtargetpoint", 5.0f);

                }

                else if (Vector3.Distance(Enemy.position, EnemyTargetPoint2.position) > hideDistance)
                {
                    Enemy.LookAt(EnemyTargetPoint2);
                    anim.UpdateAnimation(AnimationType.Move);

                    transform.Translate(Vector3.forward * Time.deltaTime * 5f);
                    muzzelFlash.SetActive(false);
                }

                else
                {
                    Attack();
                    // Like the queue at point 1, the first of these calls to fire clears both
                    // flags, and the enemy heads back toward point 1.
                    Invoke("frsttargetpoint", 5.0f);




                }

            }

        }

        else
        {
            // Shares EnemiesDeath's guard, so the kill is counted and the counters advance once,
            // whichever script runs first in the frame. The level caps match the ones used there.
            if(GetComponent<EnemiesDeath>().dieOnce)
            {

                WeaponBehavior.enemiesKillCounter++;
                GamePlayManager.NoOfEnemiesLeft--;

                GetComponent<EnemiesDeath>().dieOnce = false;

                if (MenuController.CurrentLevel == 1 || MenuController.CurrentLevel == 2)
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
                        GroundEnemiesActivation.GroundEnemiesIndex++;
                    }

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


                if (MenuController.CurrentLevel == 1)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 4 && PlayerMovement.isEnemyScndWave)
                    {
                        GroundEnemiesActivation.GroundEnemiesIndexwave2++;

                    }


                }
                else if (MenuController.CurrentLevel == 2)
                {

                    if (GroundEnemiesActivation.GroundEnemiesIndexwave2 != 5 && PlayerMovement.isEnemyScndWave)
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

            // This is reached on every dead frame that isn't paused, and it keeps the death
            // animation showing.
            anim.UpdateAnimation(AnimationType.Death);

        }
    }

    /// <summary>
    /// Resets the patrol so the next Update walks back toward point 1.
    /// </summary>
    void frsttargetpoint()
    {

        isEnemyTargetFrstpos = false;
        isEnemyTargetScndpos = false;
        


    }

    void scndtargetpoint()
    {

        isEnemyTargetScndpos = true;


    }

    void Attack()
    {

        anim.UpdateAnimation(AnimationType.Attack);

        // Turns smoothly toward the player, about 9 × deltaTime of the remaining angle each frame,
        // rather than snapping.
        Enemy.rotation = Quaternion.Slerp(Enemy.rotation, Quaternion.LookRotation(Player.position - Enemy.position), Time.deltaTime * 9.0f);

        // Only the yaw is kept, so the body stays upright when the player is above or below.
        Enemy.eulerAngles = new Vector3(0.0f, Enemy.eulerAngles.y, 0.0f);

        // The flash shows only on the frame the interval passes. For example, at time 10.0 with
        // `nextFire` at 9.9 it lights and `nextFire` becomes 10.3; the next frames hide it until
        // then.
        if (Time.time > nextFire)
        {

            muzzelFlash.SetActive(true);

            nextFire = Time.time + fireRate;


        }
        else
        {
            muzzelFlash.SetActive(false);

        }

        // The repeating shot starts once for this enemy's lifetime and fires every 0.5 s. It is
        // not cancelled here, so it keeps firing while the enemy walks; EnemiesDeath cancels it.
        if (!isAttackAnimationStart)
        {
            InvokeRepeating("EnemyRaycasting", 0, 0.5f);
            isAttackAnimationStart = true;


        }
    }


    void EnemyRaycasting()
    {

        if (GamePlayManager.isGamePause)
        {

            return;
        }


        // Lowers the aim by 0.25 on the y axis, so the ray points slightly under the camera.
        Vector3 aimDrop = new Vector3(0.0f, 0.25f, 0.0f);

       // The main camera's position stands for the player's head; the vector needs no normalising
       // for Raycast.
       var toCamera = Camera.main.transform.position - muzzelFlashPosition.transform.position;


        RaycastHit hit;

        if (Physics.Raycast(muzzelFlashPosition.transform.position, toCamera - aimDrop, out hit))
        {

            // The shot sound plays for any hit, not just a hit on the player, and only when not in
            // the store and the "soundstatus" preference is 1.
            if (!GamePlayManager.isStore && PlayerPrefs.GetInt("soundstatus") == 1)
                GetComponent<AudioSource>().PlayOneShot(enemyFireSnd, 2.0f);


            Debug.DrawLine(muzzelFlashPosition.transform.position, hit.point, Color.red);

            // Only colliders tagged "Player" take damage.
            if (hit.collider.tag == "Player")
            {



                if (!GamePlayManager.isStore)
                {
                    // Damage per shot by level: 7, 8, 8.5, 7 and 7.5 for levels 1–5, and 10 for
                    // any other level.
                    if (MenuController.CurrentLevel == 1)
                    { 
                        hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(7f);
                    }
                    else if (MenuController.CurrentLevel==2)
                    {
                        hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(8f);
                    }
                    else if (MenuController.CurrentLevel == 3)
                    {
                        hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(8.5f);
                    }
                    else if (MenuController.CurrentLevel == 4)
                    {
                        hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(7f);
                    }
                    else if (MenuController.CurrentLevel == 5)
                    {
                        hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(7.5f);
                    }
                    else 
                    {
                        hit.collider.gameObject.GetComponent<FPSPlayer>().ApplyDamage(10.0f);
                    }
                     
                }

            }
        }
    }
}

/*
 * Walks this object toward its current waypoint at `patrolSpeed`. On arrival, except on levels 3
 * and 4, it pauses the patrol and clears `PlayerMovement.isCamMove`. It also turns on CamMovement
 * for one second, after which `nextpointmove` resumes and moves to the next waypoint.
 */
using UnityEngine;

public class EnemyPatrol : MonoBehaviour {
    public bool patrol;
    public GameObject[] wayPoints;

    public float waypointStayTime = 2f;

    public float patrolSpeed = 2f;
    public bool mov = true;
    private int index = 0;
    private float stopTime = 0f;

    public bool isCamSecondPoint=false;

    // Use this for initialization
    void Start () {

        stopTime = Time.time;
    }
	
	
    public void Update()
    {

        // With no waypoints, or a missing current one, patrolling is switched off instead of
        // throwing.
        if (wayPoints == null || wayPoints.Length == 0 || !wayPoints[index])
        {
            patrol = false;
            return;

        }

        if (Time.time > stopTime && patrol)
        {
            transform.LookAt(wayPoints[index].transform.position);
            transform.position = Vector3.MoveTowards(transform.position, wayPoints[index].transform.position, patrolSpeed * Time.deltaTime);

                // The object's height is replaced by the waypoint's, so only horizontal distance
                // under 0.5 counts as arrival. Clearing `mov` means the stop happens once while
                // `mov` stays false.
                if (Vector3.Distance(wayPoints[index].transform.position, new Vector3(transform.position.x,wayPoints[index].transform.position.y,transform.position.z)) < 0.5f)
                if (mov == true && MenuController.CurrentLevel != 3 && MenuController.CurrentLevel != 4)
				{ 
                    patrol = false;
                    PlayerMovement.isCamMove = false;
                    isCamSecondPoint = true;
                    GetComponent<CamMovement>().enabled = true;
                    Invoke("nextpointmove", 1.0f);
                    mov = false; 
                }

        }

    }

    void nextpointmove()
    {
        patrol = true;
        PlayerMovement.isCamMove = true;
        isCamSecondPoint = false;
        GetComponent<CamMovement>().enabled = false;
        // Wraps the index: with two waypoints, index 1 becomes 2 % 2 = 0.
        index = ++index % wayPoints.Length;
        stopTime = Time.time + waypointStayTime;

    }


}

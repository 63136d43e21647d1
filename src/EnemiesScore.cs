using UnityEngine;

public class EnemiesScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // The movement is not scaled by deltaTime, so the rise speed follows the frame rate.
        transform.Translate(Vector3.up * 1.5f);
	}
}

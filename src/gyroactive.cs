using UnityEngine;

public class gyroactive : MonoBehaviour {
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update () {
        // Checked every frame, so the gyro controller follows the pause flag.
        if (GamePlayManager.isGamePause == false) {
            this.GetComponent<GyroController1>().enabled = true;
        } else {
            this.GetComponent<GyroController1>().enabled = false;
        }
    }
}

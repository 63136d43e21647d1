/*
 * Spawns a copy of rewardAd at a fixed position a quarter second after Start, then adds menu to
 * that copy's CubeSettings objectsToHide list.
 */
using UnityEngine;

public class testCubeAD : MonoBehaviour {

    public GameObject rewardAd;

    private GameObject cloneAd;

    public GameObject menu;

    // Use this for initialization
    private void Start () {
        Invoke("StartAd", 0.25f);
    }

    private void StartAd()
    {
        // instantiate game object
        cloneAd = Instantiate(rewardAd, new Vector3(0f, 0.6f, 1.627f), Quaternion.identity);
        // The rewardAd prefab must carry a CubeSettings component, or GetComponent returns null
        // and this line throws.
        cloneAd.GetComponent<CubeSettings>().objectsToHide.Add(menu);
    }

}

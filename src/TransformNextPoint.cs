using UnityEngine;

/// <summary>
/// Holds an Inspector-set Transform reference; Start and Update are empty.
/// </summary>
public class TransformNextPoint : MonoBehaviour {

    public Transform transfrmRotationAfterNextPt;

    private void Start () {
        
    }
    // Update is called once per frame
    private void Update () {
        
    }
}

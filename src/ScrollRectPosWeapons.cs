/*
 * Works like the 0.1-step scroller but steps by 0.5, so clicks move between three stops: 1, 0.5
 * and 0. Start sets the stored value and the Scrollbar to 1, and Update pushes the stored value to
 * the ScrollRect each frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScrollRectPosWeapons : MonoBehaviour {
    ScrollRect scroll;
    float normalizePosition;
    public GameObject scrollingObj;
	// Use this for initialization
	void Start () {
        scroll = GetComponent<ScrollRect>();
        normalizePosition = 1;
        scrollingObj.GetComponent<Scrollbar>().value = 1;
	}
	
	// Update is called once per frame
	void Update () {
        scroll.verticalNormalizedPosition = normalizePosition;
	}
    public void scrollUpClick()
    {
        // From 1, one click gives 0.5 and a second gives 0. After that the greater-than-0 check
        // blocks further clicks.
        if (scrollingObj.GetComponent<Scrollbar>().value > 0 && normalizePosition > 0)
        {
            normalizePosition -= 0.5f;
            scrollingObj.GetComponent<Scrollbar>().value -= 0.5f;
        }
    }
    public void scrollDownClick()
    {
        // From 0, two clicks reach 1 and then stop.
        if (scrollingObj.GetComponent<Scrollbar>().value < 1 && normalizePosition < 1)
        {
            normalizePosition += 0.5f;
            scrollingObj.GetComponent<Scrollbar>().value += 0.5f;
        }
    }
}

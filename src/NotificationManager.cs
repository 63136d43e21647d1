/*
 * Holds back a notification request until the app pauses or this object is destroyed, then acts on
 * it once according to notificationMode. In DELAY_NOTIFICATION mode it sends a native notification
 * with the product name and URL from a sibling AdManager. In CONVERT_ON_PAUSE mode it opens that
 * URL. Notify only raises a flag, and TakeNotifyAction consumes and clears it. On iPhone, Start
 * swaps the texture on the object named PlayBadge.
 */
using UnityEngine;

public class NotificationManager : MonoBehaviour
{
    private bool shouldSendNotificationLater;
    private const string KEY_IOS_URL = "KEY_APP_URL";

    private CubeSettings cubeSettings;

    private bool oculusPresence;
    [SerializeField] public NotificationMode notificationMode = NotificationMode.CONVERT_ON_PAUSE;
    [SerializeField] public bool autoSend = false;

    [SerializeField] public Texture iOSTexture;

    private void Awake()
    {
        cubeSettings = GetComponentInParent<CubeSettings>();
    }

    // Use this for initialization
    void Start()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameObject go = GameObject.Find("PlayBadge");
            go.GetComponent<Renderer>().material.mainTexture = iOSTexture;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Notify()
    {
        shouldSendNotificationLater = true;
    }

    private void SendNotificationAndroid()
    {
        NativeUtils.SendNotification(
            GetComponent<AdManager>().productName, GetComponent<AdManager>().productUrl
        );
    }

    private void SendNotificationIos()
    {
    }

    void OnDestroy()
    {
        Debug.Log("Sending notification on cube destroy");
        TakeNotifyAction();
    }

    private void TakeNotifyAction()
    {
        if (shouldSendNotificationLater)
        {
            if (notificationMode == NotificationMode.DELAY_NOTIFICATION)
            {
                // This branch calls the Android sender whatever the running platform is.
                SendNotificationAndroid();
            }
            else if (notificationMode == NotificationMode.CONVERT_ON_PAUSE)
            {
                Application.OpenURL(GetComponent<AdManager>().productUrl);
            }

            // Clearing the flag means that a pause followed by OnDestroy acts only once for each
            // Notify call.
            shouldSendNotificationLater = false;
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // A resume (false) takes no action, so the request is handled only on the way out.
        if (pauseStatus)
        {
            TakeNotifyAction();
        }
        else
        {
        }
    }

    public enum NotificationMode
    {
        CONVERT_ON_PAUSE,
        DELAY_NOTIFICATION
    }
}

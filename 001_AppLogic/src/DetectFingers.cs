/*
 * In debug mode, when three or more touches are down and the first touch ends, clears the shared
 * ready flag and opens the server-change dialog. The object persists across scene loads.
 */
using UnityEngine;

public class DetectFingers : MonoBehaviour
{
    public static bool isReady = true;
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(Singleton<AppManager>.Instance.IsDebug)
        if (gameObject.activeInHierarchy == true && Input.touchCount >= 3)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                DetectFingers.isReady = false;
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgChangeServer.ShowMsg(null, "", "", "");
            }
        }
    }
}

/*
 * Wraps a ShareSDK component as a lazily created singleton that opens the share platform picker
 * for a link or a local image and reacts to the share result. ShareLink builds separate content
 * for Sina Weibo, for WeChat and WeChat Moments, and for QZone and QQ. ShareImage sends the same
 * image content to all five platforms. The result handler reads TaskShareMgr's current share: a
 * success on a platform other than QQ or WeChat with a nonzero task ID reports the share task, and
 * the other cases show a message, as a message box for the information and post shares and as a
 * tip otherwise.
 */
using System.Collections;
using UnityEngine;
using cn.sharesdk.unity3d;
using MyGUI.CommonDlg;

using AppLogic;

public class ShareSdkManager : MonoBehaviour
{
    /// <summary>
    /// The five platforms listed in the picker by both share methods.
    /// </summary>
    private PlatformType[] platforms = new PlatformType[]{
        PlatformType.SinaWeibo,
         PlatformType.WeChatMoments,
         PlatformType.QZone,
        PlatformType.QQ,
        PlatformType.WeChat
    };

    //二维码图片名字
    public static string equipFileName = "WndEquipTip.jpg";
    public static string monsterFileName = "WndMonsterTip.jpg";
    public static string treasureboxFileName = " treasurebox.jpg";
    public static string integralboxFileName = "integralbox.jpg";
    public ShareSDK ssdk;
    private static ShareSdkManager m_instance;

	void Awake()
    {
        LogModule.LogDebug("ShareSdkManager Awake");
        // Expects a ShareSDK component on the same GameObject. Instance adds one before adding
        // this component so that this lookup succeeds.
        ssdk = this.gameObject.GetComponent<ShareSDK>();

        LogModule.LogDebug("ShareSdkManager InitShareSDK");
        // Routes every share result to OnShareResultHandler.
        ssdk.shareHandler = OnShareResultHandler;
    }

    /**
     * 分享回调方法
     */
    void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("share successfully - share result :");
            print(MiniJSON.jsonEncode(result));
            // QQ and WeChat successes show the success text and return here, so they never reach
            // the task report below.
            if (type == PlatformType.QQ || type == PlatformType.WeChat)
            {
                if (Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId == TaskShareMgr.informationShare.nShareTaskId
                    || Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId == TaskShareMgr.postShare.nShareTaskId)
                {
                    PlatFormFunc.MessageBox(ND.GET_STR(30735), ND.GET_STR(30746));
                }
                else
                {
                    ND.ADD_MSG(30746);
                }

                return;
            }


            int taskid = Singleton<TaskShareMgr>.Instance.GetShareTaskID((uint)Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId);
            // When GetShareTaskID returns 0, no task report is sent and only the success message
            // appears.
            if (taskid != 0)
            {
                if (type != PlatformType.QQ && type != PlatformType.WeChat)
                {
                    // Sends the task ID together with the current share's own ID.
                    AppLogic.MsgCompleteShareTaskC2SHandler.StartTask((uint)taskid, (uint)Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId);
                }
            }
            else
            {
                if (Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId == TaskShareMgr.informationShare.nShareTaskId
                   || Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId == TaskShareMgr.postShare.nShareTaskId)
                {
                    PlatFormFunc.MessageBox(ND.GET_STR(30735), ND.GET_STR(30746));
                }
                else
                {
                    ND.ADD_MSG(30746);
                }
            }

        }
        else if (state == ResponseState.Fail)
        {
            ND.ADD_MSG(30747);
            // Reads "stack" and "msg" from the result. A missing key reads as null from the
            // Hashtable rather than throwing.
            LogModule.LogDebug("fail!throwable stack = {0}; error msg = {1}", result["stack"], result["msg"]);
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            if (Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId == TaskShareMgr.informationShare.nShareTaskId
               || Singleton<TaskShareMgr>.Instance.CurrentShare.nShareTaskId == TaskShareMgr.postShare.nShareTaskId)
            {
                PlatFormFunc.MessageBox(ND.GET_STR(30735), ND.GET_STR(30748));
            }
            else
            {
                ND.ADD_MSG(30748);
            }
           
        }
    }

    public static ShareSdkManager Instance
    {
        get
        {
            if (null == m_instance)
            {
                // Reuses a manager that is already in the scene before creating a new one.
                m_instance = FindObjectOfType(typeof(ShareSdkManager)) as ShareSdkManager;
                if (null == m_instance)
                {
                    GameObject go = new GameObject("ShareSdkManager");
                    DontDestroyOnLoad(go);
                    // ShareSDK is added before ShareSdkManager because AddComponent runs Awake at
                    // once on an active object, and Awake reads the ShareSDK component.
                    // DontDestroyOnLoad keeps both components across scene loads.
                    go.AddComponent<ShareSDK>();
                    m_instance = go.AddComponent<ShareSdkManager>();
                }
            }
            return m_instance;
        }
    }

    public void ShareLink(string strURL)
    {
        ShareContent content = new ShareContent();
        ShareContent shareContent2 = new ShareContent();
        shareContent2.SetShareType(1);
        // Sina Weibo gets text only: the localized prefix followed by the raw URL.
        string shuoshuo = ND.GET_STR(30750) + strURL;
        shareContent2.SetText(shuoshuo);
        shareContent2.SetObjectID("SinaID");
        content.SetShareContentCustomize(PlatformType.SinaWeibo, shareContent2);

        // WeChat and WeChat Moments share this one content object, so a change here affects both
        // platforms.
        ShareContent wechat = new ShareContent();
        wechat.SetText(ND.GET_STR(30751));
        wechat.SetTitle(ND.GET_STR(30752));
        wechat.SetImageUrl("http://update.example/AppPackage/iOS/Icon.png");
        wechat.SetUrl(strURL);
        wechat.SetShareType(4);
        wechat.SetObjectID("WeChatID");
        content.SetShareContentCustomize(PlatformType.WeChatMoments, wechat);
        content.SetShareContentCustomize(PlatformType.WeChat, wechat);

        // QZone and QQ likewise share one content object, which also carries its own title link.
        ShareContent qzone = new ShareContent();
        qzone.SetTitleUrl("http://news.example/content/share.shtml");
        qzone.SetText(ND.GET_STR(30751));
        qzone.SetTitle(ND.GET_STR(30752));
        qzone.SetImageUrl("http://update.example/AppPackage/iOS/Icon.png");
        qzone.SetUrl(strURL);
        qzone.SetShareType(4);
        qzone.SetObjectID("QZoneID");
        content.SetShareContentCustomize(PlatformType.QZone, qzone);
        content.SetShareContentCustomize(PlatformType.QQ, qzone);

        ssdk.ShowPlatformList(platforms, content, 100, 100);
    }

    public void ShareImage(string strPath)
    {
        ShareContent content = new ShareContent();
        // The image is read from a local file path. No per-platform content is set, so every
        // platform in the list gets this content.
        content.SetShareType(2);
        content.SetImagePath(strPath);
        ssdk.ShowPlatformList(platforms, content, 100, 100);
    }
}

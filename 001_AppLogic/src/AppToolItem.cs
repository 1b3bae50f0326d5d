/*
 * A button component that opens one of several account-security tools, chosen by the inspector-set
 * openDialog value. OnClicked first checks for a default passport. Without one, only the three
 * web-page entries go ahead, and every other entry shows an OK/Cancel prompt instead. The four
 * in-app tools open through AppMainScene.ShowDlg with SecretToolMainDlg as the dialog to return
 * to. The web entries open a configured URL through ND.ShowWeb.
 */
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;

public class AppToolItem : MonoBehaviour
{
    public enum OpenDlg
    {
        SafetyCheckDlg,         // 安全检测
        SecretLockDlg,          // 帐号加锁
        QRCodeLoginDlg,         // 扫码登录
        ConnectionLogDlg,       // 联网记录
        FindPassportDlg,        // 忘记密码
        GetPasswordDlg,         // 修改密码
        CheckUrlDlg,            // 链接安全检测
    }
    /// <summary>
    /// Set per button in the inspector; it alone decides which branch OnClicked takes.
    /// </summary>
    public OpenDlg openDialog;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnClicked()
    {
        // The forgot-passport, change-password and URL-check entries are web pages and are exempt,
        // so they open even when no passport is bound.
        if (Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.GetDefaultPassport()==null && openDialog != OpenDlg.FindPassportDlg && openDialog != OpenDlg.GetPasswordDlg && openDialog != OpenDlg.CheckUrlDlg)
        {
            // Message and button captions come from string table ids; the callback acts only on
            // Ok, so Cancel leaves the current screen as it is.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10180), ( GuiCommonDlg.EnumCommonDlgResult enumResult) => {                
                if(GuiCommonDlg.EnumCommonDlgResult.Ok == enumResult)
                {
                    // After adding a passport the user returns to the secret-tool main dialog, not
                    // to the tool they tapped.
                    AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.AddPassportDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                }
            },"",Singleton<GameContents>.Instance.strDefConfig.GetStrById(10270),Singleton<GameContents>.Instance.strDefConfig.GetStrById(10271));
            // Stops here so the requested tool never opens without a passport.
            return;
        }
        switch (openDialog)
        {
            case OpenDlg.SafetyCheckDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.AppSafetyCheckDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.SecretLockDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.SecretLockDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.ConnectionLogDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.ConnectionLogDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.QRCodeLoginDlg:
                AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.QRCodeLoginDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
                break;
            case OpenDlg.FindPassportDlg:
                // The URL is looked up by key in commonConfig at click time, and the web view
                // closes when the user goes back.
                ND.ShowWeb(Singleton<GameContents>.Instance.commonConfig.GetStrValue("FindPassportUrl"), ND.GET_STR(10315), AppLogic.AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
                break;
            case OpenDlg.GetPasswordDlg:
                ND.ShowWeb(Singleton<GameContents>.Instance.commonConfig.GetStrValue("FindPasswordUrl"), ND.GET_STR(10316), AppLogic.AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
                break;
            case OpenDlg.CheckUrlDlg:
                ND.ShowWeb(Singleton<GameContents>.Instance.commonConfig.GetStrValue("CheckUrlUrl"), ND.GET_STR(10317), AppLogic.AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
                break;
            default:
                break;
        }
    }
}

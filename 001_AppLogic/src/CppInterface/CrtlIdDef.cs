/*
 * Assigns numeric IDs to dialogs and their controls in the app's main scene, plus a game login
 * scene ID at 5000. Each dialog takes a base number, and its buttons follow just above it.
 */
namespace CppInterface
{
    public enum CrtlIdDef
    {
        AppMainScene = 1000,

        AppMain_LoginDlg = 1001,
        AppMain_Login_GetVeriCodeBtn = 1002,
        AppMain_Login_OkBtn = 1003,
        AppMain_MainDlg = 1030,
        AppMain_LogoutBtn = 1031,

        AppMain_PassportListDlg = 1060,

        AppMain_AddPassportDlg = 1070,
        /// <summary>
        /// For example, AddPassportDlg is 1070 and its next button is 1071; PassportUnbindDlg is
        /// 1080, with its buttons at 1081 and 1082.
        /// </summary>
        AppMain_AddPassportDlg_NextBtn = 1071,

        AppMain_AddPassportVericodeDlg = 1075,
        AppMain_AddPassportVericodeDlg_OkBtn = 1076,
        AppMain_AddPassportVericodeDlg_GetVeriCodeBtn = 1077,
        AppMain_PassportUnbindDlg = 1080,
        AppMain_PassportUnbindDlg_OkBtn = 1081,
        AppMain_PassportUnbindDlg_GetVeriCodeBtn = 1082,

        AppMain_SecretLockDlg = 1090,
        AppMain_SecretLockDlg_BtnLock = 1091,
        AppMain_SecretLockDlg_BtnUnLock = 1092,
        
        AppMain_QRCodeLoginDlg = 1100,
        AppMain_QRCodeLoginConfirmDlg = 1110,
		AppMain_QRCodeLoginConfirmDlg_ConfirmBtn = 1111,
		AppMain_QRCodeLoginConfirmDlg_QueryAuthorizeInfo = 1112,
		AppMain_QRCodeLoginConfirmDlg_DallanexLogin = 1113,
		AppMain_QRCodeLoginConfirmDlg_DallanexRefuse = 1114,

        //游戏界面  /  GameServer / CppClient
        Game_GameLoginScene = 5000,
    };
}

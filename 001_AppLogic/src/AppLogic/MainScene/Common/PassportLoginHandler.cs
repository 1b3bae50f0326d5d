/*
 * Network glue for the auth-token reset flow. The server's reset message opens the passport login
 * dialog, and the two send methods answer it with either a cancel or a token, each carrying the
 * passport and operation type.
 */
using NetMsg;

namespace AppLogic.MainScene.Common
{
    class PassportLoginHandler
    {
        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgResetAuthTokenS2C>((int)Network.MessageId.MsgResetAuthTokenS2C, HandleResetAuthToken);
        }

        //重置token消息
        private static void HandleResetAuthToken(MsgResetAuthTokenS2C msg)
        {
            // Null messages are ignored so the dialog is never shown without data.
            if (msg != null)
			{
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgPassportLogin.Show(msg);
            }
        }

        //-----------------------------------------------------------
        public static void SendCancelMsg(string strPassport,int nOperType)
        {
            MsgCancelResetAuthTokenC2S msg = new MsgCancelResetAuthTokenC2S();
            msg.passport = strPassport;
            msg.OptType = nOperType;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)Network.MessageId.MsgCancelResetAuthTokenC2S);
        }
        /// <summary>
        /// Sends the token together with the same passport and operation type that a cancel would
        /// carry.
        /// </summary>
        public static void SendTokenMsg(string strPassport, int nOperType,string token)
        {
            MsgSetAuthTokenC2S msg = new MsgSetAuthTokenC2S();
            msg.passport = strPassport;
            msg.OptType = nOperType;
            msg.token = token;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)Network.MessageId.MsgSetAuthTokenC2S);
        }
    }
}

/*
 * Relays auth-token messages between the network layer and the info dialog. RegisterHandler must
 * run before replies can be handled. It routes each MsgQueryAuthTokenS2C to
 * GuiInfoDlg.RecvQueryAuthTokenMsg and drops the reply when the info dialog is missing or is not a
 * GuiInfoDlg. The two Send methods build a request from the given passport, and token where
 * needed, and send it. TransQueryAuthTokenError turns a reply code into display text.
 */
using System;
using Network;
using CppMsg;
using NetMsg;

namespace AppLogic.MainScene.Info {
    class MsgAutoLoginUrlHandler {
        public static void RegisterHandler() {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryAuthTokenS2C>(152, HandlevQueryAuthTokenMsg);
        }

        /// <summary>
        /// Looks the dialog up on every reply, so a reply that arrives while no info dialog exists
        /// is simply discarded.
        /// </summary>
        private static void HandlevQueryAuthTokenMsg(MsgQueryAuthTokenS2C msg) {
            GUIBaseWindow dlg = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.InfoDlg);
            if (dlg != null){
				GuiInfoDlg guiInfoDlg = dlg as GuiInfoDlg;
				if (guiInfoDlg != null){
					guiInfoDlg.RecvQueryAuthTokenMsg(msg);
				}
			}
        }

        public static void SendQueryAuthTokenMsg(string strPassport) {
            MsgQueryAuthTokenC2S msgToken = new MsgQueryAuthTokenC2S();
            msgToken.passport = strPassport;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msgToken, 151);
        }

        public static void SendSetTokenMsg(string strPassport, string strToken) {
            MsgSetAuthTokenC2S msgSetToken = new MsgSetAuthTokenC2S();
            msgSetToken.passport = strPassport;
            msgSetToken.token = strToken;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msgSetToken, 153);
        }

        /// <summary>
        /// RT_MAX_TIME maps to an empty string, so callers can test for empty to show no text;
        /// unknown codes show the generic text plus the raw code.
        /// </summary>
        public static String TransQueryAuthTokenError(MsgQueryAuthTokenS2C.ReturnCode errorCode) {
            switch (errorCode) {
                case MsgQueryAuthTokenS2C.ReturnCode.RT_NO_BIND: {
                        return ND.GET_STR(10319);
                    }
                case MsgQueryAuthTokenS2C.ReturnCode.RT_NULL_TOKEN: {
                        return ND.GET_STR(10320); 
                    }
                case MsgQueryAuthTokenS2C.ReturnCode.RT_TIME_OUT: {
                        return ND.GET_STR(10321); 
                    }
                case MsgQueryAuthTokenS2C.ReturnCode.RT_MAX_TIME: {
                        return "";
                    }

                default: {
                        // Formatting an enum writes its name, or its number when the value is
                        // undefined, so for example an unlisted code prints the generic text
                        // followed by that name in parentheses.
                        return string.Format("{0}({1})", ND.GET_STR(10013), errorCode);
                    }
            }
        }
    }
}

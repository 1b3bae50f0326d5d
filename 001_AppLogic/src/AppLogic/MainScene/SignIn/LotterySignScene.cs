/*
 * Data records filled from the server's chest replies: the query result, the result of opening a
 * chest, and the chest given at login.
 */
using UnityEngine;
using System.Collections.Generic;
using NetMsg;
using UnityEngine.UI;
using AppLogic.MainScene;
using CppMsg;
using MyGUI.CommonDlg;


namespace AppLogic.MainScene.SignIn
{
    public class QueryCheatData
    {
        public MsgQueryChestS2C.ErrCode errCode;
        public long totalIntegral;
        public uint totalSign;
        /// <summary>
        /// Compared with the configured open days and shown as three separate digits in the main
        /// window.
        /// </summary>
        public uint curSignDay;
        public List<MsgChestInfo> chestInfo;
    }

    public class OpenChestData
    {
        public MsgOpenChestS2C.ErrCode errCode;
        public long integral;
        public long totalIntegral;
    }

    public class LoginChestData
    {
        public MsgLoginChestS2C.ErrCode errCode;
        public long curIntegral;
        public uint curSignDay;
        public uint chestType;
    }
}

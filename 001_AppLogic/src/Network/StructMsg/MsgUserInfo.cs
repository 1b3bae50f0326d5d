/*
 * Handles the user-info message that marks a successful game login and loads the hero's state from
 * it. HandleStructMsg, bound to message 1006 by RegisterHandler, ends the login phase and stores
 * the raw message. It then copies names, ids, package sizes, currencies, appearance fields and
 * vital stats into heroDataPool. Next it records the login against the last chosen server, loads
 * the shop configuration, requests the system time offset and asks to enter the map. It finishes
 * by calling OnLoginGameSucc.
 */
using System;
using CppInterface;
using CppMsg;

using MenuPrefabs.ServerDlg;
using MyGUI.CommonDlg;
using UnityEngine;
using GameLogic.Market;
using Base;

namespace Network.StructMsg
{
    public class MsgUserInfo
    {
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgUserInfo>(1006, HandleStructMsg);
        }
        private static void HandleStructMsg(CppMsgUserInfo msg)
        {
            //登录成功
            Singleton<GameManager>.Instance.IsDoingLoginGame = false;
            // Login is over, so the remote login log that MsgAction and MsgTalk filled during
            // login is cleared and the wait dialog is closed.
            Singleton<Base.RemoteLog.GameLoginLog>.Instance.ClearLogInfo();

            GuiCommonDlg.Instance.dlgWait.Close(false);

            Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo = msg;
            //Add20120418:游戏账号名有时与角色名不同，80%情况相同，而进入游戏阶段就获取了玩家自己的id和name，所以出现取错角色名出错，所以在此做下修改 begin
            Singleton<GameManager>.Instance.heroDataPool.HeroName = msg.szBufss.Count > 0 ? StringEncodingConvert.GetUniStr(msg.szBufss[0]) : "";
            //Add20120418:end

            Singleton<GameManager>.Instance.heroDataPool.HeroUserId = msg.id;
            // Buffer 0 holds the hero name and buffer 1 the mate; missing buffers give empty
            // strings.
            Singleton<GameManager>.Instance.heroDataPool.HeroMate = msg.szBufss.Count > 1 ? StringEncodingConvert.GetUniStr(msg.szBufss[1]) : "";

            // The login record is built from lastServerScrollerData, the server chosen before
            // logging in, plus the hero name set above, so the name must be assigned first.
            Singleton<GameManager>.Instance.serverListData.currentVersionID = Singleton<GameManager>.Instance.lastServerScrollerData.versionID;
            Singleton<GameManager>.Instance.serverListData.AddLoginRecord(Singleton<GameManager>.Instance.lastServerScrollerData.name,
                                                                msg.dwLookFace,
                                                                Singleton<GameManager>.Instance.lastServerScrollerData.showname,
                                                                Singleton<GameManager>.Instance.heroDataPool.HeroName,
                                                                Singleton<GameManager>.Instance.lastServerScrollerData.versionID,
                                                                Singleton<GameManager>.Instance.lastServerScrollerData.sectionID,
                                                                TimeStamp.GetUtcNowTimeStamp());

            // Each container's open size comes from its own field: pet, bag, task and material.
            Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucEudemonPackSize, ItemContainer.Type.PACKAGE_PET);
            Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucOpenUserPackageSize, ItemContainer.Type.PACKAGE_BAG);
            Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucOpenTaskPackageNum, ItemContainer.Type.PACKAGE_TASK);
            Singleton<GameManager>.Instance.heroDataPool.SetOpenPackageSize(msg.ucOpenMaterialPackageNum, ItemContainer.Type.PACKAGE_MATERIAL);
            Singleton<GameManager>.Instance.heroDataPool.m_idSoulEud = msg.idSoulEud;

            Singleton<GameManager>.Instance.heroDataPool.m_Money = msg.dwMoney;
            Singleton<GameManager>.Instance.heroDataPool.m_EMoney = msg.dwEmoney;
            Singleton<GameManager>.Instance.heroDataPool.m_TokenMoney = msg.dwTokenEmoney;

            // Face, sex and transform are packed together in dwLookFace and extracted by the ND
            // helpers. Any non-zero god level counts as god.
            Singleton<GameManager>.Instance.heroDataPool.m_nFace = ND.GetFaceField(msg.dwLookFace);
            Singleton<GameManager>.Instance.heroDataPool.m_nSex = ND.GetSexField(msg.dwLookFace);
            Singleton<GameManager>.Instance.heroDataPool.m_nTransform = ND.GetTransformLookField(msg.dwLookFace);
            Singleton<GameManager>.Instance.heroDataPool.m_bGod = msg.ucGodLevel != 0;
            Singleton<GameManager>.Instance.heroDataPool.m_nGodLev = msg.ucGodLevel;
            Singleton<GameManager>.Instance.heroDataPool.m_nForce = (uint)msg.usForce;
            Singleton<GameManager>.Instance.heroDataPool.m_nBestBattleLev = (uint)msg.nBestBattleLev;
            Singleton<GameManager>.Instance.heroDataPool.SetEudBroodPackSize((uint)msg.ucEudBroodPackSize);

            Singleton<GameManager>.Instance.heroDataPool.FLushBatchHatchMaxTime();

            HeroData pHeroData = Singleton<GameManager>.Instance.heroDataPool;
            pHeroData.SetLife((int)msg.usLife);
            pHeroData.SetMaxLife((int)msg.usMaxLife);
            pHeroData.SetMana((int)msg.usMana);
            pHeroData.SetSoulValue((int)msg.dwSoulValue);
            pHeroData.SetMaxSoulValue((int)msg.dwMaxSoulValue);
            pHeroData.SetSoul((int)msg.usSoul);

            //增加市场商店配置信息
            NewShopConfigResource.GetInstance().LoadShopInfo();
            Singleton<GameManager>.Instance.heroDataPool.GetSystemTimeOff(true);
            // actionEnterMap is sent with HeroUserId, so it must follow the assignment of msg.id
            // above.
            MsgAction.SendMsg((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, MsgAction.actionType.actionEnterMap);
            Singleton<GameManager>.Instance.OnLoginGameSucc();
        }
    }
}

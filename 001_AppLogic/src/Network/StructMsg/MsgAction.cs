/*
 * Builds and sends game-server action requests and dispatches the server's action replies. Each
 * sender fills a new CppMsgMsgAction and picks an actionType code for usAction. It packs its
 * arguments into whichever fields that action uses, such as idUser, idTarget, idNpc, dwData,
 * unDir, usData2 or dwTimeStamp, and hands the message to CppMsgSender under the GameServer ACTION
 * id. Replies reach HandleStructMsg once RegisterHandler has bound it to message 1010; it switches
 * on usAction and broadcasts UI refresh notices. Some requests stage data in
 * heroDataPool.PlayerDummy that the reply handling reads, so the request must come before its
 * reply.
 */
using System;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
namespace Network.StructMsg
{
    class MsgAction
    {
        /// <summary>
        /// Codes are written to usAction as uint when sending and compared as ushort on receipt;
        /// every listed value fits in 16 bits, so both views agree.
        /// </summary>
        public enum actionType
        {
            COMMONACTION = 9527,
            actionEnterMap = 9541,
            actionGetItemSet = 9542,
            actionGetSynAttr = 9557,
            actionMessageQueryList = 9698,
            actionGetGoodFriend = 9543,
            actionGetWeaponSkillSet = 9554,
            actionGetMagicSet = 9555,
            actionQueryLeaveWord = 9561,
            actionQuerySynInfo = 9598,
            actionQuerySchoolMember = 9605,
            actionReqestLogout = 9629,
            actionQuerySkillSet = 9636,
            actionQueryPwdState = 9638,
            actionQueryCard = 9639,
            actionCheckCarryStatus = 9716,
            actionGetFamilyAttr = 9834,
            actionQuerySynTotemEudPorffer = 9841,
            actionQueryStrCheck = 9640,
            actionEudemonChartBest = 9765,
            actionOpenStorageLock = 9755,
            actionQueryRebuildCondition = 9756,
            actionQueryRebuildConditionGod = 9809,
            actionNpcRebuildEudGrow = 9742,
            actionGodEudRebuildMainGod = 9807,
            actionGodEudRebuildBeastSoul = 9810,
            actionQueryEudScore = 9744,
            actionQueryKernelEudGrowRate = 9890,
            actionQueryEquipment = 9576,
            actionQueryPlayerInfo = 9837,
            actionQueryOtherAllEudemonInfo = 9743,
            actionQueryOtherKernelEudInfo = 9889,
        }
        /// <summary>
        /// Binds HandleStructMsg to incoming struct message 1010; until this runs, action replies
        /// do not reach this class.
        /// </summary>
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgMsgAction>(1010, HandleStructMsg);
        }

        /// <summary>
        /// General sender for actions that need only the user id and up to three extra fields; any
        /// omitted argument goes out as 0.
        /// </summary>
        public static void SendMsg(uint playerid, MsgAction.actionType actionType,
                                            ushort undir = 0, uint dwTimeStamp = 0, uint unIdTarget = 0)
        {

            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idUser = playerid;
            msg.usAction = (uint)actionType;
            msg.unDir = undir;
            msg.dwTimeStamp = dwTimeStamp;
            msg.idTarget = unIdTarget;

            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }
        /// <summary>
        /// 查询是否可以元灵重塑
        /// </summary>
        /// <param name="idNpc">重塑类型 0-资质重塑（169） 1-神兽精华重塑（200）</param>
        /// <param name="idUser">发送ID</param>
        /// <param name="bGod">是否是查询神兽重生消息 0-不是查询神兽重生消息 1-是查询神兽重生消息</param>
        public static void QueryRebuildCondition(uint idNpc, uint idUser, bool bGod)
        {
            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idNpc = idNpc;
            msg.idUser = idUser;
            // bGod picks the code: true sends actionQueryRebuildConditionGod, false sends
            // actionQueryRebuildCondition. Only idNpc and idUser carry data.
            if (bGod)
            {
                msg.usAction = (uint)actionType.actionQueryRebuildConditionGod;
            }
            else
            {
                msg.usAction = (uint)actionType.actionQueryRebuildCondition;
            }
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }


        ///<summary>
        /// 元灵资质重塑
        ///</summary>
        ///<param name="idMainPet">重塑元灵ID</param>
        ///<param name="idAssistantPet">辅助元灵ID</param>
        ///<param name="bGod">重塑类型 true-神兽精华重塑(804) false-资质重塑(79)</param>
        ///<param name="bUseLuck">重塑类型 true-神兽精华幸运重塑(804) false-资质重塑(79)</param>
        ///<param name="nBlood">资质是否随机 1-随机 0-不会减少</param>
        public static void DisillusionEudemon(uint idMainPet, uint idAssistantPet, bool bGod, bool bUseLuck, uint nBlood)
        {
            // Both branches fill the same fields and differ only in usAction:
            // actionGodEudRebuildMainGod when bGod is true, otherwise actionNpcRebuildEudGrow. The
            // main pet goes in idUser and the helper pet in idTarget, with idNpc starting at 200.
            if (bGod)
            {
                //重塑为神兽精华(804)
                CppMsgMsgAction msg = new CppMsgMsgAction();
                msg.idNpc = 200;
                msg.idUser = idMainPet;
                msg.idTarget = idAssistantPet;
                msg.usAction = (uint)actionType.actionGodEudRebuildMainGod;
                // usData2 carries the luck flag as 1 or 0.
                if (bUseLuck)
                {
                    msg.usData2 = 1;
                }
                else
                {
                    msg.usData2 = 0;
                }

                // Only nBlood equal to 1 changes the request: unDir becomes 1 and idNpc drops from
                // 200 to 0. Any other value, such as 0 or 2, keeps idNpc at 200 and leaves unDir
                // untouched.
                if (nBlood == 1)
                {
                    msg.unDir = nBlood;
                    msg.idNpc = 0;
                }
                MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
            }
            else
            {
                //重塑为资质(79)
                CppMsgMsgAction msg = new CppMsgMsgAction();
                msg.idNpc = 200;
                msg.idUser = idMainPet;
                msg.idTarget = idAssistantPet;
                msg.usAction = (uint)actionType.actionNpcRebuildEudGrow;
                if (bUseLuck)
                {
                    msg.usData2 = 1;
                }
                else
                {
                    msg.usData2 = 0;
                }

                if (nBlood == 1)
                {
                    msg.unDir = nBlood;
                    msg.idNpc = 0;
                }
                MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
            }

        }

        /// <summary>
        /// 神兽精华重塑
        /// </summary>
        /// <param name="idMainPet">重塑元灵ID</param>
        /// <param name="idAssistantPet">辅助元灵ID</param>
        /// <param name="nBlood">资质是否随机 1-随机 0-不会减少</param>
        public static void BeastEudemon(uint idMainPet, uint idAssistantPet, uint nBlood)
        {

            //重塑为神兽精华(810)
            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idNpc = 200;
            msg.idUser = idMainPet;
            msg.idTarget = idAssistantPet;
            // With nBlood equal to 1, idNpc switches from 200 to 1207 and unDir is set to 1.
            // Unlike DisillusionEudemon, no luck flag is sent.
            if (nBlood == 1)
            {
                msg.idNpc = 1207;
                msg.unDir = nBlood;
            }

            msg.usAction = (uint)actionType.actionGodEudRebuildBeastSoul;
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }

        ///<summary>
        ///请求信鸽消息
        ///</summary>
        public static void RequirePigeon(ushort page)
        {
            CppMsgMsgAction msg = new CppMsgMsgAction();
            // idUser is fixed at 1 here, not taken from the hero, and the page number rides in
            // idTarget.
            msg.idUser = 1;
            msg.usAction = (uint)actionType.actionMessageQueryList;//请求信息列表
            msg.idTarget = (uint)page;

            msg.dwTimeStamp = 1;//强制刷新标记 
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }

        public static void RequestLogout(uint playerid)
        {
            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idUser = playerid;
            msg.usAction = (uint)actionType.actionReqestLogout;//请求退出游戏
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }

        /// <summary>
        /// Callback for the storage-lock dialog opened by HandleStructMsg. Results other than Ok do
        /// nothing. An Ok with empty text shows message 30169 and stops; otherwise the entered text
        /// goes to MsgName.VertifyDepotPass.
        /// </summary>
        private static void OnVertifyDepotPass(GuiCommonDlg.EnumCommonDlgResult enumResult, string strText)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                if (String.IsNullOrEmpty(strText))
                {
                    ND.ADD_MSG(30169);
                    return;
                }
                MsgName.VertifyDepotPass(strText);
            }
        }

        /// <summary>
        /// 请求查看赚面数据
        /// </summary>
        /// <param name="heroId">英雄ID</param>
        /// <param name="otherPlayerId">其他玩家ID</param>
        public static void QueryEquipment(uint heroId, uint otherPlayerId)
        {
            // The shared dummy player is reset before asking for another player's equipment. The
            // viewed player's id travels in dwData, not idTarget.
            Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.Reset();

            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idUser = heroId;
            msg.dwData = otherPlayerId;
            msg.usAction = (uint)actionType.actionQueryEquipment;
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }


        /// <summary>
        /// 请求聊天玩家属性信息
        /// </summary>
        /// <param name="idChater"></param>
        /// 
        public static void QueryChaterPlayerInfo(uint idChater)
        {
            // The chatter id is stored in PlayerDummy before sending, and the
            // actionQueryPlayerInfo branch of HandleStructMsg reads PlayerDummy's name. idUser is
            // fixed at 1 and the chatter id goes in idTarget.
            Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id = idChater;

            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idNpc = 0;
            msg.idUser = 1;
            msg.idTarget = idChater;
            msg.usAction = (uint)actionType.actionQueryPlayerInfo;//请求查看玩家属性
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }


        /// <summary>
        /// 请求查看目标玩家的元灵信息
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="idTarget"></param>
        public static void QueryOtherPlayerPetsInfo(uint heroId, uint idTarget)
        {
            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idUser = heroId;
            // The target id goes in dwData here, while QueryOtherPlayerKernelInfo puts it in
            // idTarget.
            msg.dwData = idTarget;
            msg.usAction = (uint)actionType.actionQueryOtherAllEudemonInfo;
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }

        /// <summary>
        /// 请求查看目标玩家的神兽信息
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="idTarget"></param>
        public static void QueryOtherPlayerKernelInfo(uint heroId, uint idTarget)
        {
            CppMsgMsgAction msg = new CppMsgMsgAction();
            msg.idUser = heroId;
            msg.idTarget = idTarget;
            msg.usAction = (uint)actionType.actionQueryOtherKernelEudInfo;
            MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ACTION);
        }


        ///<summary>
        ///接收结构体解包处理，收到cpp发来的CppMsgMsgAction消息,处理玩家动作和查询结果
        ///</summary>
        private static void HandleStructMsg(CppMsgMsgAction msg)
        {
            // During login every action reply is added to the remote login log; MsgUserInfo clears
            // that log once login succeeds.
            if (Singleton<GameManager>.Instance.IsDoingLoginGame)
            {
                Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo("/MsgAction " + msg.usAction + "/");
            }
            GameManager pGameMgr = Singleton<GameManager>.Instance;
            // Dispatches on usAction; codes not matched by any branch get no handling beyond the
            // login log.
            if (msg.usAction == (ushort)MsgAction.actionType.actionEudemonChartBest)//7階元神最大能量值
            {
                //更新元神龍舞圖鑒
                ItemContainer pContainer = pGameMgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
                // The item is looked up by msg.idNpc in the pet package. A missing container or
                // item skips both the rank update and all of the broadcasts.
                if (pContainer != null)
                {
                    Item pItem = pContainer.GetItemById(msg.idNpc);
                    if (pItem != null)
                    {
                        //更新值的范围
                        uint nRank = 0;
                        // Maps unPosY to a rank band: up to 1 gives 1, up to 5 gives 2, up to 20
                        // gives 3, up to 100 gives 4, up to 120 gives 5, and anything larger gives
                        // 6. Example: unPosY 3 gives 2, 21 gives 4 and 150 gives 6.
                        if (msg.unPosY <= 1)
                        {
                            nRank = 1;
                        }
                        else if (msg.unPosY <= 5)
                        {
                            nRank = 2;
                        }
                        else if (msg.unPosY <= 20)
                        {
                            nRank = 3;
                        }
                        else if (msg.unPosY <= 100)
                        {
                            nRank = 4;
                        }
                        else if (msg.unPosY <= 120)
                        {
                            nRank = 5;
                        }
                        else
                        {
                            nRank = 6;
                        }
                        // After the rank is stored, the merge dialog, the pet package and the
                        // player window (notice 6) are each told to refresh.
                        pItem.DynamicRank = nRank;
                        MonsterMergeDlg.NoticeInfo noticeEx = new MonsterMergeDlg.NoticeInfo();
                        noticeEx.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, noticeEx);

                        GameMonsterPackageMain.NoticeInfo noticeEx2 = new GameMonsterPackageMain.NoticeInfo();
                        noticeEx2.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, noticeEx2);
                        MessageHelper.Broadcast(MessageName.WndPlayer, 6);
                    }
                }
            }
            else if (msg.usAction == (ushort)MsgAction.actionType.actionOpenStorageLock)//仓库锁
            {
                // Shows the storage password dialog; the entered text comes back through
                // OnVertifyDepotPass.
                GuiCommonDlg.Instance.dlgRepositoryLock.Show(OnVertifyDepotPass);
            }
            else if (msg.usAction == (ushort)MsgAction.actionType.actionNpcRebuildEudGrow)//元灵资质重塑
            {
                // Rebuild results forward the server's dwData, cast to int, and unDir to the merge
                // dialog. The beast-soul result below forwards only its type.
                MonsterMergeDlg.NoticeInfo noticeEx = new MonsterMergeDlg.NoticeInfo();
                noticeEx.nType = MonsterMergeDlg.FlushType.FLush_RebuildEudGrow;
                noticeEx.nData = (int)msg.dwData;
                noticeEx.unDir = msg.unDir;
                MessageHelper.Broadcast(MessageName.MonsterMergeEx, noticeEx);
            }
            else if (msg.usAction == (ushort)MsgAction.actionType.actionGodEudRebuildMainGod)//元灵神兽重塑
            {
                MonsterMergeDlg.NoticeInfo noticeEx = new MonsterMergeDlg.NoticeInfo();
                noticeEx.nType = MonsterMergeDlg.FlushType.FLush_RebuildEudGrowGod;
                noticeEx.nData = (int)msg.dwData;
                noticeEx.unDir = msg.unDir;
                MessageHelper.Broadcast(MessageName.MonsterMergeEx, noticeEx);
            }
            else if (msg.usAction == (ushort)MsgAction.actionType.actionGodEudRebuildBeastSoul)//神兽精华重塑
            {
                MonsterMergeDlg.NoticeInfo noticeEx = new MonsterMergeDlg.NoticeInfo();
                noticeEx.nType = MonsterMergeDlg.FlushType.FLush_RebuildEudBeastSoul;
                MessageHelper.Broadcast(MessageName.MonsterMergeEx, noticeEx);
            }
            else if (msg.usAction == (ushort)MsgAction.actionType.actionQueryPlayerInfo)//查看玩家信息
            {
                // unDir 1 shows message 30449 with PlayerDummy's name. The player window gets
                // notice 3 either way.
                if (msg.unDir == 1)
                {
                    ND.ADD_MSG(30449u, Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_StrName);
                }
                MessageHelper.Broadcast(MessageName.WndPlayer, 3);
            }
        }
    }
}

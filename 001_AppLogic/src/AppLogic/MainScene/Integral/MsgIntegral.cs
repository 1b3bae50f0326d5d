/*
 * Binds numbered server messages for points, the points shop, consignee records, map lottery and
 * chest sign-in to static handlers, and offers static senders for the matching requests. Each
 * sender fills a request object and passes it to appNetwork.SendPacket with a fixed id. Most
 * replies come back on the next id up, for example 112 then 113. Handlers write into the shared
 * integralData on the AppManager singleton and then broadcast a MessageName event, so UI listeners
 * read their state from integralData rather than from the message. The handlers here only take
 * effect for ids that RegisterHandler has registered.
 */
using NetMsg;
using System;
using System.Text;
using AppLogic.MainScene.Integral;
using AppLogic.MainScene.ScoreMall;

namespace AppLogic.MainScene.Integral
{
    /// <summary>
    /// Static-only class. Its own state is the isQueryingRoleInfo flag; all other results go into
    /// AppManager's integralData.
    /// </summary>
    class MsgIntegral
    {
        #region Public Function

        /// <summary>
        /// Registers sixteen handlers. Request and reply ids pair up as 112/113, 114/115, 116/117,
        /// 118/119, 120/121, 122/123, 126/127, 156/157, 158/159, 401/402 and 403/404. Id 400 has no
        /// sender in this class.
        /// </summary>
        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgTotalIntegral>(110, MsgIntegral.HandleTotalIntegralStructMsg);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgIntegralChange>(111, MsgIntegral.HandleIntegralChangeStructMsg);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralShopItemS2C>(113, MsgIntegral.HandleQueryIntegralShopItemS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgAddIntegralConsigneeRealS2C>(115, MsgIntegral.HandleAddIntegralConsigneeRealS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgModifyIntegralConsigneeRealS2C>(117, MsgIntegral.HandleModifyIntegralConsigneeRealS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgAddIntegralConsigneeVirtualS2C>(119, MsgIntegral.HandleAddIntegralConsigneeVirtualS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgModifyIntegralConsigneeVirtualS2C>(121, MsgIntegral.HandleModifyIntegralConsigneeVirtualS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgExchangeIntegralItemS2C>(123, MsgIntegral.HandleExchangeIntegralItemS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryRoleInfoS2C>(127, MsgIntegral.HandleQueryRoleInfoS2C);
            // The two consignee queries register under ids 124 and 125, the same ids their
            // requests are sent on. The reply uses the same message type as the request.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralConsigneeVirtual>(124, MsgIntegral.HandleQueryIntegralConsigneeVirtual);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralConsigneeReal>(125, MsgIntegral.HandleQueryIntegralConsigneeReal);

            //new pve
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryIntegralMapInfoS2C>(157, MsgIntegral.HandleQueryIntegralMapInfoS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgIntegralLotteryS2C>(159, MsgIntegral.HandleIntegralLotteryS2C);

            //HuoDongYeJian
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgLoginChestS2C>(400, HandleLoginChestS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryChestS2C>(402, HandleQueryChestS2C);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgOpenChestS2C>(404, HandleOpenChestS2C);
        }

        /// <summary>
        /// Set to true by SendMsgQueryRoleInfoC2S and cleared only by HandleQueryRoleInfoS2C. If no
        /// reply arrives it stays true. It is public, so other code can read it to see whether a
        /// role query is pending.
        /// </summary>
        public static bool isQueryingRoleInfo = false;

        /// <summary>
        /// The reply handler stores items under the pageIndex the server echoes back. A caller can
        /// therefore request several pages and have each one filed under its own page.
        /// </summary>
        public static void SendMsgQueryIntegralShopItemC2S(int pageIndex, int countPerPage)
        {
            MsgQueryIntegralShopItemC2S msg = new MsgQueryIntegralShopItemC2S();
            msg.pageIndex = pageIndex;
            msg.countPerPage = countPerPage;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 112);
        }

        /// <summary>
        /// The id field is left at its default. Only the modify request sets it, to pick which
        /// stored record changes. The result arrives on 115.
        /// </summary>
        public static void SendMsgAddIntegralConsigneeRealC2S(string strName, string strPhone, string strAddr)
        {
            IntegralConsigneeReal consigned = new IntegralConsigneeReal();
            consigned.name = strName;
            consigned.phone = strPhone;
            consigned.addr = strAddr;

            MsgAddIntegralConsigneeRealC2S msg = new MsgAddIntegralConsigneeRealC2S();
            msg.consigneddInfo = consigned;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 114);
        }

        /// <summary>
        /// Builds a fresh record from the parameters alone. Fields the user did not change must
        /// still be passed in with their current values. The reply arrives on 117.
        /// </summary>
        public static void SendMsgModifyIntegralConsigneeRealC2S(long id, string strName, string strPhone, string strAddr)
        {
            IntegralConsigneeReal consigned = new IntegralConsigneeReal();
            consigned.id = id;
            consigned.name = strName;
            consigned.phone = strPhone;
            consigned.addr = strAddr;

            MsgModifyIntegralConsigneeRealC2S msg = new MsgModifyIntegralConsigneeRealC2S();
            msg.consigneddInfo = consigned;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 116);
        }

        /// <summary>
        /// The parameters map to the wire fields as versionId to game_type, sectionId to region_id
        /// and serverId to server_id. The add request uses the same mapping. The reply arrives on
        /// 121.
        /// </summary>
        public static void SendMsgModifyIntegralConsigneeVirtualC2S(long id, string strAccount, int versionId, int sectionId, int serverId)
        {
            MsgModifyIntegralConsigneeVirtualC2S msg = new MsgModifyIntegralConsigneeVirtualC2S();
            IntegralConsigneeVirtual consigned = new IntegralConsigneeVirtual();
            consigned.id = id;
            consigned.passport_account = strAccount;
            consigned.game_type = versionId;
            consigned.region_id = sectionId;
            consigned.server_id = serverId;
            msg.consigneddInfo = consigned;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 120);
        }

        /// <summary>
        /// The reply handler only broadcasts the return code and does not touch integralData. Any
        /// change to the points total has to come from a separate points message.
        /// </summary>
        public static void SendMsgExchangeIntegralItemC2S(int itemType, long itemId, long consigneeId)
        {
            MsgExchangeIntegralItemC2S msg = new MsgExchangeIntegralItemC2S();
            msg.type = itemType;
            msg.itemId = itemId;
            msg.consigneeId = consigneeId;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 122);
        }

        /// <summary>
        /// Sent with an empty body. The server answers with the same message type on id 124,
        /// carrying the stored virtual consignee list.
        /// </summary>
        public static void SendMsgQueryIntegralConsigneeVirtual()
        {
            MsgQueryIntegralConsigneeVirtual msg = new MsgQueryIntegralConsigneeVirtual();
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 124);
        }

        public static void SendMsgQueryIntegralConsigneeReal()
        {
            MsgQueryIntegralConsigneeReal msg = new MsgQueryIntegralConsigneeReal();
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 125);
        }

        /// <summary>
        /// Same field mapping as the modify request, but with no id. The request goes out on 118
        /// and the reply arrives on 119.
        /// </summary>
        public static void SendMsgAddIntegralConsigneeVirtualC2S(string account, int versionId, int sectionId, int serverId)
        {
            MsgAddIntegralConsigneeVirtualC2S msg = new MsgAddIntegralConsigneeVirtualC2S();
            IntegralConsigneeVirtual consigned = new IntegralConsigneeVirtual();
            consigned.passport_account = account;
            consigned.game_type = versionId;
            consigned.region_id = sectionId;
            consigned.server_id = serverId;
            msg.consigneddInfo = consigned;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 118);
        }

        /// <summary>
        /// The flag is raised before sending, so it already reads true while the request is in
        /// flight.
        /// </summary>
        public static void SendMsgQueryRoleInfoC2S(int version, int serverId, string passAccount)
        {
            isQueryingRoleInfo = true;

            MsgQueryRoleInfoC2S msg = new MsgQueryRoleInfoC2S();
            msg.gameVersion = version;
            msg.serverId = serverId;
            msg.passAccount = passAccount;

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 126);
        }

        /// <summary>
        /// The empty request asks for map data. The reply on 157 replaces the map data through
        /// UpdateIntegralMapData.
        /// </summary>
        public static void SendMsgQueryIntegralMapInfoC2S()
        {
            MsgQueryIntegralMapInfoC2S msg = new MsgQueryIntegralMapInfoC2S();
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 156);
        }

        /// <summary>
        /// Asks for a lottery draw on the given map. The result arrives on 159 and is stored by
        /// UpdateLotteryResultData.
        /// </summary>
        public static void SendMsgIntegralLotteryC2S(uint mapId)
        {
            MsgIntegralLotteryC2S msg = new MsgIntegralLotteryC2S();
            msg.mapId = mapId;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 158);
        }



        //HuoDongYeJian
        public static void SendMsgQueryChestC2S()
        {
            // The empty request asks for chest sign-in data. The reply arrives on 402.
            MsgQueryChestC2S msg = new MsgQueryChestC2S();
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 401);
        }

        /// <summary>
        /// The reply on 404 is stored without checking any return code.
        /// </summary>
        public static void SendMsgOpenChestC2S(uint chestType)
        {
            MsgOpenChestC2S msg = new MsgOpenChestC2S();
            msg.chestType = chestType;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 403);
        }
        #endregion Public Function

        #region Net Messages Handle

        /// <summary>
        /// The total is overwritten, not added to. IntegralChange carries no payload, so listeners
        /// read iTotalIntegral themselves.
        /// </summary>
        private static void HandleTotalIntegralStructMsg(MsgTotalIntegral msg)
        {
            LogModule.LogDebug("MsgTotalIntegral totalIntegral = " + msg.totalIntegral);
            Singleton<AppManager>.Get().integralData.iTotalIntegral = msg.totalIntegral;
            MessageHelper.Broadcast(MessageName.IntegralChange);
        }

        /// <summary>
        /// The total is overwritten with the server's figure, while iIntegralHeaven keeps only the
        /// size of the change. For example, integral -30 stores 30, so the sign is lost.
        /// HeavnIntegralChange fires only for actionType 1, and always after IntegralChange.
        /// </summary>
        private static void HandleIntegralChangeStructMsg(MsgIntegralChange msg)
        {
            LogModule.LogDebug("integral change = " + msg.integral);
            IntegralData integralData = Singleton<AppManager>.Get().integralData;
            integralData.iTotalIntegral = msg.totalIntegral;
            integralData.iIntegralHeaven = Math.Abs(msg.integral);
            MessageHelper.Broadcast(MessageName.IntegralChange);
            if (msg.actionType == 1)
                MessageHelper.Broadcast(MessageName.HeavnIntegralChange);
        }

        /// <summary>
        /// Each item is filed under the reply's page index. The derived list is rebuilt once, after
        /// the whole page is stored, and then the page index is broadcast. An empty page still
        /// triggers the rebuild and the broadcast.
        /// </summary>
        private static void HandleQueryIntegralShopItemS2C(MsgQueryIntegralShopItemS2C msg)
        {
            IntegralData integralData = Singleton<AppManager>.Get().integralData;
            integralData.iMallTotalPage = msg.totalPage;
            foreach (IntegralShopItem item in msg.items)
            {
                integralData.UpdateScoreMallShopItem(item, msg.pageIndex);
            }
            integralData.MakeShopScoreAbleItemsList();
            MessageHelper.Broadcast<int>(MessageName.ShopItemListRefresh, msg.pageIndex);
        }

        /// <summary>
        /// Only success updates data and broadcasts. Any other return code produces no event at
        /// all, unlike the modify and virtual handlers, which broadcast every code.
        /// </summary>
        private static void HandleAddIntegralConsigneeRealS2C(MsgAddIntegralConsigneeRealS2C msg)
        {
            switch(msg.rtCode)
            {
                case MsgAddIntegralConsigneeRealS2C.returnCode.success:
                    {
                        IntegralConsigneeReal realInfo = msg.consigneddInfo;
                        Singleton<AppManager>.Get().integralData.UpdateConsigneeRealItem(realInfo);
                        MessageHelper.Broadcast(MessageName.IntegralAddConsigneeRealSuccess);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only Success writes the record. The Error and GoodsNoEnough cases do nothing.
        /// </summary>
        private static void HandleModifyIntegralConsigneeRealS2C(MsgModifyIntegralConsigneeRealS2C msg)
        {
            switch(msg.rtCode)
            {
                case MsgModifyIntegralConsigneeRealS2C.returnCode.Success:
                    {
                        IntegralConsigneeReal realInfo = msg.consigneddInfo;
                        Singleton<AppManager>.Get().integralData.UpdateConsigneeRealItem(realInfo);
                    }
                    break;
                case MsgModifyIntegralConsigneeRealS2C.returnCode.Error:
                    break;
                case MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough:
                    break;
            }
            // The event fires for every return code despite its name. Listeners must check the
            // rtCode payload before treating the result as a success.
            MessageHelper.Broadcast<MsgModifyIntegralConsigneeRealS2C.returnCode>(MessageName.IntegralModifyConsigneeRealSuccess, msg.rtCode);
        }

        /// <summary>
        /// Only success stores the record. The error cases do nothing here and are left to
        /// listeners through the broadcast return code.
        /// </summary>
        private static void HandleAddIntegralConsigneeVirtualS2C(MsgAddIntegralConsigneeVirtualS2C msg)
        {
            switch(msg.rtCode)
            {
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.success:
                    {
                        IntegralConsigneeVirtual virtualInfo = msg.consigneddInfo;
                        Singleton<AppManager>.Get().integralData.UpdateConsigneeVirtualItem(virtualInfo);
                    }
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.exceedMaximum:
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.fullEmptyContent:
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.alreadyExist:
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.phoneNumberError:
                    break;
            }
            // The event is broadcast for every return code, including failures such as
            // alreadyExist.
            MessageHelper.Broadcast<MsgAddIntegralConsigneeVirtualS2C.returnCode>(MessageName.IntegralAddConsigneeVirtualSuccess, msg.rtCode);
        }

        /// <summary>
        /// Only Success stores the record. Error, DB_ERROR and PARA_ERROR fall through to the
        /// broadcast unchanged.
        /// </summary>
        private static void HandleModifyIntegralConsigneeVirtualS2C(MsgModifyIntegralConsigneeVirtualS2C msg)
        {
            switch(msg.rtCode)
            {
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.Success:
                    {
                        IntegralConsigneeVirtual virtualInfo = msg.consigneddInfo;
                        Singleton<AppManager>.Get().integralData.UpdateConsigneeVirtualItem(virtualInfo);
                    }
                    break;
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.Error:
                    break;
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.DB_ERROR:
                    break;
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.PARA_ERROR:
                    break;
            }
            MessageHelper.Broadcast<MsgModifyIntegralConsigneeVirtualS2C.returnCode>(MessageName.IntegralModifyConsigneeVirtualSuccess, msg.rtCode);
        }

        /// <summary>
        /// Every case is empty, so the code is only forwarded. Listeners on IntegralExchangeSuccess
        /// must tell OK apart from the failure codes.
        /// </summary>
        private static void HandleExchangeIntegralItemS2C(MsgExchangeIntegralItemS2C msg)
        {
            switch(msg.rtCode)
            {
                case MsgExchangeIntegralItemS2C.returnCode.OK:
                    break;
                case MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL:
                    break;
                case MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM:
                    break;
                case MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME:
                    break;
            }
            MessageHelper.Broadcast<MsgExchangeIntegralItemS2C.returnCode>(MessageName.IntegralExchangeSuccess, msg.rtCode);
        }

        private static void HandleQueryRoleInfoS2C(MsgQueryRoleInfoS2C msg)
        {
            // The pending flag is cleared first, so it is already false even if the decoding below
            // throws.
            isQueryingRoleInfo = false;
            // The result bytes are GB2312. They are re-encoded into UTF-16 bytes so that
            // Unicode.GetString can turn them into the XML text that RoleInfoXml parses.
            byte[] bResult = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("gb2312"), System.Text.Encoding.Unicode, msg.result);  //byte转换，把gb2312的编码的byte转换为Unicode编码的byte
            RoleInfoXml roleInfoXml = new RoleInfoXml(System.Text.Encoding.Unicode.GetString(bResult));
            Singleton<AppManager>.Get().integralData.UpdateRoleInfoXml(roleInfoXml);
            MessageHelper.Broadcast<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive, roleInfoXml);
        }

        /// <summary>
        /// Stores every returned record and broadcasts the first record's id, or -1 when the list
        /// is null or empty. The leading 0 marks the virtual list, and
        /// HandleQueryIntegralConsigneeReal sends 1 for the real list.
        /// </summary>
        private static void HandleQueryIntegralConsigneeVirtual(MsgQueryIntegralConsigneeVirtual msg)
        {
            //获取第一个ID
            long id = -1;
            if(msg.consigneddInfo != null && msg.consigneddInfo.Count > 0)
            {
                IntegralData integralData = Singleton<AppManager>.Get().integralData;
                for (int i = 0; i < msg.consigneddInfo.Count; ++i)
                {
                    integralData.UpdateConsigneeVirtualItem(msg.consigneddInfo[i]);
                }
                id = msg.consigneddInfo[0].id;
            }
            MessageHelper.Broadcast<int,long>(MessageName.ScoreMallPlaceOrderConsigneeReceive, 0, id);
        }

        /// <summary>
        /// Same flow as the virtual handler, but it also caches the first id in cachedRealId. An
        /// empty or null reply leaves any earlier cachedRealId untouched while still broadcasting
        /// -1.
        /// </summary>
        private static void HandleQueryIntegralConsigneeReal(MsgQueryIntegralConsigneeReal msg)
        {
            //获取第一个ID
            long id = -1;
            if(msg.consigneddInfo != null && msg.consigneddInfo.Count > 0)
            {
                IntegralData integralData = Singleton<AppManager>.Get().integralData;
                for (int i = 0; i < msg.consigneddInfo.Count; ++i)
                {
                    integralData.UpdateConsigneeRealItem(msg.consigneddInfo[i]);
                }
                id = msg.consigneddInfo[0].id;

                Singleton<AppManager>.Get().integralData.cachedRealId = id;
            }
            MessageHelper.Broadcast<int, long>(MessageName.ScoreMallPlaceOrderConsigneeReceive, 1, id);
        }

        /// <summary>
        /// A null message is ignored, with no data update and no RefreshMapPanel event.
        /// </summary>
        private static void HandleQueryIntegralMapInfoS2C(MsgQueryIntegralMapInfoS2C msg)
        {
            if(msg != null)
            {
                Singleton<AppManager>.Get().integralData.UpdateIntegralMapData(msg);
                MessageHelper.Broadcast(MessageName.RefreshMapPanel);
            }
        }

        /// <summary>
        /// A null message is ignored, so GetLotteryResult fires only after the result has been
        /// stored.
        /// </summary>
        private static void HandleIntegralLotteryS2C(MsgIntegralLotteryS2C msg)
        {
            if(msg != null)
            {
                Singleton<AppManager>.Get().integralData.UpdateLotteryResultData(msg);
                MessageHelper.Broadcast(MessageName.GetLotteryResult);
            }
        }

        /// <summary>
        /// On success the sign-in data is stored and the dialog is opened directly through
        /// AppMainScene instead of by broadcast. CHEST_ERROR and any other code do nothing.
        /// </summary>
        private static void HandleLoginChestS2C(MsgLoginChestS2C msg)
        {
            switch(msg.returnValue) {
                case MsgLoginChestS2C.ErrCode.CHEST_ERROR:
                    break;
                case MsgLoginChestS2C.ErrCode.CHEST_SUCCEED: {
                        Singleton<AppManager>.Get().integralData.AwakeSignInNote(msg);
                        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SignInNote);
                    }
                    break;
            }

        }

        /// <summary>
        /// Reply to SendMsgQueryChestC2S, received on 402.
        /// </summary>
        private static void HandleQueryChestS2C(MsgQueryChestS2C msg)
        {
            switch(msg.returnValue) {
                case MsgQueryChestS2C.ErrCode.CHEST_ERROR:
                    break;
                case MsgQueryChestS2C.ErrCode.CHEST_SUCCEED: {
                        // Only CHEST_SUCCEED updates anything. CHEST_ERROR and any other code leave
                        // the sign-in data and panel unchanged.
                        Singleton<AppManager>.Get().integralData.UpdateSignInMain(msg);
                        MessageHelper.Broadcast(MessageName.RefreshSignInData);
                    }
                    break;
            }

        }

        /// <summary>
        /// Stores the result and broadcasts ShowOpenChest for any non-null reply, whatever the
        /// outcome of the open.
        /// </summary>
        private static void HandleOpenChestS2C(MsgOpenChestS2C msg)
        {
            if(msg != null)
            {
                Singleton<AppManager>.Get().integralData.GetOpenChestResult(msg);
                MessageHelper.Broadcast(MessageName.ShowOpenChest);
            }
        }

        #endregion Net Messages Handle
    }
}

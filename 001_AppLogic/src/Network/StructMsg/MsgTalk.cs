/*
 * Sends chat lines to the game server and routes each incoming talk message by its channel code in
 * unTxtAttribute. SendMsg validates the line, packs four GB-encoded text slots (sender, receiver,
 * time, content) and records the last private target after sending; HandleStructMsg reads the same
 * four slots back. Incoming codes split into login failures, account kicks, pigeon messages,
 * ordinary chat history, syndicate announcements and booth purchase notices. Each of these ends in
 * MessageHelper broadcasts that UI panels listen to. RegisterHandler must bind message 1004 before
 * any of this is received.
 */
using System;
using System.Text;
using CppInterface;
using CppMsg;
using Base;

using GameLogic;


namespace Network.StructMsg
{
    class MsgTalk
    {
        public enum SendMsgError
        {
            Sucess,//发送成功
            MsgLenError,//消息超长
            invalidCharError,//消息无效
            MsgNone,//消息为空
            PrivateChannelNoRecvName,//消息接收者为空
            TalkToOneself,//不能和自己说
        }
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgTalk>(1004, HandleStructMsg);
        }
        ///<summary>
        ///发送聊天消息
        ///</summary>
        ///<param name="channel">发送聊天频道（2000~2021）</param>
        /// <param name="content">消息内容</param>
        public static SendMsgError SendMsg(ushort channel, string sendName, string recName, string content)
        {
            // Checks run in this order and the first failure wins: empty content, then, on private
            // channel 2001, a missing receiver or the hero's own name.
            if (string.IsNullOrEmpty(content))
            {
                return SendMsgError.MsgNone;
            }

            if (channel == 2001
                && string.IsNullOrEmpty(recName))
            {
                return SendMsgError.PrivateChannelNoRecvName;
            }

            if (channel == 2001
                && recName == Singleton<GameManager>.Instance.heroDataPool.HeroName)
            {
                return SendMsgError.TalkToOneself;
            }

            CppMsgTalk msg = new CppMsgTalk();
            msg.unTxtAttribute = channel;
            // Sets the 64 bit in the style flags while keeping any bits already set.
            msg.unTxtStyle |= 64u;
            msg.dwTime = (uint)DateTimeEx.GetCreatetime();

            msg.szBufs.Add(StringEncodingConvert.ConvertToGb(sendName));

            // An empty receiver is replaced by the all-players name. Channel 2001 never gets here
            // with an empty receiver, because it returned earlier.
            if (string.IsNullOrEmpty(recName))
            {
                recName = "大家";
            }
            msg.szBufs.Add(StringEncodingConvert.ConvertToGb(recName));
            // The third slot is the time, sent empty; the receiver reads slot 2 as the time
            // string.
            msg.szBufs.Add(StringEncodingConvert.ConvertToGb(""));
            msg.szBufs.Add(StringEncodingConvert.ConvertToGb(content));

            // The length and bracket checks run after the message is built but before Send, so a
            // rejected line is never sent. The limit counts GB2312 bytes: 100 ASCII characters
            // pass, while 51 Chinese characters (102 bytes) fail.
            if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(content).Length > 100)
            {
                LogModule.LogDebug("sendMsg length than 100 byte");
                return SendMsgError.MsgLenError;
            }
            if (content.IndexOf("[") != -1 || content.IndexOf("]") != -1)
            {
                LogModule.LogDebug("sendMsg contain invalid string");
                return SendMsgError.invalidCharError;
            }

            MySingleton<CppMsgSender>.Instance.Send(msg, CppMsgId._CppMsg_GameServer_TALK);


            // Only a successful private send updates ChatLogic's last target and last text.
            if (channel == 2001)
            {
                ChatLogic.Instance.LastTalkTarget = recName;
                ChatLogic.Instance.LasttTalkMsg = content;
            }
            return SendMsgError.Sucess;
        }

        ///<summary>
        ///接收结构体解包处理，收到cpp发来的CppMsgTalk消息，解析并处理
        ///</summary>
        private static void HandleStructMsg(CppMsgTalk msg)
        {
            // Slots beyond szBufs.Count pass null to GetUniStr instead of indexing past the list.
            String strSenderName = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);
            String strRecvName = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 1 ? msg.szBufs[1] : null);
            String strTime = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 2 ? msg.szBufs[2] : null);
            String strContent = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 3 ? msg.szBufs[3] : null);
            if (Singleton<GameManager>.Instance.IsDoingLoginGame)
            {
                Singleton<Base.RemoteLog.GameLoginLog>.Instance.AddLogInfo("/MsgTalk " + msg.unTxtAttribute + " " + strContent + "/");
            }
            //after login succ
            if (msg.unTxtAttribute == 2101u)
            {
                if (strContent == "ANSWER_OK"
                    || strContent == "LOGIN_ROLE_SELECT")
                {
                    return;
                }
                
                string strVersionError = Singleton<GameContents>.Instance.commonConfig.GetStrValue("GameVersionErrTip");// 游戏版本不一致
                if (strContent == strVersionError)
                {
                    strContent = ND.GET_STR(10337u);
                }
                MessageHelper.Broadcast(MessageName.LoginGameServerFail, strContent, "");
            }
            else if (msg.unTxtAttribute == 2115u)
            {
                // Channel 2115 acts only on these four keywords. For "ip" the address comes from
                // dwWordsColor converted to text; the others broadcast an empty address.
                if (strContent == "ip"
                    || strContent == "chgpwd"
                    || strContent == "freeze"
                    || strContent == "susKickOut")
                {
                    string strIp = "";
                    if (strContent == "ip")
                    {
                        strIp = IpTranslate.TranUintToIp(msg.dwWordsColor);
                    }
                    MessageHelper.Broadcast(MessageName.LoginGameServerFail, strContent, strIp);
                }
            }
            else if (msg.unTxtAttribute == 2017u)//信鸽接收聊天数据
            {
                ChatHistoryItem tmpItem = new ChatHistoryItem();
                tmpItem.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
                tmpItem.ChannelType = ChatLogic.ChannelType.World;
                tmpItem.SenderName = strSenderName;
                if (tmpItem.TimeTick < 10000)
                {
                    tmpItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
                }
                tmpItem.TimeTick = msg.dwTime;

                try
                {
                    // Pigeon text is expected as two leading characters, the sender guid, "]>",
                    // then the message. Example: "<[12345]>hi" gives guid 12345 and text "hi". A
                    // missing marker or a non-numeric guid throws and is logged, and the item is
                    // still stored with the fields set so far.
                    int gtIndex = strContent.IndexOf("]>");
                    tmpItem.SenderGuid = Convert.ToUInt64(strContent.Substring(2, gtIndex - 2));
                    string strParseText = strContent.Substring(gtIndex + 2);
                    tmpItem.ParseText(strParseText.Trim());
                }
                catch (Exception ex)
                {
                    LogModule.Error("HandleStructMsg MsgTalk, 1 Except:{0}", ex.Message);
                }

                GameDataPool.Instance.chatHistory.AddChatHistoryItem(tmpItem);
                MessageHelper.Broadcast(MessageName.UI_RecvPigeonMsg);
                MessageHelper.Broadcast(MessageName.RefreshPegionPanelAtMainPanel);
            }
            // Ordinary chat channels, including 2110 offline messages, become history items. Each
            // channel code matches at most one of the groups in this handler.
            if (msg.unTxtAttribute == 2001u
                || msg.unTxtAttribute == 2009u
                || msg.unTxtAttribute == 2004u
                || msg.unTxtAttribute == 2005u
                || msg.unTxtAttribute == 2110u)
            {
                ChatHistoryItem tmpItem = new ChatHistoryItem();
                tmpItem.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
                

                // For offline messages, strTime is read as fixed-width digits: month at characters
                // 4–5, day at 6–7, hour at 8–9 and minute at 10–11. These are appended to the
                // content as a leave-word stamp, and then the leave-word list is queried. A short
                // or non-numeric strTime throws and is logged, which skips both the stamp and the
                // query.
                if (msg.unTxtAttribute == 2110u)
                {
                    tmpItem.TimeTick = (uint)DateTimeEx.GetCreatTime_Format1(strTime);
                    tmpItem.IsOffLineMsg = true;

                    DateTimeEx.GetTime(tmpItem.TimeTick);
                    
                    try
                    {
                        int tmpMonth = Convert.ToInt32(strTime.Substring(4, 2));
                        int tmpDay = Convert.ToInt32(strTime.Substring(6, 2));
                        int tmpHour = Convert.ToInt32(strTime.Substring(8, 2));
                        int tmpMinute = Convert.ToInt32(strTime.Substring(10, 2));
                        strContent += string.Format("【留言信息{0:00}-{1:00}　{2:00}:{3:00}】", tmpMonth, tmpDay, tmpHour, tmpMinute);
                        MsgAction.SendMsg((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, MsgAction.actionType.actionQueryLeaveWord);//查询留言
                    }
                    catch (Exception ex)
                    {
                        LogModule.Error("HandleStructMsg MsgTalk, 2 Except:{0}", ex.Message);
                    }
                        
                }
                else
                {
                    tmpItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
                }
                // The server channel code is converted to the client's channel enum; items on the
                // System channel also pop a tip.
                tmpItem.ChannelType = ChatLogic.GetClientChannelBySvrChannel((ServerChatChannelType)msg.unTxtAttribute);
                tmpItem.SenderName = strSenderName;
                // LookFace is stored with 10000 added, while the UpdateLookFace broadcast below
                // passes the raw dwLookFace.
                tmpItem.LookFace = msg.dwLookFace + 10000u;
                tmpItem.ReceiverName = strRecvName;
                tmpItem.ParseText(strContent);


                GameDataPool.Instance.chatHistory.AddChatHistoryItem(tmpItem);

                if (tmpItem.ChannelType == ChatLogic.ChannelType.System)
                {
                    Singleton<GameManager>.Instance.SysTalkShowTip(tmpItem.ContentText);
                }

                //聊天新处理
                ChatLogic.Instance.RecChatMsg(tmpItem);

                MessageHelper.Broadcast(MessageName.RefreshChatPanelAtMainPanel);
                MessageHelper.Broadcast(MessageName.UI_RefreshUnReadMsg);

                // Look-face updates go out only for messages from other players.
                if (!Singleton<GameManager>.Instance.heroDataPool.HeroName.Equals(tmpItem.SenderName))
                {
                     MessageHelper.Broadcast(MessageName.UpdateLookFace, tmpItem.SenderName, msg.dwLookFace);
                }

                // Channel 2005 shows a tip only while the market dialog is open and the content
                // contains the configured BoothShopTip text.
                if (msg.unTxtAttribute == 2005u
                    && AppLogic.AppMainScene.CurrShowDlg == AppLogic.AppMainScene.EnumSubDlg.GameMarketDlg) 
                {
                   
                    if (strContent.Contains(Singleton<GameContents>.Get().commonConfig.GetStrValue("BoothShopTip")))
                    {
                        ND.ShowTip(strContent);
                    }
                }
            }
            // Channels 2114 and 2111 pass the text to the syndicate announcement listeners.
            if (msg.unTxtAttribute == 2114u ||
                   msg.unTxtAttribute == 2111u)
            {
                MessageHelper.Broadcast(MessageName.SyndicateAnnounceMessageReceived, strContent);
            }

            // Channels 2112 and 2024 clear the booth wait state and show the server text as a
            // message.
            if (msg.unTxtAttribute == 2112u || 
                msg.unTxtAttribute == 2024u)//请求摊位购买成功
            {
                MessageHelper.Broadcast(MessageName.MarketBoothRemoveWait);
                ND.ADD_MSG(strContent);
            }
        }

    }
}

/*
 * Builds CppMsgName requests for the game server and dispatches every CppMsgName reply by its
 * usType action code into GameManager state and UI broadcasts. Each sender sets usType, and
 * optionally dwData, idTarget and text buffers encoded with StringEncodingConvert.ConvertToGb,
 * then passes the message to CppMsgSender. RegisterHandler must run before replies arrive.
 * HandleStructMsg then decodes each buffer with GetUniStr, splits it on single spaces and reads
 * fields by fixed position. Some requests and replies are linked: the pet merge preview reply is
 * parsed according to its dwData, and faction member-list replies can trigger further page
 * requests.
 */
using System;
using System.Text;
using CppInterface;
using CppMsg;
using UnityEngine;
using GameLogic.LogicObj;
using GameLogic.Market;
using Base.RemoteLog;

namespace Network.StructMsg
{
    // 角色自己的相关名字
    public class MsgName
    {
        /// <summary>
        /// Action codes carried in usType in both directions. The values are sparse and are
        /// compared directly against incoming codes, so renumbering one changes which request or
        /// reply branch it matches.
        /// </summary>
        public enum enNameAct
        {
            NAMEACT_CHANGE_SYN = 3,
            NAMEACT_MEMBERLIST = 11,
            NAMEACT_QUERY_MATE = 16,	   // 查询配偶
            NAMEACT_MEMBERLIST_SPECIFYSYN = 21,	//帮派查询
            NAMEACT_MEMBERLIST_ONLINE = 38,	   // 查询帮派列表 在线玩家
            NAMEACT_SYNDICATELIST = 26,
            NAMEACT_USER_OFFLINE = 25,           //对方不在线
            NAMEACT_ROLE_SELECTLIST = 60, //角色登陆 选择哪个角色
            NAMEACT_QUERY_BATTLE_LEV_LIST = 121,	//请求查看其他玩家战力状态的具体值
            NAMEACT_REMOTE_BOOTH_OWNER_NAME = 125,//更新摊主的名字

            NAMEACT_CONTACTPERSON_LIST = 190,             //server发给client的联系人列表及信息
            NAMEACT_CONTACTPERSON_ONLINEORNOT = 191,            //update online status of someone
            NAMEACT_DeleteLeaveWord = 192,          //用于删除留言版中的消息。（目前用不到）
            NAMEACT_ADDSYNBATTLELEV_FALLIN = 308,	//增加用于通知伙伴已投入战斗的消息
            NAMEACT_DEATH_SENTENCE = 356,
            NAMEACT_UPDATE_VIPLEVEL = 391, //VIP状态改变
            NAMEACT_VIP_SHOP_BUY_SUCC = 403, //vip商城购买成功返回
            NAMEACT_SECRETESHOP_BUY_SUCC = 480,//秘笈商贩购买成功返回
            NAMEACT_LIMITED_SHOP_QUERY = 481,	//限时商店查询道具类型id对应的剩余个数
            NAMEACT_LIMITED_SHOP_ITEMREMAIN = 483,	//道具类型id对应的剩余个数
            NAMEACT_SECRET_SHOP_QUERY = 607,//查询活动商店
            NAMEACT_SECRET_SHOP_BUY_SUCC = 608,//购买活动商店商品成功
            NAMEACT_LIMITED_SHOP_OPER = 629,	//点赞的消息
            NAMEACT_LIMITED_SHOP_UPDATE = 630,      //vip商城单个商品更新
            NAMEACT_SYN_TALK_STR = 661,	//帮派聊天广播
            NAMEACT_PUBLISH_TALK_STR = 662,	//全服聊天广播

            NAMEACT_OPEN_LOCK = 31,	        // 打开绑定锁界面
            NAMEACT_EUD_LEV_IS_TOP = 300,       // 设置最大重生返回 
            NAMEACT_EUDEMON_REBUILD_PREVIEW = 641,  // 萌宠融合预览结果返回
            NAMEACT_DONATION_INFO = 113,    // 玩家查看个人信息，请求帮派贡献值（战功）
            NAMEACT_QUERY_TALKER_INFO = 30, // 玩家详细信息的查看接口，需要通过这个名字的返回来判断是不是已经生成了玩家详细信息
            NAMEACT_PUBLISH_MESSAGE = 28,   // 投递飞鸽传文
            NAMEACT_QUERY_FREE_PUBLISH_MESSAGE = 628,   // 查询飞鸽传文的免费次数
        };

        public static void RegisterHandler()
        {
            // Binds HandleStructMsg to incoming CppMsgName messages with id 1015; until this runs,
            // none of the reply branches below is reached.
            CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgName>(1015,
                    new HandleMsgDelegate<CppMsgName>(HandleStructMsg));
        }
        //业务发送接口
        public static void SendMsg(enNameAct usType)
        {
            // 构造
            CppMsgName msg = new CppMsgName();
            // Casting through ushort keeps only the low 16 bits. Every enNameAct value is below
            // 65536, so the code is sent unchanged.
            uint type = (uint)(ushort)usType;
            msg.usType = type;

            // 发送给服务器
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }


        /// <summary>
        /// Works like the parameterless overload but adds one text buffer holding userName,
        /// converted by ConvertToGb before sending.
        /// </summary>
        public static void SendMsg(enNameAct usType, string userName)
        {
            // 构造
            CppMsgName msg = new CppMsgName();
            uint type = (uint)(ushort)usType;
            msg.usType = type;

            byte[] temp = StringEncodingConvert.ConvertToGb(userName);
            msg.szBufs.Add(temp);
            // 发送给服务器
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// Sent as the third space-separated field of every faction member-list request built in
        /// SendSynMemberListRequest.
        /// </summary>
        private const uint YYYMMDDDPOSTMDIVISIONTIME = 4;
        /// <summary>
        /// Sends the entered text as the only buffer of a NAMEACT_OPEN_LOCK request, with dwData
        /// left at its default.
        /// </summary>
        public static void VertifyDepotPass(string passworld)
        {
            CppMsgName msg = new CppMsgName();
            uint type = (uint)enNameAct.NAMEACT_OPEN_LOCK;
            msg.usType = type;

            byte[] temp = StringEncodingConvert.ConvertToGb(passworld);
            msg.szBufs.Add(temp);
            // 发送给服务器
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// Requests a pet merge preview. The text is eleven numbers: the two ids, then nData five
        /// times with zeros between. For example, ids 5 and 9 with nData 2 give "5 9 2 0 2 0 2 0 2
        /// 0 2".
        /// </summary>
        public static void QueryMergeResult(uint nPriId, uint nSecId, int nData, bool bGod = false)
        {
            CppMsgName msg = new CppMsgName();
            uint type = (uint)enNameAct.NAMEACT_EUDEMON_REBUILD_PREVIEW;
            msg.usType = type;
            string name = string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}", nPriId, nSecId, nData, 0, nData, 0, nData, 0, nData, 0, nData);
            // The reply branch for NAMEACT_EUDEMON_REBUILD_PREVIEW compares dwData with these same
            // values, 8 and 1, to choose between the seven-field and thirteen-field layouts.
            if (bGod)
            {
                msg.dwData = 8;
            }
            else
            {
                msg.dwData = 1;
            }
            byte[] temp = StringEncodingConvert.ConvertToGb(name);
            msg.szBufs.Add(temp);
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// The target player id goes in dwData with no text buffer. The reply's first buffer
        /// becomes PlayerDummy.MateName in the NAMEACT_QUERY_MATE branch.
        /// </summary>
        public static void QueryMate(uint playerID)
        {
            CppMsgName msg = new CppMsgName();
            uint type = (uint)enNameAct.NAMEACT_QUERY_MATE;
            msg.usType = type;
            msg.dwData = playerID;
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// Sends only the name to look up. The NAMEACT_QUERY_TALKER_INFO branch resets and fills
        /// PlayerDummy from the reply and may send further MsgAction queries.
        /// </summary>
        public static void QueryChaterDetaiInfo(string playName)
        {
            CppMsgName msg = new CppMsgName();
            uint type = (uint)enNameAct.NAMEACT_QUERY_TALKER_INFO;
            msg.usType = type;
            byte[] temp = StringEncodingConvert.ConvertToGb(playName);
            msg.szBufs.Add(temp);
            // 发送给服务器
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        public static void QueryForLimitedShop(int curSecretShopPage, int curSecretShopType, uint dwData)
        {
            // 构造
            CppMsgName msg = new CppMsgName();

            uint type = (uint)enNameAct.NAMEACT_LIMITED_SHOP_QUERY;

            msg.usType = type;
            // The buffer reads "page 8 type"; page 2 with type 3 gives "2 8 3". The reply branch
            // for this code also divides by 8 when it computes dwMaxPage.
            byte[] temp = StringEncodingConvert.ConvertToGb(curSecretShopPage + " " + 8 + " " + curSecretShopType);
            msg.szBufs.Add(temp);
            msg.dwData = dwData;
            // 发送给服务器
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// The role-selection code is handled first and on its own. The offline code is checked by
        /// a separate if, and every other code goes through an else-if chain in which at most one
        /// branch runs. Branches index split fields directly, so a Convert call on a missing or
        /// non-numeric field throws out of this method.
        /// </summary>
        private static void HandleStructMsg(CppMsgName msg)
        {
            // While login is in progress, each received action code is written to the login log as
            // "/MsgName <code>/".
            if (GameManager.Instance.IsDoingLoginGame)
            {
                GameLoginLog.Instance.AddLogInfo("/MsgName " + msg.usType + "/");
            }

            if (msg.usType == (uint)enNameAct.NAMEACT_ROLE_SELECTLIST)
            {
                if (GameManager.Instance.heroDataPool != null)
                {
                    // Answers the role-selection prompt by sending MsgRoleSelect with the account
                    // id as both arguments. If heroDataPool is null, only a log line is written.
                    MsgRoleSelect.SendMsg(GameManager.Instance.heroDataPool.HeroAccountId, GameManager.Instance.heroDataPool.HeroAccountId);
                }
                else
                {
                    GameLoginLog.Instance.AddLogInfo("/GameManager.Instance.heroDataPool is null/");
                }
            }
            else
            {

                GameManager gameMgr = GameManager.Instance;
                // Resends the last chat target and text through MsgTalk with code 2110 and tells
                // the UI the target is offline. Because this is a plain if, the else-if chain
                // below still runs but matches nothing for this code.
                if (msg.usType == (uint)enNameAct.NAMEACT_USER_OFFLINE)
                {
                    {
                        Debug.Log("NAMEACT_MATE_OFFLINE");
                        //对方不在线转成留言
                        MsgTalk.SendMsg(2110, GameManager.Instance.heroDataPool.HeroName, ChatLogic.Instance.LastTalkTarget, ChatLogic.Instance.LasttTalkMsg);

                        MessageHelper.Broadcast(MessageName.UI_RecvTargetOffLine, "对方不在线转成留言");

                    }
                }
                // Each buffer is one contact. Field 0 equal to "1" means online, field 1 is the
                // name and field 2 the id. Field 4 is the phone value and is read only when there
                // are at least five fields; field 3 is skipped. A social-list refresh is broadcast
                // after every contact, not once per message.
                if (msg.usType == (uint)enNameAct.NAMEACT_CONTACTPERSON_LIST)
                {
                    int szBuffSize = msg.szBufs.Count;

                    for (int i = 0; i < szBuffSize; ++i)
                    {
                        string temp = StringEncodingConvert.GetUniStr(msg.szBufs[i]);
                        string[] fieldValues = temp.Split(' ');

                        Contact contact = new Contact
                        {
                            bOnLine = fieldValues[0].Equals("1"),
                            szName = fieldValues[1],
                            id = Convert.ToUInt32(fieldValues[2]),
                            isPhone = fieldValues.Length > 4 ? Convert.ToUInt32(fieldValues[4]) : 0
                        };

                        gameMgr.contactData.AddData(contact);

                        MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 4);
                    }
                }

                else if (msg.usType == (uint)enNameAct.NAMEACT_CONTACTPERSON_ONLINEORNOT)
                {
                    // The fields are the guid, the online flag ("1" means online) and an optional
                    // phone value that counts as true when nonzero. With no buffer, buf stays
                    // empty and splits into one element, so reading the second field throws.
                    string buf = "";
                    int szBuffSize = msg.szBufs.Count;
                    if (szBuffSize > 0)
                        buf = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);

                    string[] fieldValues = buf.Split(' ');
                    uint nGuid = Convert.ToUInt32(fieldValues[0]);
                    bool bOnline = fieldValues[1].Equals("1");
                    bool isPhone = fieldValues.Length > 2 && Convert.ToUInt32(fieldValues[2]) != 0;

                    gameMgr.contactData.UpdateOnlineFlag(nGuid, bOnline, isPhone);

                    MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 4);

                }
                //处理帮派成员列表
                else if (msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST
                    || msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST_ONLINE)
                {

                    // Set to true as soon as any member in this reply has an online value of 0. It
                    // is then passed to ContinueSendRequestUntilLastOnlinePlayer.
                    bool isSelectAllOfLinePlayers = false;

                    int infoCount = msg.szBufs.Count;
                    if (infoCount > 0)
                    {
                        for (int i = 0; i < infoCount; i++)
                        {
                            string msgContent = StringEncodingConvert.GetUniStr(msg.szBufs[i]);
                            string[] split = msgContent.Split(' ');

                            // Per-buffer layout: 0 faction id, 1 name, 2 rank, 3 online value, 5
                            // hero level, 6 pet flag, 7 battle level, 8 nProffer. Field 4 is not
                            // read, and fewer than nine fields makes the indexing throw.
                            int nSynId = Convert.ToInt32(split[0]);
                            string szName = split[1];
                            uint nRank = Convert.ToUInt32(split[2]);

                            int nHeroLev = Convert.ToInt32(split[5]);
                            int nOnline = Convert.ToInt32(split[3]);
                            uint dwHavePet = Convert.ToUInt32(split[6]);
                            int nBattleLev = Convert.ToInt32(split[7]);
                            int nProffer = Convert.ToInt32(split[8]);

                            SynMember member = new SynMember
                            {
                                nSynID = nSynId,
                                szName = szName,
                                nRank = nRank,
                                nHeroLev = nHeroLev,
                                nOnline = nOnline,
                                dwHavePet = dwHavePet,
                                nBattleLev = nBattleLev,
                                nProffer = nProffer
                            };
                            if (nOnline == 0)
                            {
                                isSelectAllOfLinePlayers = true;
                            }
                            gameMgr.synMemberData.UpdateSynList(member);
                        }

                        // The member list is broadcast once after the whole batch, and only when
                        // the reply carried at least one buffer.
                        MessageHelper.Broadcast(MessageName.AddSyndicateMemberToList);

                    }

                    // Only NAMEACT_MEMBERLIST replies lead to further requests; the online-only
                    // variant never does. The first-two-pages check runs before the
                    // continuous-request check, so both can fire for the same reply.
                    if (msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST
                        && !gameMgr.synMemberData.IsFirst2PagesDataReceived)
                    {
                        /// 发送第二页帮派成员相关信息请求
                        gameMgr.synMemberData.ContinueSendQuestIf2PagesDataReceiveNotFinished();
                    }

                    if (msg.usType == (uint)enNameAct.NAMEACT_MEMBERLIST && gameMgr.synMemberData.isSendingRequestContinuously)
                    {
                        gameMgr.synMemberData.ContinueSendRequestUntilLastOnlinePlayer(isSelectAllOfLinePlayers);
                    }

                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_ADDSYNBATTLELEV_FALLIN)
                {
                    string name = "";
                    int szBuffSize = msg.szBufs.Count;
                    if (szBuffSize > 0)
                        name = StringEncodingConvert.GetUniStr(msg.szBufs[0]);

                    string[] split = name.Split(' ');
                    int ratio = Convert.ToInt32(split[1]);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_SYN_TALK_STR)
                {
                    int msgSize = msg.szBufs.Count;

                    // An empty faction broadcast returns at once, so neither chat refresh is sent.
                    if (msgSize == 0)
                    {
                        return;
                    }

                    for (int i = 0; i < msgSize; ++i)
                    {
                        string recvMsgFormat = StringEncodingConvert.GetUniStr(msg.szBufs[i]);

                        // 2015-8-7解决帮派聊天中多余一个空格
                        string[] split = recvMsgFormat.Split(' ');

                        // Each buffer needs at least four fields: send type, sender, receiver and
                        // the first text word. Shorter buffers are skipped.
                        if (split == null || !(split.Length >= 4))
                        {
                            continue;
                        }


                        int tmSendType = 0;
                        Int32.TryParse(split[0], out tmSendType);

                        string senderName = split[1];

                        string recverName = split[2];

                        StringBuilder szTmSend = new StringBuilder(split[3]);
                        // Text words from field 3 onward are joined with no separator. For
                        // example, "hi there all" arrives as fields 3 to 5 and is stored as
                        // "hithereall".
                        for (int posSend = 4; posSend < split.Length; posSend++)
                        {
                            szTmSend.Append(split[posSend]);
                        }

                        ChatHistoryItem chatHistoryItem = new ChatHistoryItem();
                        chatHistoryItem.AccountPlayerName = GameManager.Instance.heroDataPool.HeroName;
                        chatHistoryItem.ChannelType = ChatLogic.ChannelType.Faction;
                        chatHistoryItem.SenderName = senderName;
                        chatHistoryItem.ReceiverName = recverName;
                        // The item is marked as faction history before ParseText runs. It is then
                        // added to the shared chat history first and handed to ChatLogic second.
                        chatHistoryItem.SetAsSynHistoryMsg();
                        chatHistoryItem.ParseText(szTmSend.ToString());

                        GameDataPool.Instance.chatHistory.AddChatHistoryItem(chatHistoryItem);
                        ChatLogic.Instance.RecChatMsg(chatHistoryItem);

                    }

                    if (msg.szBufs.Count > 0)
                    {
                        // Both refreshes are sent once per message, after every entry has been
                        // stored.
                        MessageHelper.Broadcast(MessageName.RefreshChatPanelAtMainPanel);
                        MessageHelper.Broadcast(MessageName.UI_RefreshUnReadMsg);
                    }

                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_PUBLISH_TALK_STR)
                {
                    int msgSize = msg.szBufs.Count;

                    // 正则表达式，来截取到发送者名字，可以处理名字中有空格的情况
                    System.Text.RegularExpressions.Regex Cregex = new System.Text.RegularExpressions.Regex(@"(\d+) ([\w\s\S]+?) ([\w\s\S]+?) ([\w\s\S]+?)");

                    for (int i = 0; i < msgSize; i++)
                    {
                        System.Text.RegularExpressions.MatchCollection matchs = Cregex.Matches(StringEncodingConvert.GetUniStr(msg.szBufs[i]));
                        if (matchs.Count > 0)
                        {
                            uint type = Convert.ToUInt32(((System.Text.RegularExpressions.Group)matchs[0].Groups[1]).ToString());
                            string senderName = ((System.Text.RegularExpressions.Group)matchs[0].Groups[2]).ToString();
                            string senderId = ((System.Text.RegularExpressions.Group)matchs[0].Groups[3]).ToString();
                            string messagecontent = StringEncodingConvert.GetUniStr(msg.szBufs[i]).Substring(((System.Text.RegularExpressions.Capture)matchs[0].Groups[4]).Index, StringEncodingConvert.GetUniStr(msg.szBufs[i]).Length - ((System.Text.RegularExpressions.Capture)matchs[0].Groups[4]).Index);

                            ChatHistoryItem chatHistoryItem = new ChatHistoryItem();

                            chatHistoryItem.AccountPlayerName = GameManager.Instance.heroDataPool.HeroName;
                            chatHistoryItem.ChannelType = ChatLogic.ChannelType.World;
                            chatHistoryItem.SenderName = senderName;
                            // A TimeTick below 10000 is replaced with DateTimeEx.GetCreatetime()
                            // before the item is stored.
                            if (chatHistoryItem.TimeTick < 10000)
                            {
                                chatHistoryItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
                            }
                            try
                            {
                                // The id is the id token with two characters cut from each end, so
                                // "xx12xx" gives 12. A token shorter than four characters, or a
                                // non-numeric middle, throws. The empty catch then drops that
                                // entry without adding it to history.
                                chatHistoryItem.SenderGuid = Convert.ToUInt32(senderId.Substring(2, senderId.Length-4));
                                chatHistoryItem.ParseText(messagecontent);
                                GameDataPool.Instance.chatHistory.AddChatHistoryItem(chatHistoryItem);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // This refresh is broadcast once per message, even when no buffer matched the
                    // pattern.
                    MessageHelper.Broadcast(MessageName.UI_RefreshPostedPigeonMsg);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_EUD_LEV_IS_TOP)
                {
                    GameManager.Instance.petMgr.m_unMonsterFullLevel = msg.usPosX;
                    GameManager.Instance.petMgr.m_unMonsterFullLevel = msg.usPosY;
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_EUDEMON_REBUILD_PREVIEW)
                {
                    string name = "";
                    int szBuffSize = msg.szBufs.Count;
                    if (szBuffSize > 0)
                        name = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);

                    string[] fieldValues = name.Split(' ');
                    // Preview data is cleared before parsing. A reply whose dwData is neither 8
                    // nor 1, or whose field count is too small, therefore leaves it empty and
                    // sends no broadcast.
                    GameManager.Instance.petMgr.m_MonsterMergeData.Clear();

                    if (msg.dwData == 8)
                    {
                        // 神级
                        if (fieldValues.Length >= 7)
                        {
                            GameManager.Instance.petMgr.m_MonsterMergeData.nType = msg.dwData;
                            GameManager.Instance.petMgr.m_MonsterMergeData.nPriId = Convert.ToInt32(fieldValues[0]);
                            GameManager.Instance.petMgr.m_MonsterMergeData.nSecId = Convert.ToInt32(fieldValues[1]);
                            GameManager.Instance.petMgr.m_MonsterMergeData.nData1 = Convert.ToInt32(fieldValues[2]);

                            int useGoods = Convert.ToInt32(fieldValues[5]);
                            GameManager.Instance.petMgr.m_MonsterMergeData.nUseGoods = useGoods;
                            // A flag of 1 tells the merge dialog to refresh its preview. Any other
                            // value only copies field 2 into nSavaData, with no broadcast.
                            if (useGoods == 1)
                            {
                                MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo();
                                info.nType = MonsterMergeDlg.FlushType.FLush_Rebuild_Preview;
                                MessageHelper.Broadcast(MessageName.MonsterMergeEx, info);
                            }
                            else
                            {
                                GameManager.Instance.petMgr.m_MonsterMergeData.nSavaData = Convert.ToInt32(fieldValues[2]);
                            }
                        }
                    }
                    else if (msg.dwData == 1)
                    {
                        // 一般级
                        if (fieldValues.Length >= 13)
                        {
                            GameManager.Instance.petMgr.m_MonsterMergeData.nType = msg.dwData;
                            GameManager.Instance.petMgr.m_MonsterMergeData.nPriId = Convert.ToInt32(fieldValues[0]);
                            GameManager.Instance.petMgr.m_MonsterMergeData.nSecId = Convert.ToInt32(fieldValues[1]);
                            GameManager.Instance.petMgr.m_MonsterMergeData.nData1 = Convert.ToInt32(fieldValues[2]);

                            int useGoods = Convert.ToInt32(fieldValues[11]);
                            GameManager.Instance.petMgr.m_MonsterMergeData.nUseGoods = useGoods;
                            if (useGoods == 1)
                            {
                                MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo();
                                info.nType = MonsterMergeDlg.FlushType.FLush_Rebuild_Preview;
                                MessageHelper.Broadcast(MessageName.MonsterMergeEx, info);
                            }
                            else
                            {
                                GameManager.Instance.petMgr.m_MonsterMergeData.nSavaData = Convert.ToInt32(fieldValues[2]);
                            }
                        }
                    }

                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_QUERY_MATE)
                {
                    if (GameManager.Instance.heroDataPool != null)
                    {
                        // MateName takes the first buffer, or is set to the empty string when the
                        // reply has none.
                        string name = "";
                        int szBuffSize = msg.szBufs.Count;
                        if (szBuffSize > 0)
                            name = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);
                        GameManager.Instance.heroDataPool.PlayerDummy.MateName = name;
                    }
                    else
                    {
                        GameLoginLog.Instance.AddLogInfo("/GameManager.Instance.heroDataPool is null/");
                    }
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_DONATION_INFO)
                {
                    if (GameManager.Instance.heroDataPool != null)
                    {
                        // The rank is reset to 0 first, so a reply with fewer than three fields
                        // leaves it at 0. Otherwise field 0 is stored. The player window is
                        // refreshed in both cases.
                        GameManager.Instance.heroDataPool.m_nChawRank = 0;
                        string name = "";
                        int szBuffSize = msg.szBufs.Count;
                        if (szBuffSize > 0)
                            name = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);

                        string[] fieldValues = name.Split(' ');

                        if (fieldValues.Length >= 3)
                        {
                            GameManager.Instance.heroDataPool.m_nChawRank = (uint)Convert.ToInt32(fieldValues[0]);
                        }

                        MessageHelper.Broadcast(MessageName.WndPlayer, 1);
                    }
                    else
                    {
                        GameLoginLog.Instance.AddLogInfo("/GameManager.Instance.heroDataPool is null/");
                    }
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_CHANGE_SYN)
                {
                    if (GameManager.Instance.heroDataPool != null)
                    {
                        string name = "";
                        int szBuffSize = msg.szBufs.Count;
                        if (szBuffSize > 0)
                        {
                            name = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);
                            // The faction name is applied only when dwData equals the player's own
                            // m_idSyn. The player window is refreshed either way.
                            if (GameManager.Instance.heroDataPool.PlayerDummy.m_idSyn == msg.dwData)
                            {
                                // 玩家自己
                                GameManager.Instance.heroDataPool.PlayerDummy.m_strSysName = name;
                            }
                        }

                        MessageHelper.Broadcast(MessageName.WndPlayer, 1);
                    }
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_QUERY_TALKER_INFO)
                {
                    if (GameManager.Instance.heroDataPool != null)
                    {
                        string name = "";

                        // The viewed player's fields are blanked first, so a reply with fewer than
                        // two buffers or fewer than thirteen fields leaves them empty. m_id is not
                        // cleared here.
                        GameManager.Instance.heroDataPool.PlayerDummy.m_StrName = "";
                        GameManager.Instance.heroDataPool.PlayerDummy.m_BattleLev = 0;
                        GameManager.Instance.heroDataPool.PlayerDummy.m_strSysName = "";
                        GameManager.Instance.heroDataPool.PlayerDummy.m_strFaimlyName = "";
                        GameManager.Instance.heroDataPool.PlayerDummy.MateName = "";

                        if (msg.szBufs.Count >= 2)
                        {
                            name = StringEncodingConvert.GetUniStr(msg.szBufs[0]);

                            string szContent = StringEncodingConvert.GetUniStr(msg.szBufs[1]);
                            Debug.Log(szContent);
                            string[] fieldValues = szContent.Split(' ');

                            if (fieldValues.Length >= 13)
                            {
                                GameManager.Instance.heroDataPool.PlayerDummy.m_StrName = name;
                                bool requestFrendsView = false;
                                // If m_id was 0 before this reply, MsgAction queries for that
                                // player's info and equipment are sent instead of refreshing the
                                // player window.
                                if (GameManager.Instance.heroDataPool.PlayerDummy.m_id == 0)
                                {
                                    requestFrendsView = true;
                                }
                                GameManager.Instance.heroDataPool.PlayerDummy.m_id = (uint)Convert.ToInt32(fieldValues[0]);
                                GameManager.Instance.heroDataPool.PlayerDummy.m_BattleLev = (uint)Convert.ToInt32(fieldValues[2]);
                                // Faction and family names are used only when longer than two
                                // characters, and their first character is dropped. Otherwise they
                                // stay blank from the reset above.
                                if (fieldValues[5].Length > 2)
                                {
                                    GameManager.Instance.heroDataPool.PlayerDummy.m_strSysName = fieldValues[5].Substring(1);
                                }
                                if (fieldValues[6].Length > 2)
                                {
                                    GameManager.Instance.heroDataPool.PlayerDummy.m_strFaimlyName = fieldValues[6].Substring(1);
                                }
                                GameManager.Instance.heroDataPool.PlayerDummy.MateName = fieldValues[7];

                                if (requestFrendsView)
                                {
                                    MsgAction.QueryChaterPlayerInfo(GameManager.Instance.heroDataPool.PlayerDummy.m_id);
                                    MsgAction.QueryEquipment((uint)GameManager.Instance.heroDataPool.HeroUserId, GameManager.Instance.heroDataPool.PlayerDummy.m_id);
                                }
                                else
                                {
                                    MessageHelper.Broadcast(MessageName.WndPlayer, 1);
                                }
                            }
                        }
                    }
                    else
                    {
                        GameLoginLog.Instance.AddLogInfo("/GameManager.Instance.heroDataPool is null/");
                    }
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_QUERY_FREE_PUBLISH_MESSAGE)
                {
                    // dwData carries the free pigeon count, stored as an int.
                    gameMgr.heroDataPool.pigeonSend.SetVipFreePigeonTimes((int)msg.dwData);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_REMOTE_BOOTH_OWNER_NAME)
                {
                    // The whole message is passed to listeners, which read the booth owner data
                    // themselves.
                    MessageHelper.Broadcast(MessageName.MarketBoothNameUpdate, msg);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_SECRET_SHOP_QUERY)
                {
                    // Resetting before adding means each reply replaces the whole item list. Every
                    // buffer is handed unparsed to AddItem, and dwData is stored and broadcast as
                    // the next flush time.
                    gameMgr.activitySecretShopItemInfoData.Reset();

                    int szBuffSize = msg.szBufs.Count;

                    for (int i = 0; i < szBuffSize; ++i)
                    {
                        string buf = StringEncodingConvert.GetUniStr(msg.szBufs[i]);
                        gameMgr.activitySecretShopItemInfoData.AddItem(buf);
                    }

                    uint nFlushTime = msg.dwData;
                    gameMgr.dwActivitySecretShopNextFlushTime = nFlushTime;
                    LogModule.LogDebug("MsgName dwActivitySecretShopNextFlushTime = " + gameMgr.dwActivitySecretShopNextFlushTime);

                    MessageHelper.Broadcast(MessageName.ActivitySecretShopUpdate, nFlushTime);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_SECRET_SHOP_BUY_SUCC)
                {
                    // Marks the first item whose idItemType equals dwData as bought. An unknown id
                    // changes nothing but still triggers the item refresh.
                    ActivitySecretShopItemInfo info = gameMgr.activitySecretShopItemInfoData.InfoList.Find((ActivitySecretShopItemInfo item) =>
                    {
                        return item.idItemType == msg.dwData;
                    });
                    if (info != null)
                    {
                        info.bBuy = true;
                    }
                    MessageHelper.Broadcast(MessageName.ActivitySecretShopUpdateItemOnly);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_LIMITED_SHOP_QUERY)
                {
                    int size = msg.szBufs.Count;
                    uint maxPage = 0;
                    // The list is cleared on every reply. Entries need at least twelve fields and
                    // shorter ones are dropped. TryParse leaves 0 in any field that fails to
                    // parse.
                    gameMgr.shopData.listVipShopItemInfos.Clear();

                    for (int i = 0; i < size; ++i)
                    {
                        string[] fieldValues = StringEncodingConvert.GetUniStr(msg.szBufs[i]).Split(' ');
                        if (fieldValues.Length > 11)
                        {
                            VipShopItemInfo item = new VipShopItemInfo();
                            uint.TryParse(fieldValues[0], out item.eShopType);
                            // Field 1 is a total that overwrites maxPage for each entry, so each
                            // item's dwMaxPage comes from its own line.
                            uint.TryParse(fieldValues[1], out maxPage);
                            uint.TryParse(fieldValues[2], out item.idItemType);
                            uint.TryParse(fieldValues[3], out item.nNewGoods);
                            uint.TryParse(fieldValues[4], out item.dwRemindingTime);
                            uint.TryParse(fieldValues[5], out item.dwTotalNumber);
                            uint.TryParse(fieldValues[6], out item.nNumber);
                            uint.TryParse(fieldValues[7], out item.dwPrice);
                            uint.TryParse(fieldValues[8], out item.nCostTypeFlag);
                            uint.TryParse(fieldValues[9], out item.nNextSellNum);
                            uint.TryParse(fieldValues[10], out item.nNextPerSell);
                            uint.TryParse(fieldValues[11], out item.dwResetTime);
                            // Divides the total by 8, rounding up: 17 gives ((17-1)/8)+1 = 3, and
                            // 16 gives 2.
                            item.dwMaxPage = ((maxPage - 1) / 8) + 1;
                            gameMgr.shopData.listVipShopItemInfos.Add(item);
                        }
                    }
                    MessageHelper.Broadcast(MessageName.VipShopUpdate);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_SECRETESHOP_BUY_SUCC)
                {
                    uint unCurNum = 0;
                    uint unItemType = 0;
                    if (msg.szBufs.Count > 0)
                    {
                        // Field 0 is the item type and field 1 the current count. The first list
                        // entry with that type gets the new count. This branch sends no UI
                        // broadcast in any case.
                        string[] fieldValues = StringEncodingConvert.GetUniStr(msg.szBufs[0]).Split(' ');
                        if (fieldValues.Length > 1)
                        {
                            uint.TryParse(fieldValues[0], out unItemType);
                            uint.TryParse(fieldValues[1], out unCurNum);
                            for (int i = 0; i < gameMgr.shopData.listVipShopItemInfos.Count; i++)
                            {
                                VipShopItemInfo item = gameMgr.shopData.listVipShopItemInfos[i];
                                if (item != null)
                                {
                                    if (unItemType == item.idItemType)
                                    {
                                        item.nNumber = unCurNum;
                                        return;
                                    }
                                }
                            }
                            return;
                        }
                    }
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_LIMITED_SHOP_ITEMREMAIN)
                {
                    uint unCurNum = 0;
                    if (msg.szBufs.Count > 0)
                    {
                        // Buffer 0 holds only the remaining count. The item is matched by dwData
                        // and only the first match is updated. The refresh is broadcast even when
                        // there is no buffer.
                        uint.TryParse(StringEncodingConvert.GetUniStr(msg.szBufs[0]), out unCurNum);
                        for (int i = 0; i < gameMgr.shopData.listVipShopItemInfos.Count; i++)
                        {
                            VipShopItemInfo item = gameMgr.shopData.listVipShopItemInfos[i];
                            if (item != null)
                            {
                                if (item.idItemType == msg.dwData)
                                {
                                    item.nNumber = unCurNum;
                                    break;
                                }
                            }
                        }
                    }
                    MessageHelper.Broadcast(MessageName.VipShopUpdate);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_LIMITED_SHOP_UPDATE)
                {
                    if (msg.szBufs.Count > 0)
                    {
                        string[] fieldValues = StringEncodingConvert.GetUniStr(msg.szBufs[0]).Split(' ');
                        // At least eleven fields are required. Field 0 is ignored and fields 1 to
                        // 10 fill a new object, so its eShopType and dwMaxPage are not set here.
                        if (fieldValues.Length > 10)
                        {
                            VipShopItemInfo info = new VipShopItemInfo();
                            uint.TryParse(fieldValues[1], out info.idItemType);
                            uint.TryParse(fieldValues[2], out info.nNewGoods);
                            uint.TryParse(fieldValues[3], out info.dwRemindingTime);
                            uint.TryParse(fieldValues[4], out info.dwTotalNumber);
                            uint.TryParse(fieldValues[5], out info.nNumber);
                            uint.TryParse(fieldValues[6], out info.dwPrice);
                            uint.TryParse(fieldValues[7], out info.nCostTypeFlag);
                            uint.TryParse(fieldValues[8], out info.nNextSellNum);
                            uint.TryParse(fieldValues[9], out info.nNextPerSell);
                            uint.TryParse(fieldValues[10], out info.dwResetTime);
                            int index = gameMgr.shopData.listVipShopItemInfos.FindIndex((VipShopItemInfo item) =>
                            {
                                return item.idItemType == info.idItemType;
                            });
                            if (index >= 0)
                            {
                                // An existing entry with the same item type is replaced only if
                                // the new count or next-sell count is nonzero. Unknown item types
                                // are not added. The refresh is broadcast whenever a buffer was
                                // present.
                                if (info.nNumber != 0 || info.nNextSellNum != 0)
                                {
                                    gameMgr.shopData.listVipShopItemInfos[index] = info;
                                }
                            }
                        }
                        MessageHelper.Broadcast(MessageName.VipShopUpdate);
                    }
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_VIP_SHOP_BUY_SUCC)
                {
                    // 服务器代价：提示成功和关闭界面
                    ND.ShowTip(ND.GET_STR(20067));
                    // Sent after the success tip so listeners can close or update the purchase
                    // view.
                    MessageHelper.Broadcast(MessageName.VIPShopBuySuccess);
                }
                else if (msg.usType == (uint)enNameAct.NAMEACT_UPDATE_VIPLEVEL)
                {
                    // dwData is the new VIP level.
                    gameMgr.heroDataPool.HeroUserInfo.dwVipLevel = msg.dwData;
                }
            }
        }

        /// <summary>
        /// The buffer reads "page factionId 4"; page 1 in faction 300 gives "1 300 4". idTarget is
        /// 0. The NAMEACT_MEMBERLIST reply branch then decides, through synMemberData, whether to
        /// request more pages.
        /// </summary>
        public static void SendSynMemberListRequest(int page)
        {
            CppMsgName msg = new CppMsgName();
            msg.usType = (uint)enNameAct.NAMEACT_MEMBERLIST;
            msg.idTarget = 0;
            msg.szBufs.Add(StringEncodingConvert.ConvertToGb(page + " " + GameManager.Instance.heroDataPool.HeroIdSyndicate + " " + YYYMMDDDPOSTMDIVISIONTIME));
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        public static void SendFirst2PagesSynMemberListRequest()
        {
        }

        /// <summary>
        /// idTarget is the player's own user id, and the type byte is sent as decimal text; 3
        /// becomes "3".
        /// </summary>
        public static void SendMsgViewOtherBattleLev(byte type)
        {
            //通知服务器开始查看其它玩家的战力详细信息
            CppMsgName msg = new CppMsgName();
            msg.usType = (uint)enNameAct.NAMEACT_QUERY_BATTLE_LEV_LIST;
            msg.idTarget = (uint)GameManager.Instance.heroDataPool.HeroUserId;
            msg.szBufs.Add(StringEncodingConvert.ConvertToGb(type.ToString()));
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }

        /// <summary>
        /// dwData is 0 and the whole message text goes in one buffer.
        /// </summary>
        public static void SendPigeon(string strMsg)
        {
            CppMsgName msg = new CppMsgName();
            msg.usType = (uint)enNameAct.NAMEACT_PUBLISH_MESSAGE;
            msg.dwData = 0;

            byte[] temp = StringEncodingConvert.ConvertToGb(strMsg);
            msg.szBufs.Add(temp);
            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_NAME);
        }
    }
}

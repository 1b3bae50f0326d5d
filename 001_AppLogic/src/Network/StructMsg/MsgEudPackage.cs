/// <summary>
/// 宠物包裹协议处理
/// </summary>
using System;
using System.IO;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network.StructMsg;
namespace Network.StructMsg
{
    public class MsgEudPackage
    {
        /// <summary>
        /// Action codes carried in the ucAction field, both on requests built here and on replies
        /// that HandleStructMsg casts back to this enum, so each value has to equal the number the
        /// other side uses for that action. Replies whose code has no case in HandleStructMsg are
        /// dropped.
        /// </summary>
        public enum actionType
        {
            MSGEUDPACKAGE_QUERYLIST		= 0,
            MSGEUDPACKAGE_CHECKIN		= 1,		//存入统一包裹
            MSGEUDPACKAGE_CHECKOUT		= 2,		//从统一包裹中取出
            MSGEUDPACKAGE_QUERYLIST2	= 3,
            MSGPACKAGE_OPERATE			= 4,		//改名字等等
            MSGPACKAGE_OPERATE2			= 5,		//摆摊的查询操作
            MSGPACKAGE_EXCHGEGG			= 6,		//兑换宠物
            MSGPACKAGE_PACKAGE_SIZE		= 7,		//包裹大小
            MSGPACKAGE_SPENDEMONEY_STATUS= 8,		//花费元宝的状态
            MSGPACKAGE_CHECKIDCARD = 9,    //读取身份证
            MSGPACKAGE_TELLPACKSIZE= 10,   //包裹大小
            MSGPACKAGE_BATCHHATCH_IDENT_NUM = 11,    //批量孵化金钥匙数目
            MSGPACKAGE_EUD_REBORNTIME_QUERYLIST = 12,//检测宠物是否已经去过了
            MSGPACHAGE_PIGEON_MONSTER_INFO = 13,		//鸽子快递怪物数据传输
            MSGEUDPACKAGE_QUERY_PAGE     = 14,		//保存在仓库中的宠物查询
            MSGPACKAGE_QUERY = 15,                      // 打开宠物包裹时查询红点信息
        }

        /// <summary>
        /// Package kinds carried in ucType. The values are not in order (BATCHBROOD is 120 but
        /// listed last). Only the values that appear in the comparisons below get any client-side
        /// handling.
        /// </summary>
        public enum type
        {
            MSGPACKAGE_TYPE_EUDEMON_BROODER		= 40,		//寄养宠物
            MSGPACKAGE_TYPE_EUDEMON_STORAGE		= 50,		//仓库宠物
            MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE   = 70,   // 育妖室
            MSGPACKAGE_TYPE_EUDEMON_TRUSTEESHIP	= 90,		// 托放宠物
            MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP = 110,   // vip 仓库宠物
            MSGPACKAGE_TYPE_USERFREEZEEUD_STORAGE=	138, // 冻结宠物
            MSGPACKAGE_TYPE_ORPHAN	= 140, //孤儿数据
            MSGPACKAGE_TYPE_CHILDREN_DEL	= 141, //遗弃宠物阶段，将孤儿隔离
            MSGPACKAGE_TYPE_CNNGOD_END_RAWDATA = 142, //重生完成
            MSGPACKAGE_TYPE_SEAL_EUDEMON = 143, //封印宠物
            MSGPACKAGE_TYPE_QUERY_SEAL_EUDEMON_BY_TRADE = 144,//带入交易的封印宠
            MSGPACKAGE_TYPE_EUDEMON_BATCHBROOD = 120,    // 批量育妖仓库
        }

        public static void RegisterHandler()
        {
            // Registers HandleStructMsg as the delegate for CppMsgEudPackage under 1117.
            // HandleStructMsg is private, so until this runs no reply reaches any of the handlers
            // below.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgEudPackage>(
                1117,
                HandleStructMsg);
        }

        /// <summary>
        /// Sends only a request. The list comes back later through HandleStructMsg under
        /// MSGEUDPACKAGE_QUERYLIST, and replies for storage types are filed under msg.id, so npcid
        /// here decides which storage container gets filled.
        /// </summary>
        public static void SendQueryList(uint npcid, uint type)
        {
            CppMsgEudPackage cppMsg = new CppMsgEudPackage();
            cppMsg.ucAction = (uint)actionType.MSGEUDPACKAGE_QUERYLIST;
            cppMsg.ucType = type;
            cppMsg.id = npcid;

            MySingleton<CppMsgSender>.Instance.Send(cppMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
        }

        /// <summary> 宠物存入包裹</summary>
        public static uint CheckInItem(Item item, uint type, uint npcId)
        {
            // Refusals are returned as codes and nothing is sent. 2 means the child has study flag
            // 1, 3 means the soul main pet is refused while the hero's DetoryTime is above 0, and
            // 0 means the request went out. The caller must tell these codes apart.
            if (item.IsChildren() && item.GetStudyFlag() == 1)
            {
                return 2;
            }
            if (item.IsSouldMainPet)
            {
                if (Singleton<GameManager>.Get().heroDataPool.DetoryTime > 0)
                    return 3;
            }

            // A return of 0 only means the request was sent. The item shows up in storage only
            // once the CHECKIN reply is handled by SetRepoMonsterInfo.
            CppMsgEudPackage cppMsg = new CppMsgEudPackage();
            cppMsg.ucAction = (uint)actionType.MSGEUDPACKAGE_CHECKIN;
            cppMsg.ucType = type;
            cppMsg.id = npcId;
            cppMsg.idItem = item.m_id;

            MySingleton<CppMsgSender>.Instance.Send(cppMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
            return 0;
        }

        /// <summary> 宠物从包裹中取出</summary>
        public static void CheckOutItem(uint idItem, uint uType, uint npcId)
        {
            // The source container is looked up only for the normal and VIP storage types. For any
            // other uType srcPakage stays null and no request is sent.
            ItemContainer srcPakage = null;
            if (uType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE || uType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP)
            {
                // Storage containers are kept per npcId, the same key that SetRepoMonsterInfo and
                // RemoveEudItemFromStorage use via msg.id.
                srcPakage = Singleton<GameManager>.Instance.heroDataPool.GetEudItemContainer(npcId);
            }

            if (srcPakage != null)
            {
                Item srcItem = srcPakage.GetItemById(idItem);
                // An id that is not in the local container sends nothing, so a checkout can only
                // be requested for pets the client already lists.
                if (null == srcItem) { return; }

                CppMsgEudPackage cppMsg = new CppMsgEudPackage();
                cppMsg.ucAction = (uint)actionType.MSGEUDPACKAGE_CHECKOUT;
                cppMsg.ucType = uType;
                cppMsg.id = npcId;
                cppMsg.idItem = srcItem.m_id;
                // dwData is cleared explicitly for checkout. The other requests leave it at
                // whatever the new CppMsgEudPackage starts with.
                cppMsg.dwData = 0;

                MySingleton<CppMsgSender>.Instance.Send(cppMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
            }
        }
        /// <summary>
        /// 查询育妖室中宠物
        /// </summary>
        public static void QueryEudBrood(uint uType, uint idHero)
        {
            // Sends the same QUERYLIST action as SendQueryList. The brood reply is recognised by
            // ucType PACKAGE_EUD_BROOD_PACKAGE (70), not by a separate action code.
            CppMsgEudPackage cppMsg = new CppMsgEudPackage();
            cppMsg.ucAction = (uint)actionType.MSGEUDPACKAGE_QUERYLIST;
            cppMsg.ucType = uType;
            cppMsg.id = idHero;

            MySingleton<CppMsgSender>.Instance.Send(cppMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
        }

        public static void CheckInEudItem(uint uType, uint idHero, uint idItem)
        {
            // Unlike CheckInItem, this runs no child or soul-pet checks and always sends.
            CppMsgEudPackage cppMsg = new CppMsgEudPackage();
            cppMsg.ucAction = (uint)actionType.MSGEUDPACKAGE_CHECKIN;
            cppMsg.id = idHero;
            cppMsg.ucType = uType;
            cppMsg.idItem = idItem;

            MySingleton<CppMsgSender>.Instance.Send(cppMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
        }

        public static void CheckOutEudItem(uint uType, uint idHero, uint idItem)
        {
            // Unlike CheckOutItem, this does not check the local container first and sends for any
            // uType.
            CppMsgEudPackage cppMsg = new CppMsgEudPackage();
            cppMsg.ucAction = (uint)actionType.MSGEUDPACKAGE_CHECKOUT;
            cppMsg.id = idHero;
            cppMsg.ucType = uType;
            cppMsg.idItem = idItem;

            MySingleton<CppMsgSender>.Instance.Send(cppMsg, CppMsgId._CppMsg_GameServer_EUDPACKAGE);
        }

        #region 消息处理

        static void HandleStructMsg(CppMsgEudPackage msg)
        {
            // The raw ucAction is cast to actionType. A code with no named case falls to default
            // and is ignored.
            switch ((actionType)msg.ucAction)
            {
                // The first and second query-list actions are handled identically, branching only
                // on ucType.
                case actionType.MSGEUDPACKAGE_QUERYLIST:
                case actionType.MSGEUDPACKAGE_QUERYLIST2:
                    // Brood and batch-brood lists add every entry to a fixed container and then
                    // broadcast one refresh after the loop. Storage lists instead go through
                    // SetRepoMonsterInfo, which broadcasts once per added pet.
                    if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE)
                    {
                        ItemContainer container = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
                        // The loop runs to msg.usSize, while FlashInfo indexes setEudInfo, so
                        // usSize must not exceed setEudInfo.Count. For example, usSize 3 reads
                        // entries 0, 1 and 2.
                        for (int i = 0; i < msg.usSize; i++)
                        {
                            var itemObj = FlashInfo(i,msg);
                            // Entries are appended to whatever the container already holds;
                            // nothing here clears it first.
                            container.AddItem(itemObj);
                        }
                        // A single Flush_WndBrood notice goes out after the whole list is added.
                        GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                        info.nType = GameMonsterPackageMain.FlushType.Flush_WndBrood;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                    }
                    else if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP ||
                        msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE)
                    {
                        // The whole reply is filed into the storage container keyed by msg.id.
                        SetRepoMonsterInfo(msg);
                    }
                    else if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_BATCHBROOD)
                    {
                        // Same flow as the brood branch, but it fills PACKAGE_EUDBATCHBROODPACKAGE
                        // and sends Flush_WndBatchBrood.
                        ItemContainer container = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
                        for (int i = 0; i < msg.usSize; i++)
                        {
                            var itemObj = FlashInfo(i,msg);
                            container.AddItem(itemObj);
                        }
                        GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                        info.nType = GameMonsterPackageMain.FlushType.Flush_WndBatchBrood;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                    }
                    break;
                case actionType.MSGEUDPACKAGE_CHECKIN:
                    // A check-in reply with usSize 0 returns before any type branch, so no
                    // container changes and no refresh is broadcast.
                    if (msg.usSize == 0)
                    {
                        return;
                    }
                    // Storage check-ins may add several pets, one per entry in setEudInfo.
                    if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP ||
                        msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE)
                    {
                        SetRepoMonsterInfo(msg);
                    }
                    else if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE)
                    {
                        // Brood check-ins read only the first entry, setEudInfo[0]. Any further
                        // entries in the reply are ignored.
                        if (msg.setEudInfo.Count > 0)
                        {
                            var itemObj = FlashInfo(0, msg);
                            if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE)
                            {
                                Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE).AddItem(itemObj);
                                GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                                info.nType = GameMonsterPackageMain.FlushType.Flush_WndBrood;
                                MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                            }
                        }
                    }
                    else if(msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_BATCHBROOD)
                    {
                        // Batch-brood check-in mirrors the brood one: it adds only entry 0 and
                        // refreshes the batch-brood window.
                        if (msg.setEudInfo.Count > 0)
                        {
                            var itemObj = FlashInfo(0, msg);
                            Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE).AddItem(itemObj);
                            GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                            info.nType = GameMonsterPackageMain.FlushType.Flush_WndBatchBrood;
                            MessageHelper.Broadcast(MessageName.MonsterPackage, info);

                        }
                    }
                    break;
                case actionType.MSGEUDPACKAGE_CHECKOUT:
                    // A checkout reply with usSize 0 returns without removing anything, even if
                    // idItem is set.
                    if (msg.usSize == 0)
                    {
                        return;
                    }
                    // Frozen storage (138) is removed through the same storage path as normal and
                    // VIP storage. Check-in and list replies do not handle it.
                    if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE || msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP ||
                        msg.ucType == (uint)type.MSGPACKAGE_TYPE_USERFREEZEEUD_STORAGE)
                    {
                        // The pet is removed by msg.idItem from the storage container keyed by
                        // msg.id.
                        RemoveEudItemFromStorage(msg);
                        GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                        info.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                    }
                    else if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE)
                    {
                        if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUD_BROOD_PACKAGE)
                        {
                            // Brood and batch-brood checkouts delete by msg.idItem from their
                            // fixed container. They do not use msg.id.
                            Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE).DelItemById(msg.idItem);
                            GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                            info.nType = GameMonsterPackageMain.FlushType.Flush_WndBrood;
                            MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                        }   
                    }
                    else if (msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_BATCHBROOD)
                    {
                        Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE).DelItemById(msg.idItem);
                        GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                        info.nType = GameMonsterPackageMain.FlushType.Flush_WndBatchBrood;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                    }
                    break;
                case actionType.MSGPACKAGE_PACKAGE_SIZE:
                    // The size applies to the single PACKAGE_EUDPACKAGE container whether the
                    // reply is for normal or VIP storage.
                    if ((msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE ||msg.ucType == (uint)type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP))
                    {
                        // dwData is narrowed to uint as the number of open slots.
                        Singleton<GameManager>.Get().heroDataPool.SetOpenPackageSize((uint)msg.dwData, ItemContainer.Type.PACKAGE_EUDPACKAGE);
                    }
                    break;
                // A pigeon-delivered pet is not put into any container here. It is handed to
                // SetPigeonMonsterInfo.
                case actionType.MSGPACHAGE_PIGEON_MONSTER_INFO://由鸽子快递的怪物
                    SetPigeonMonsterInfo(msg);
                    break;
                default:
                    break;
            }
        }

        #region 接受鸽子快递 信息

        static void SetPigeonMonsterInfo(CppMsgEudPackage msg)
        {
            // Only entry 0 is used. An empty list, or a null entry 0, leaves the current pigeon
            // item unchanged.
            if (msg.setEudInfo.Count <= 0)  //传过来 宠物信息
                return;

            CppMsgEudInfo_ST info = msg.setEudInfo[0];
            if (info == null)
                return;

            Item item = new Item();
            // If the item cannot be created from the id and item type, nothing is stored or shown.
            if(!item.Create(info.idItem,info.idItemType))
            {
                return;
            }                          

            // The same stat copy as FlashInfo, with two differences: the owner ID is set from
            // msg.idOwnerPlayer, and SetOwnMonopolyType is not called.
            item.SetMonsterMaxAtk(info.usPhyAtkMax);
            item.SetMonsterMinAtk(info.usPhyAtkMin);
            item.SetMonsterMagicMaxAtk(info.usMgcAtkMax);
            item.SetMonsterMagicMinAtk(info.usMgcAtkMin);
            item.SetMonsterDef(info.usPhyDef);
            item.SetMonsterMagicDef(info.usMgcDef);
            item.SetMonsterLife(info.dwLife);
            item.SetMonsterMaxLife(info.dwMaxLife);
            item.SetMonsterFidelity(info.usFidelity);
            item.SetMonsterExp(info.i64Exp);
            item.SetExpType(info.ucExpType);
            item.SetGodExpType(info.ucGodExpType);
            item.SetMonsterLev(info.ucLevel);
            item.SetMonsterLuck(info.usLuck);
            item.SetMonsterDamageType(info.ucDamageType);
            item.SetMonsterTalent1(info.ucTalent1);
            item.SetMonsterTalent2(info.ucTalent2);
            item.SetMonsterTalent3(info.ucTalent3);
            item.SetMonsterTalent4(info.ucTalent4);
            item.SetMonsterTalent5(info.ucTalent5);
            item.SetEggHatchTime(info.dwHatchRemainTime);
            item.SetStatus(info.ucFlag);
            item.SetInitLife(info.usInitLife);
            item.SetInitPhy(info.usInitPhy);
            item.SetInitDef(info.usInitDef);
            item.SetInitMagic(info.usInitMgc);
            item.SetMonsterQualityLev((int)info.dwStarLev);
            item.SetIdCard(info.dwCardId);
            item.SetMonsterRebornTimes(info.ucRebornTimes);
            item.SetMonsterLianDanLev(info.usCinnabar, 0);
            item.SetMonsterLianDanLev(info.ucPanacea, 1);
            // Any non-zero ucGod counts as a god pet; for example 2 gives true.
            item.SetGodMonster(info.ucGod!=0);
            item.SetGodMonsterLevel(info.ucGodLev);
            item.SetSecKill(info.dwMajorAttr);
            item.SetSagacity(info.ucMinorAttr1);
            item.SetWisdom(info.ucMinorAttr2);
            item.SetGodRank(info.usGodStep);
            item.SetGodRankSoul(info.usBeastSoul);
            item.SetOwnerID(msg.idOwnerPlayer);
            item.MonsterSpecialFlag2 = info.m_dwSpecialFlag2;

            string szUniName = "";
            // The name is converted from the server's byte buffer. It is applied only when the
            // item's package type is PACKAGE_PET and the converted text is non-empty, so otherwise
            // the item keeps whatever name Create gave it.
            szUniName = StringEncodingConvert.GetUniStr(info.szName);

            if (item.GetPackageType() == ItemContainer.Type.PACKAGE_PET && szUniName != "")
            {
                item.SetMonsterName(szUniName);
            }

            // Stored in a dedicated pigeon slot rather than in an item container.
            Singleton<GameManager>.Instance.heroDataPool.SetPigeonItem(item );//特殊类

            // The tip is shown only after the item has been stored, so the tip and the pooled
            // pigeon item describe the same pet.
            ND.OpenTip(item, null);
        }
        #endregion
        /// <summary>
        /// 设置仓库宠物 信息
        /// </summary>
        static void SetRepoMonsterInfo(CppMsgEudPackage msg)
        {
            // Loops to setEudInfo.Count, not usSize, so it cannot index past the list.
            for (int i = 0; i < msg.setEudInfo.Count; i++)
            {
                Item item = FlashInfo(i, msg);
                // Entries that FlashInfo cannot build (a null entry or a failed Create) are
                // skipped without stopping the loop.
                if (item != null)
                {
                    // msg.id is the storage key, matching the npcId that CheckOutItem uses with
                    // GetEudItemContainer.
                    Singleton<GameManager>.Instance.heroDataPool.AddEudItemToStorage(item, msg.id);
                    // The refresh is broadcast once per added pet, so a reply with 5 valid entries
                    // sends 5 Flush_PetPackage notices.
                    GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
                    info.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterPackage, info);
                }
            }
        }
        /// <summary>
        /// 删除宠物仓库宠物
        /// </summary>
        static void RemoveEudItemFromStorage(CppMsgEudPackage msg)
        {
            // Removal uses the same msg.id key as SetRepoMonsterInfo. This method always
            // broadcasts Flush_PetPackage itself.
            Singleton<GameManager>.Instance.heroDataPool.RemoveEudItemFromStorage(msg.idItem, msg.id);
            GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
            info.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
            MessageHelper.Broadcast(MessageName.MonsterPackage, info);
        }

        /// <summary>
        /// 服务器 返回初始化 怪物数据
        /// </summary>
        static Item FlashInfo(int i, CppMsgEudPackage msg)
       {
            // Index i must be below setEudInfo.Count, or the list access fails before any null
            // check runs.
            CppMsgEudInfo_ST setEudPackage1 = msg.setEudInfo[i];
            if (setEudPackage1 != null)
            {
                Item item = new Item();
                // Returns null if the item cannot be created. Callers that add the result to a
                // container without checking will add that null.
                if (!item.Create(setEudPackage1.idItem, setEudPackage1.idItemType))
                {
                    return null;
                }
                // Each wire field is copied into the item through its setter. The two
                // SetMonsterLianDanLev calls put usCinnabar in slot 0 and ucPanacea in slot 1.
                item.SetMonsterMaxAtk(setEudPackage1.usPhyAtkMax);
                item.SetMonsterMinAtk(setEudPackage1.usPhyAtkMin);
                item.SetMonsterMagicMaxAtk(setEudPackage1.usMgcAtkMax);
                item.SetMonsterMagicMinAtk(setEudPackage1.usMgcAtkMin);
                item.SetMonsterDef(setEudPackage1.usPhyDef);
                item.SetMonsterMagicDef(setEudPackage1.usMgcDef);
                item.SetMonsterLife(setEudPackage1.dwLife);
                item.SetMonsterMaxLife(setEudPackage1.dwMaxLife);
                item.SetMonsterFidelity(setEudPackage1.usFidelity);
                item.SetMonsterExp(setEudPackage1.i64Exp);
                item.SetExpType(setEudPackage1.ucExpType);
                item.SetGodExpType(setEudPackage1.ucGodExpType);
                item.SetMonsterLev(setEudPackage1.ucLevel);
                item.SetMonsterLuck(setEudPackage1.usLuck);
                item.SetMonsterDamageType(setEudPackage1.ucDamageType);
                item.SetMonsterTalent1(setEudPackage1.ucTalent1);
                item.SetMonsterTalent2(setEudPackage1.ucTalent2);
                item.SetMonsterTalent3(setEudPackage1.ucTalent3);
                item.SetMonsterTalent4(setEudPackage1.ucTalent4);
                item.SetMonsterTalent5(setEudPackage1.ucTalent5);
                item.SetEggHatchTime(setEudPackage1.dwHatchRemainTime);
                item.SetStatus(setEudPackage1.ucFlag);
                item.SetInitLife(setEudPackage1.usInitLife);
                item.SetInitPhy(setEudPackage1.usInitPhy);
                item.SetInitDef(setEudPackage1.usInitDef);
                item.SetInitMagic(setEudPackage1.usInitMgc);
                item.SetMonsterQualityLev((int)setEudPackage1.dwStarLev);
                item.SetIdCard(setEudPackage1.dwCardId);
                item.SetMonsterRebornTimes(setEudPackage1.ucRebornTimes);
                item.SetMonsterLianDanLev(setEudPackage1.usCinnabar, 0);
                item.SetMonsterLianDanLev(setEudPackage1.ucPanacea, 1);
                // Only the top byte of dwSpecialFlag is kept, and it is not shifted down. For
                // example, 0x12345678 becomes 0x12000000.
                item.SetOwnMonopolyType(setEudPackage1.dwSpecialFlag & 0xFF000000);
                item.SetGodMonster(setEudPackage1.ucGod!=0);
                item.SetGodMonsterLevel(setEudPackage1.ucGodLev);
                item.SetSecKill(setEudPackage1.dwMajorAttr);
                item.SetSagacity(setEudPackage1.ucMinorAttr1);
                item.SetWisdom(setEudPackage1.ucMinorAttr2);
                item.SetGodRank(setEudPackage1.usGodStep);
                item.SetGodRankSoul(setEudPackage1.usBeastSoul);
                item.MonsterSpecialFlag2 = setEudPackage1.m_dwSpecialFlag2;

                string szUniName = "";
                szUniName = StringEncodingConvert.GetUniStr(setEudPackage1.szName);
                // Same naming rule as the pigeon path: the name is set only for PACKAGE_PET items
                // with a non-empty converted name.
                if (item.GetPackageType() == ItemContainer.Type.PACKAGE_PET && szUniName != "")
                {
                    item.SetMonsterName(szUniName);
                }
                return item;
            }
            // A null entry in setEudInfo yields null, just like a failed Create.
            return null;
        }
        #endregion
    }
}

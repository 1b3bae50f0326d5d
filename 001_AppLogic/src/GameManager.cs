/*
 * Central singleton for the game session. Initialize builds the network logic and the client-side
 * data stores once, then registers the server message handlers. Update pumps the network every
 * frame and clears the reconnect flag once it has been set for over two seconds while online.
 * About once a second it also counts down item deadlines and starts egg hatching.
 * ResetInformations and PushInfoToCpp use objects built by Initialize without null checks, so
 * Initialize must run first; Update checks for null and can run before it. OnLoginGameSucc marks
 * the session online and brings the main dialog forward.
 */
using UnityEngine;
using GameLogic;
using GameLogic.LogicObj;
using Network;
using Network.StructMsg;
using AppLogic;
using GameLogic.GameMain;
using GameLogic.Market;

[ExecuteInEditMode]
public class GameManager : Singleton<GameManager>
{
    //数据
    public Network.NetWorkLogic gameNetwork = null;
    
    private bool m_Initialized = false;
    public HeroData heroDataPool = null;
    public HeroAttribute heroAttribute = null;
    public FriendData friendData = null;
    public SchoolMemberData memberData = null;
    public PartnerData partnerData = null;
    public ContactData contactData = null;
    public EnemyData enemyData = null;
    public SyndicateData syndicateData = null;
    public SynMemberData synMemberData = null;
    public ChatTipsData tipsData = null;
    public GetXML2 serverConfigXML = null;
    public Data.MyXmlData serverListData = null;
    public ServerScrollerData lastServerScrollerData = null;
    public PetMgr petMgr = null;
    public MyGameData myGameData = null;
    public SocialManager mySocialManager = null;
    public ActivitySecretShopItemInfoData activitySecretShopItemInfoData = null;
    public string chatPlayerName;
    public UserSetting myUserSetting = null;
    public ShopData shopData = null;
    public TaskManager taskManager = null;
    public uint dwActivitySecretShopNextFlushTime = 0;

    private bool m_BOnLineState = false;
    /// <summary>
    /// Setting true calls OnDoGameLogin every time, even when the session is already online.
    /// Setting false only stores the flag.
    /// </summary>
    public bool OnLineState
    {
        set
        {
            m_BOnLineState = value;
            if (m_BOnLineState)
            {
                Singleton<GameLogic.GameTickMsgMgr>.Instance.OnDoGameLogin();
            }
        }
        get { return m_BOnLineState; }
    }

    public bool IsLoginFromRecentList
    {
        set;
        get;
    }

    private bool m_BNeedReconnectWhenDisconnect = false;
    /// <summary>
    /// Time.time at the moment the reconnect flag was last set to true. Update measures the
    /// two-second window from it.
    /// </summary>
    private float m_FNeedReconnectChangeTime = 0;
    /// <summary>
    /// Setting true restarts the two-second window that Update checks. Setting false leaves the
    /// recorded time unchanged.
    /// </summary>
    public bool IsNeedReconnectWhenDisconnect
    {
        set
        {
            m_BNeedReconnectWhenDisconnect = value;
            if(m_BNeedReconnectWhenDisconnect)
            {
                m_FNeedReconnectChangeTime = Time.time;
            }
        }
        get 
        {
            return m_BNeedReconnectWhenDisconnect; 
        }
    }

    /// <summary>
    /// This backing field is public, so it can be changed without going through IsDoingLoginGame.
    /// </summary>
    public bool m_BDoingLoginGame = false;
    public bool IsDoingLoginGame
    {
        set
        {
            m_BDoingLoginGame = value;
        }
        get
        {
            return m_BDoingLoginGame;
        }
    }
    public void Update()
    {
        if (gameNetwork != null)
        {
            gameNetwork.Update();
        }
        // The flag is cleared only when more than 2 seconds have passed and the session is online.
        // While offline it stays set, however long it has been.
        if(IsNeedReconnectWhenDisconnect)
        {
            if((Time.time - m_FNeedReconnectChangeTime) > 2.0f)
            {
                if(OnLineState)
                {
                    LogModule.LogDebug("Disable IsNeedReconnectWhenDisconnect after 2 second");
                    IsNeedReconnectWhenDisconnect = false;
                }
            }
        }
        // This throttles the work below to once per second. Resetting to zero drops any overshoot:
        // frames of 0.6 s and 0.5 s run it at 1.1 s, and the next count starts from 0, not 0.1.
        lastTime += Time.deltaTime;
        if (lastTime < 1.0f)
        {
            return;
        }
        else
        {
            lastTime = 0.0f;
        }
        // Each pass takes one tick off every active deadline in the bag, the storage, the pigeon
        // item and the equipment.
        if (heroDataPool != null)
        {
            bool bExistActive = false;
            ItemContainer pBagContainer = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
            if (pBagContainer != null)
            {
                int nItemCount = pBagContainer.GetItemAmount();
                for (int nItemIndex = 0; nItemIndex < nItemCount; ++nItemIndex)
                {
                    GameManager.UpdateDeadLineTime(pBagContainer.GetItemByIndex(nItemIndex), out bExistActive);
                }
            }
            ItemContainer pStorageContainer = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
            if (pStorageContainer != null)
            {
                int nItemCount = pStorageContainer.GetItemAmount();
                for (int nItemIndex = 0; nItemIndex < nItemCount; ++nItemIndex)
                {
                    GameManager.UpdateDeadLineTime(pStorageContainer.GetItemByIndex(nItemIndex), out bExistActive);
                }
            }
            Item pPigeonItem = heroDataPool.GetPigeonItem();
            if (pPigeonItem != null)
            {
                GameManager.UpdateDeadLineTime(pPigeonItem, out bExistActive);
            }
            EquipItems pEquipContainer = heroDataPool.m_Equipment;
            if (pEquipContainer != null)
            {
                int nItemCount = pEquipContainer.GetItemAmount();
                for (int nItemIndex = 0; nItemIndex < nItemCount; ++nItemIndex)
                {
                    GameManager.UpdateDeadLineTime(pEquipContainer.GetItemByIndex(nItemIndex), out bExistActive);
                }
            }
            // In the brood package, every unhatched egg whose hatch time is 0 triggers
            // OpenEudBrood(false). Several ready eggs therefore lead to several calls in one pass.
            ItemContainer pEggPackContainer = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
            if (pEggPackContainer != null)
            {
                int nItemCount = pEggPackContainer.GetItemAmount();
                for (int nItemIndex = 0; nItemIndex < nItemCount; ++nItemIndex)
                {
                    Item pEggItem = pEggPackContainer.GetItemByIndex(nItemIndex);
                    if ((pEggItem != null) && (pEggItem.GetEggHatchTime() == 0) && (!pEggItem.IsBeenHatch()))
                    {
                        GameManager.Instance.heroDataPool.OpenEudBrood(false);
                    }
                }
            }
            // Same check for the batch brood package, using the batch hatch time and
            // OpenEudBatchBrood.
            ItemContainer pBatchEggPackContainer = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
            if (pBatchEggPackContainer != null)
            {
                int nItemCount = pBatchEggPackContainer.GetItemAmount();
                for (int nItemIndex = 0; nItemIndex < nItemCount; ++nItemIndex)
                {
                    Item pEggItem = pBatchEggPackContainer.GetItemByIndex(nItemIndex);
                    if ((pEggItem != null) && (pEggItem.GetEggBatchHatchTime() == 0) && (!pEggItem.IsBeenHatch()))
                    {
                        GameManager.Instance.heroDataPool.OpenEudBatchBrood();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Seconds accumulated since the last once-per-second pass of Update.
    /// </summary>
    private float lastTime = 0.0f;

    /// <summary>
    /// For an item with active deadline status, lowers its count by one, clamps it at 0 and
    /// switches the status to invalidate on reaching 0. bExistActive is true only if time remains:
    /// 3 becomes 2 and gives true, 1 becomes 0, invalidates and gives false. A stored 0 stays 0 and
    /// invalidates. Null or non-active items leave bExistActive false.
    /// </summary>
    public static void UpdateDeadLineTime(Item pItem, out bool bExistActive)
    {
        bExistActive = false;
        if (pItem == null)
            return;
        if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE == pItem.GetDeadLineStatus())
        {
            int leftTime = pItem.GetDeadLineTimes();
            --leftTime;
            if (leftTime < 0)
            {
                leftTime = 0;
            }
            pItem.SetDeadLineTimes(leftTime);
            if (leftTime == 0)
            {
                pItem.SetDeadLineStatus(ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE);
            }
            else
            {
                bExistActive = true;
            }

        }
    }

    /// <summary>
    /// Builds the network logic and all stores, then calls Init on myGameData and taskManager right
    /// after constructing them. Handlers are registered last. The flag is set after the network
    /// object is built, so if that constructor throws, the flag stays unset and a later call tries
    /// again. Once the flag is set, later calls return at once.
    /// </summary>
    public void Initialize()
    {
        if (m_Initialized)
        {
            return;
        }
        gameNetwork = new NetWorkLogic(true, false, false);
        m_Initialized = true;
        heroDataPool = new HeroData();
        heroAttribute = new HeroAttribute();
        friendData = new FriendData();
        memberData = new SchoolMemberData();
        partnerData = new PartnerData();
        contactData = new ContactData();
        enemyData = new EnemyData();
        syndicateData = new SyndicateData();
        synMemberData = new SynMemberData();
        tipsData = new ChatTipsData();
        serverConfigXML = new GetXML2();
        serverListData = new Data.MyXmlData();
        petMgr = new PetMgr();
        myGameData = new MyGameData();
        myGameData.Init();
        mySocialManager = new SocialManager();
        activitySecretShopItemInfoData = new ActivitySecretShopItemInfoData();
        myUserSetting = new UserSetting();
        shopData = new ShopData();
        taskManager = new TaskManager();
        taskManager.Init();
        RegisterGameNetMsg();
    }


    /// <summary>
    /// Sends three key/value messages, each value the decimal string of a gameNetwork index: the
    /// network logic, the receive encryptor and the send encryptor. The same pair object is
    /// refilled before each send.
    /// </summary>
    public void PushInfoToCpp()
    {
        CppMsg.CppMsgKeyValuePair info = new CppMsg.CppMsgKeyValuePair();
        info.strValue = string.Format("{0}", gameNetwork.CppNetWorkLogicIndex);
        info.strKey = "GameNetworkIndex";
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(info, CppInterface.CppMsgId.PushInfoToCpp);

        info.strValue = string.Format("{0}", gameNetwork.RecvEncryptorIndex);
        info.strKey = "GameRecvEncryptorIndex";
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(info, CppInterface.CppMsgId.PushInfoToCpp);

        info.strValue = string.Format("{0}", gameNetwork.SendEncryptorIndex);
        info.strKey = "GameSendEncryptorIndex";
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(info, CppInterface.CppMsgId.PushInfoToCpp);
    }

    /// <summary>
    /// Resets the friend, school, partner, contact, enemy, syndicate, server list and hero stores,
    /// clears remote textures and resets chat history. Stores not listed here, such as petMgr,
    /// shopData and taskManager, keep their contents.
    /// </summary>
    public void ResetInformations()
    {
        LogModule.LogDebug("*****ResetInformations");

        friendData.Reset();
        memberData.Reset();
        partnerData.Reset();
        contactData.Reset();
        enemyData.Reset();
        syndicateData.Reset();
        synMemberData.Reset();
        serverListData.Reset();
        heroDataPool.Reset();
        heroAttribute.Reset();
        mySocialManager.Reset();
        TextureManager.Instance.ClearnRemote(); //清理下载的远程图片

        GameDataPool.Instance.chatHistory.GameReset();
    }

    /// <summary>
    /// Called only from Initialize behind its once-only guard, so each handler is registered once
    /// through this path.
    /// </summary>
    private void RegisterGameNetMsg()
    {
        MsgTalk.RegisterHandler();
        MsgUserInfo.RegisterHandler();
        MsgAction.RegisterHandler();
        MsgMessageList.RegisterHandler();
        MsgSyndicateAttributeInfo.RegisterHandler();
        MsgName.RegisterHandler();
        MsgFriend.RegisterHandler();
        MsgFriendInfo.RegisterHandler();
        MsgSchoolMember.RegisterHandler();
        MsgPartner.RegisterHandler();
        MsgContactPersonInfo.RegisterHandler();
        MsgSynProfferAttrib.RegisterHandler();
        MsgSyndicate.RegisterHandler();
        MsgSynMemberInfo.RegisterHandler();
        MsgItemInfo.RegisterHandler();
        MsgDataArray.RegisterHandler();
        MsgEudemonAttrib.RegisterHandler();
        MsgResumePlayer.RegisterHandler();
        MsgItem.RegisterHandler();
        MsgUserAttrib.RegisterHandler();
        MsgPackage.RegisterHandler();
        MsgItemAttrib.RegisterHandler();
        MsgServerInfo.RegisterHandler();
        MsgEudPackage.RegisterHandler();
        MsgPlayer.RegisterHandler();
        MsgFamily.RegisterHandler();
        MsgFamilyAttrInfo.RegisterHandler();
        MsgAction2.RegisterHandler();
        MsgItemInfoEx.RegisterHandler();
        MsgOfficialEud.RegisterHandler();
        MsgSupremeVipInfo.RegisterHandler();

        MsgQueryTaskS2cHandler.RegisterHandler();
        MsgUpdateTaskInfoS2CHandler.RegisterHandler();
        MsgRemoveTaskS2CHandler.RegisterHandler();
        MsgGetTaskAwardS2CHandler.RegisterHandler();
        MsgStartTaskS2CHandler.RegisterHandler();
        MsgQueryShareTaskInfoS2CHandler.RegisterHandler();
        MsgQueryFinishedShareTaskInfoS2CHandler.RegisterHandler();
        MsgCompleteShareTaskS2CHandler.RegisterHandler();
        MsgShareTaskSubmitS2CHandler.RegisterHandler();
    }

    /// <summary>
    /// If the main dialog is current, it is re-initialized in place. Otherwise the main dialog is
    /// shown when the current dialog is not MaxIndex and its enum value is above 30; dialogs with
    /// lower values stay showing. The social listener is registered in every case.
    /// </summary>
    public void OnLoginGameSucc()
    {
        // Setting the property, not the field, is what triggers OnDoGameLogin.
        Singleton<GameManager>.Instance.OnLineState = true;
        // 显示主界面
        if (AppLogic.AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.GameMainDlg)
        {
            GUIBaseWindow mainDig = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameMainDlg);
            if (mainDig != null)
            {
                mainDig.Init(null, false);
            }
        }
        else if(AppMainScene.CurrShowDlg != AppMainScene.EnumSubDlg.MaxIndex && (int)AppMainScene.CurrShowDlg > 30)
        {
            // 这里隐藏掉非游戏活动界面的各界面
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg, null, AppMainScene.EnumSubDlg.MaxIndex, false);
        }
        SocialViewCtrler.Instance.RegisterListener();
    }
    /// <summary>
    /// Space-separated keywords from the SysTalkShowTip config entry. They are loaded on first use
    /// and kept for the life of this object, so later config changes are not seen.
    /// </summary>
    private string[] m_SysTalkShowTipList = null;
    /// <summary>
    /// Calls ND.ShowTip with the whole content only when the content contains any keyword as a
    /// substring. With keywords "guild boss", the text "The boss appears" matches. The search stops
    /// at the first match.
    /// </summary>
    public void SysTalkShowTip(string strContent)
    {
        if (m_SysTalkShowTipList == null)
        {
            m_SysTalkShowTipList = Singleton<GameContents>.Get().commonConfig.GetStrValue("SysTalkShowTip").Split(' ');
        }
        bool bFindTip = false;
        foreach (string strTip in m_SysTalkShowTipList)
        {
            bFindTip = strContent.Contains(strTip);
            if (bFindTip) break;
        }
        if (bFindTip)
        {
            ND.ShowTip(strContent);
        }
            
    }
}

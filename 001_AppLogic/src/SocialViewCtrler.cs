/*
 * Top-level controller of the social window: it switches between the friends list and the
 * syndicate panel and routes game messages to them. RegisterListener wires the tab-button
 * callbacks and subscribes handlers to MessageHelper events once. OnDestroy removes the same
 * handlers. Syndicate messages go to legionPanelScript and legionScrollViewCtrler, while the
 * pop-menu and chat messages open the matching UI. A static instance lets ResetInterface reach the
 * live object without holding a reference.
 */
using AppLogic;
using CppMsg;
using GameLogic;
using GameLogic.LogicObj;
using Network;
using Network.StructMsg;
using UnityEngine;

/// <summary>
/// 总控制，负责添加监听回调，界面刷新，新数据更新
/// </summary>
public class SocialViewCtrler : GUIBaseWindow
{
    /// <summary>
    /// Returns the last object whose constructor ran; it is set in the constructor, not in Awake.
    /// </summary>
    public static SocialViewCtrler Instance { get { return instance; } }

    public GameObject legionPanel;

    public LegionScrollViewCtrler legionScrollViewCtrler;
    public SocialLegionPanel legionPanelScript;

    public SocialViewButtonCtrler buttonsCtrler;
    /// <summary>
    /// Cached only in RegisterListener.
    /// </summary>
    private GameManager gmgr;

    public SocialPopMenu socialPopMenu;
    public WndSocialList wndSocialList;
    private static SocialViewCtrler instance;

    private SocialViewCtrler()
    {
        // Unity creates MonoBehaviours itself, so this runs for each instance it creates and the
        // newest becomes the static instance.
        instance = this;
    }

    /// <summary>
    /// Guards RegisterListener so that a second call does not subscribe the handlers twice.
    /// </summary>
    private bool m_BHadRegister = false;
    public void RegisterListener()
    {
        if (m_BHadRegister)
        {
            return;
        }
        m_BHadRegister = true;
        // The tab buttons swap panels through these callbacks.
        buttonsCtrler.onFriendsButtonSelect = ShowFriendsPanel;
        buttonsCtrler.onLegionButtonSelect = ShowLegionPanel;

        gmgr = GameManager.Instance;
        MessageHelper.AddListener<Friend>(MessageName.AddFriendToList, OnAddFriend);
        MessageHelper.AddListener<SchoolMember>(MessageName.AddSchoolMemberToList, OnAddSchoolMember);
        MessageHelper.AddListener<Partner>(MessageName.AddPartnerToList, OnAddPartner);
        MessageHelper.AddListener<Contact>(MessageName.AddContactToList, OnAddContact);
        MessageHelper.AddListener<Enemy>(MessageName.AddEnemyToList, OnAddEnemy);

        // Member additions carry no payload; OnAddSynMember redraws from synMemberData.
        MessageHelper.AddListener(MessageName.AddSyndicateMemberToList, OnAddSynMember);

        MessageHelper.AddListener<Friend>(MessageName.ChangeFriendOnlineState, OnChangeFriendOnlineState);
        MessageHelper.AddListener<SchoolMember>(MessageName.ChangeSchoolMemberOnlineState, OnChangeSchoolMemberOnlinState);
        MessageHelper.AddListener<Partner>(MessageName.ChangePartnerOnlineState, OnChangePartnerOnlineState);
        MessageHelper.AddListener<Contact>(MessageName.ChangeContactOnlineState, OnChangeContactOnlieState);
        MessageHelper.AddListener<Enemy>(MessageName.ChangeEnemyOnlineState, OnChangeEnemyOnlineState);
        MessageHelper.AddListener<SynMember>(MessageName.UpdateSyndicateMemberInfo, OnUpdateSynMemberInfo);

        MessageHelper.AddListener(MessageName.UpdateSyndicateInfo, OnUpdateSynInfo);

        // Broadcast by SocialFriendButton.OnButtonClick when the button has no callback.
        MessageHelper.AddListener<Vector3, string, bool>(MessageName.ShowSocialPopMenu, OnShowSocialPopMenu);
        MessageHelper.AddListener<string>(MessageName.ShowPrivateChatPanel, OnShowPrivateChatPanel);
        MessageHelper.AddListener<int>(MessageName.ShowChatPanel, OnShowChatPanel);

        MessageHelper.AddListener(MessageName.SyndicateAttributeInfoReceived, OnSyndicateAttributeInfoReceived);

        MessageHelper.AddListener<string>(MessageName.SyndicateAnnounceMessageReceived, OnSyndicateAnnounceMessageReceived);
        MessageHelper.AddListener<uint>(MessageName.SynProfferAttribReceived, SynProfferAttribReceived);

        MessageHelper.AddListener<string>(MessageName.SyndicateNameReceived, OnSyndicateNameReceived);
    }

    void OnDestroy()
    {
        // Every subscription made in RegisterListener is removed here with the same handler, so no
        // event keeps calling a destroyed window.
        MessageHelper.RemoveListener<Friend>(MessageName.AddFriendToList, OnAddFriend);
        MessageHelper.RemoveListener<SchoolMember>(MessageName.AddSchoolMemberToList, OnAddSchoolMember);
        MessageHelper.RemoveListener<Partner>(MessageName.AddPartnerToList, OnAddPartner);
        MessageHelper.RemoveListener<Contact>(MessageName.AddContactToList, OnAddContact);
        MessageHelper.RemoveListener<Enemy>(MessageName.AddEnemyToList, OnAddEnemy);

        MessageHelper.RemoveListener(MessageName.AddSyndicateMemberToList, OnAddSynMember);

        MessageHelper.RemoveListener<Friend>(MessageName.ChangeFriendOnlineState, OnChangeFriendOnlineState);
        MessageHelper.RemoveListener<SchoolMember>(MessageName.ChangeSchoolMemberOnlineState, OnChangeSchoolMemberOnlinState);
        MessageHelper.RemoveListener<Partner>(MessageName.ChangePartnerOnlineState, OnChangePartnerOnlineState);
        MessageHelper.RemoveListener<Contact>(MessageName.ChangeContactOnlineState, OnChangeContactOnlieState);
        MessageHelper.RemoveListener<Enemy>(MessageName.ChangeEnemyOnlineState, OnChangeEnemyOnlineState);
        MessageHelper.RemoveListener<SynMember>(MessageName.UpdateSyndicateMemberInfo, OnUpdateSynMemberInfo);

        MessageHelper.RemoveListener(MessageName.UpdateSyndicateInfo, OnUpdateSynInfo);

        MessageHelper.RemoveListener<Vector3, string, bool>(MessageName.ShowSocialPopMenu, OnShowSocialPopMenu);
        MessageHelper.RemoveListener<string>(MessageName.ShowPrivateChatPanel, OnShowPrivateChatPanel);
        MessageHelper.RemoveListener<int>(MessageName.ShowChatPanel, OnShowChatPanel);

        MessageHelper.RemoveListener(MessageName.SyndicateAttributeInfoReceived, OnSyndicateAttributeInfoReceived);

        MessageHelper.RemoveListener<string>(MessageName.SyndicateAnnounceMessageReceived, OnSyndicateAnnounceMessageReceived);
        MessageHelper.RemoveListener<uint>(MessageName.SynProfferAttribReceived, SynProfferAttribReceived);

        MessageHelper.RemoveListener<string>(MessageName.SyndicateNameReceived, OnSyndicateNameReceived);
    }

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // With syndicate attributes present, the joined panel is shown and initialised; otherwise
        // the not-joined panel is shown. A friends list that is already visible is flushed with 1,
        // while ShowFriendsPanel uses 0.
        if (GameManager.Instance.syndicateData != null && GameManager.Instance.syndicateData.synAttrInfo != null)
        {
            ShowJoinedPanel();
            legionPanelScript.Init();
        }
        else
        {
            legionPanelScript.joinedPanel.SetActive(false);
            legionPanelScript.notJoinedPanel.SetActive(true);
        }
        if (wndSocialList.gameObject.activeInHierarchy)
        {
            wndSocialList.Flush(1);
        }
    }

    private void OnShowSocialPopMenu(Vector3 pos, string targetName, bool bOnline)
    {
        socialPopMenu.Show(pos, targetName, bOnline);
    }

    public void ShowJoinedPanel()
    {
        legionPanelScript.joinedPanel.SetActive(true);
        legionPanelScript.notJoinedPanel.SetActive(false);
    }

    public void ShowFriendsPanel()
    {
        // The friends list and the syndicate panel are shown one at a time, and each Show method
        // hides the other.
        wndSocialList.gameObject.SetActive(true);
        wndSocialList.Flush(0);
        legionPanel.SetActive(false);
    }

    public void ShowLegionPanel()
    {
        //初始化联盟面板
        wndSocialList.gameObject.SetActive(false);
        legionPanel.SetActive(true);
        // Runs on each opening; after the first time it redraws the list and requests member pages
        // again.
        legionScrollViewCtrler.Init();
    }

    public void SetSyndicateAnnounceMsg(string content)
    {
        legionPanelScript.SetSynAnnounceMsg(content);
    }


    /// <summary>
    /// 更新联盟信息
    /// </summary>
    public void UpdateSyndicateInfo()
    {
        legionPanelScript.UpdateSynInfo();
    }

    public void UpdateProfferAttribute()
    {
        legionPanelScript.UpdateProffer();
    }

    public static void ResetInterface()
    {
        // Does nothing when no instance exists; otherwise it clears the member list's paging
        // state, so the list starts fresh on the next open.
        if (instance != null)
            instance.ResetInterface_Inner();
    }
    
    private void ResetInterface_Inner()
    {
        legionScrollViewCtrler.Reset();
    }

    public void SetLookFaceByPlayerName(string pName, uint dwValue)
    {
    }

    public void ShowPrivateChatPanel(string targetName)
    {
        CppMsgStrInfo initInfo = new CppMsgStrInfo();
        // The target name follows 'isPrivate yes ' in the first info line, e.g. 'isPrivate yes
        // <name>', and the second line marks entry from this view.
        initInfo.infos.Add("isPrivate yes " + targetName);
        initInfo.infos.Add("IsEnteredFromSocialView yes");
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, initInfo, AppMainScene.EnumSubDlg.GameMainDlg);
    }

    public void ShowChatPanel()
    {
        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, null, AppMainScene.EnumSubDlg.GameMainDlg);
    }

    void OnShowPrivateChatPanel(string targetName)
    {
        ShowPrivateChatPanel(targetName);
    }

    void OnShowChatPanel(int nDlgOp)
    {
        // Only Ok opens the chat panel; Close, Prestep and any other value do nothing.
        switch ((SocialViewOperation)nDlgOp)
        {
            case SocialViewOperation.Close:
            case SocialViewOperation.Prestep:
                    break;
            case SocialViewOperation.Ok:
                ShowChatPanel();
                break;
        }
    }

    void OnAddFriend(Friend data)
    {
    }
    void OnAddSchoolMember(SchoolMember data)
    {
    }
    void OnAddPartner(Partner data)
    {
    }
    void OnAddContact(Contact data)
    {
    }
    void OnAddEnemy(Enemy data)
    {
    }

    void OnAddSynMember()
    {
        // Additions are ignored while the member list is hidden. The data stays in synMemberData,
        // and Init redraws it on the next open.
        if (legionScrollViewCtrler.gameObject.activeInHierarchy)
        {
            legionScrollViewCtrler.AddData();
        }
    }

    void OnChangeFriendOnlineState(Friend data)
    {
    }

    void OnChangeSchoolMemberOnlinState(SchoolMember member)
    {
    }

    void OnChangePartnerOnlineState(Partner partner)
    {
    }

    void OnChangeContactOnlieState(Contact contact)
    {
    }

    void OnChangeEnemyOnlineState(Enemy enemy)
    {
    }

    void OnUpdateSynMemberInfo(SynMember synMember)
    {
        // Forwarded whether or not the list is visible, unlike additions.
        legionScrollViewCtrler.UpdateMemberInfo(synMember);
    }

    void OnUpdateSynInfo()
    {
        // Redraws syndicate info only while the panel is visible.
        if (legionPanelScript.gameObject.activeInHierarchy == true)
        {
            legionPanelScript.UpdateSynInfo();
        }
    }

    void OnSyndicateAttributeInfoReceived()
    {
        // Attribute info is redrawn before the joined panel is shown. The announce request below
        // uses the syndicate id from that info.
        UpdateSyndicateInfo();
        ShowJoinedPanel();
        //主动请求联盟宣言
        MsgSyndicate.SendMsg(MsgSyndicate.ANNOUNCE_ACTION.GetAnnounce, GameManager.Instance.syndicateData.synAttrInfo.idSyndicate);
    }

    void OnSyndicateAnnounceMessageReceived(string content)
    {
        // The announcement is stored in syndicateData before it is shown, so later reads of
        // syndicateData see the same text.
        GameManager.Instance.syndicateData.announceMsg = content;
        SetSyndicateAnnounceMsg(content);
    }

    void SynProfferAttribReceived(uint userid)
    {
       // The user id is not used; the whole proffer display is redrawn.
       UpdateProfferAttribute();
    }

    void OnSyndicateNameReceived(string name)
    {
        legionPanelScript.UpdateSynName(name);
    }
}

/*
 * Controller for the main window. Awake subscribes three refresh messages and OnDestroy removes
 * the same three, so the handlers last as long as the object. Init builds the top and bottom bars
 * once, clears chat and caches GameManager. When online, it fills the player panel before setting
 * up the main panel and chat. Logout goes through a confirm dialog and broadcasts Disconnect only
 * on OK; OnDisconnected then clears the panels through Reset.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using MyGUI.CommonDlg;

using AppLogic;
using GameLogic.LogicObj;

public class MainViewCtrler : GUIBaseWindow
{
    public delegate void GotoVersionViewDelegate();

    public GotoVersionViewDelegate gotoVersionView;

    public PlayerPanelCtrler playerPanel;
    public MainPanelCtrler mainPanel;

    private GameManager gm;

    void Awake()
    {
        MessageHelper.AddListener(MessageName.RefreshPegionPanelAtMainPanel, RefreshPegionPanel);
        MessageHelper.AddListener(MessageName.RefreshChatPanelAtMainPanel, RefreshChatPanel);
        MessageHelper.AddListener(MessageName.RefreshSVipMainPanel, RefreshSVipMainPanel);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.RefreshPegionPanelAtMainPanel, RefreshPegionPanel);
        MessageHelper.RemoveListener(MessageName.RefreshChatPanelAtMainPanel, RefreshChatPanel);
        MessageHelper.RemoveListener(MessageName.RefreshSVipMainPanel, RefreshSVipMainPanel);
    }

    AppLogic.MainScene.Common.GuiMainTopPanel m_GuiMainTopPanel;
    AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
    override public void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        RectTransform trans = gameObject.GetComponent<RectTransform>();
        // 上下面板，先初始化头部再初始化底部
        if (trans != null)
        {
            // The null checks keep repeated Init calls from adding the bars twice; the MyGame
            // button is selected only when the bottom bar is first created.
            if (m_GuiMainTopPanel == null)
                m_GuiMainTopPanel = AppLogic.MainScene.Common.GuiMainTopPanel.AddTop(trans);
            if (m_GuiMainBottomPanel == null)
            {
                m_GuiMainBottomPanel = AppLogic.MainScene.Common.GuiMainBottomPanel.AddBottom(trans);

                if (m_GuiMainBottomPanel != null)
                    m_GuiMainBottomPanel.SelectButton(AppLogic.MainScene.Common.GuiMainBottomPanel.EnumButtomType.MyGame);
            }
        }

        mainPanel.DeleteAllChatItem();

        // UpdatePlayerName reads gm, so it relies on Init having run.
        gm = Singleton<GameManager>.Instance;

        if (gm != null)
        {
            if (gm.OnLineState)
            {
                UpdatePlayerName();
            }

            mainPanel.Init(gm.OnLineState);

            RefreshChatPanel();
        }
    }

    public void GotoVersionView()
    {
        if(gotoVersionView != null)
        {
            gotoVersionView();
        }
    }

    public void OnLogout()
    {
        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg("确定要断开和游戏的连接吗？断开将不会收到游戏内的消息。", OnLogoutCallback, string.Empty, Singleton<GameContents>.Get().strDefConfig.GetStrById(10300), Singleton<GameContents>.Get().strDefConfig.GetStrById(10301));
    }

    void OnLogoutCallback(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Cancel or any other result leaves the connection alone.
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            MessageHelper.Broadcast(MessageName.Disconnect);
        }
    }

    public void OnDisconnected()
    {
        Reset();
    }

    public void UpdatePlayerName()
    {
        playerPanel.SetName(gm.heroDataPool.HeroName);
        playerPanel.SetStat();
    }

    public void Reset()
    {
        // Also hides the world channel and resets the offline content; the chat list itself is
        // cleared in Init.
        playerPanel.Reset();

        mainPanel.worldChannel.SetActive(false);
        mainPanel.offlineContent.Reset();
    }

    /// <summary>
    /// Passes ChannelType.MaxCount rather than a single channel; this also runs at the end of Init.
    /// </summary>
    public void RefreshChatPanel()
    {
        mainPanel.RefreshChatContent(ChatLogic.ChannelType.MaxCount);
    }

    public void RefreshPegionPanel()
    {
        mainPanel.RefreshWorldChatChannel();
    }

    public void RefreshSVipMainPanel()
    {
        playerPanel.SetStat();
    }
}

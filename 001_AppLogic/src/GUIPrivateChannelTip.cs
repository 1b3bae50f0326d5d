/*
 * Shows a small popup for a chat player, with actions to open private chat, copy the player's
 * name, or view the player's details. SetData stores the name and ID, and Show activates the
 * parent and then this object at a world position. Closing hides both levels. Update closes the
 * popup when a mouse click, or the end of the first touch, lands outside rectTip. BtnPlayerInfo
 * branches on the stored ID: 0 queries by name, another player's ID queries that player's info and
 * equipment, and the hero's own ID opens the player window.
 */
using UnityEngine;

/// <summary>
/// 显示私聊频道的提示信息窗口
/// </summary>
public class GUIPrivateChannelTip : MonoBehaviour
{
    //播放器名字
    public UnityEngine.UI.Text textPlayerName;
    //播放器等级
    public UnityEngine.UI.Text textPlayerLev;
    //进入私聊界面
    public UnityEngine.UI.Button btnEnterPrivate;
    /// <summary>
    /// Used to reach the private chat window when the chat button is pressed.
    /// </summary>
    public GUIChatArray guiChatArray;
    public UnityEngine.UI.Text btnChatText;
    public UnityEngine.UI.Text btnCopyNameText;

    /// <summary>
    /// 提示栏矩形区域
    /// </summary>
    public UnityEngine.RectTransform rectTip;

    private string m_PrivatePlayerName;

    /// <summary>
    /// 0 when no ID is known; BtnPlayerInfo then falls back to a query by name.
    /// </summary>
    private long m_PrivatePlayerID;

    void Start()
    {
        // Both button labels are read from the game's string table by ID.
        btnChatText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20001);
        btnCopyNameText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20002);
    }

    void Update()
    {
        //当前帧 点击鼠标左键
        if (Input.GetMouseButtonDown(0) //windows
            || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && gameObject.activeInHierarchy) //mobile
        {
            // && binds tighter than ||, so the activeInHierarchy test applies only to the touch
            // case; Update runs only while this component is active anyway. Both cases test
            // Input.mousePosition against rectTip.
            if (!UnityEngine.RectTransformUtility.RectangleContainsScreenPoint(rectTip, Input.mousePosition))
            {
                CloseGuiPrivateChatTip();
            }
        }
    }

    public void OnBtnPrivateChat()
    {
        CloseGuiPrivateChatTip();
        Debug.Log("OpenPrivateChatUI");
        // The tip is closed first; the name passed on is the label text, which SetData filled with
        // the same name.
        guiChatArray.guiChatPrivateMain.SetData(textPlayerName.text, m_PrivatePlayerID);
        guiChatArray.ShowPrivateMainUI();
    }

    /// <summary>
    /// An empty or null name is not copied, but the tip still closes.
    /// </summary>
    public void OnBtnCopyToClipboard()
    {
        if (!string.IsNullOrEmpty(m_PrivatePlayerName))
            PlatFormFunc.CopytoClipboard(m_PrivatePlayerName);
        CloseGuiPrivateChatTip();
    }

    public void SetData(string playerName, long playerID)
    {
        m_PrivatePlayerName = playerName;
        m_PrivatePlayerID = playerID;
        textPlayerName.text = m_PrivatePlayerName;
    }

    /// <summary>
    /// Hides this object and its parent, reversing the two-level activation done in Show.
    /// </summary>
    public void CloseGuiPrivateChatTip()
    {
        //隐藏两层
        gameObject.SetActive(false);
        gameObject.transform.parent.gameObject.SetActive(false);
    }


    /// <summary>
    /// The parent is activated first so the tip is visible once it is enabled; pos is applied as a
    /// world position.
    /// </summary>
    public void Show(Vector3 pos)
    {
        transform.parent.gameObject.SetActive(true);
        gameObject.SetActive(true);
        transform.position = pos;
    }

    public void Hide()
    {
        //隐藏两层
        gameObject.SetActive(false);
        transform.parent.gameObject.SetActive(false);
    }

    public void BtnPlayerInfo()
    {
        // With no ID, a name is required; the dummy player's ID is reset to 0 before details are
        // queried by name.
        if (m_PrivatePlayerID == 0)
        {
            if (string.IsNullOrEmpty(m_PrivatePlayerName))
                return;

            Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id = 0;

            Network.StructMsg.MsgName.QueryChaterDetaiInfo(m_PrivatePlayerName);
        }
        else if (m_PrivatePlayerID != 0 && m_PrivatePlayerID != Singleton<GameManager>.Instance.heroDataPool.HeroUserId)
        {
            //来自玩家的点击.
            Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_StrName = m_PrivatePlayerName;
            // For another player's ID, the dummy's name is set first and then info and equipment
            // are requested; both IDs are cast to uint.
            Network.StructMsg.MsgAction.QueryChaterPlayerInfo((uint)m_PrivatePlayerID);
            Network.StructMsg.MsgAction.QueryEquipment((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, (uint)m_PrivatePlayerID);
        }
        else if (m_PrivatePlayerID == Singleton<GameManager>.Instance.heroDataPool.HeroUserId)
        {
            //来自自己的点击
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameWndPlayer, null, AppLogic.AppMainScene.EnumSubDlg.GameChatDlg, false);

            // For the hero's own ID, the player window opens locally and is then flushed so it
            // shows current data, with no network query.
            GUIBaseWindow playerWnd = AppLogic.AppMainScene.GetDlg(AppLogic.AppMainScene.EnumSubDlg.GameWndPlayer);
            if (playerWnd != null)
            {
                playerWnd.Flush();
            }
        }
    }

}

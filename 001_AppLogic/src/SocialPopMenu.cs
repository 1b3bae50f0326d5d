/*
 * Pop-up action menu for a player row. Show stores the name and online flag and places the menu at
 * the pointer. Its buttons start a private chat, copy the name or open player info, and Update
 * hides the menu when a click or finished touch lands outside rect.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialPopMenu : MonoBehaviour
{
    public Text playerNameText;
    public Text btnChatText;
    public Text btnCopyNameText;

    public RectTransform rect;
    private string strName;
    private bool m_bOnLine;

	void Start()
    {
        // Button labels are filled once from the string table on the first frame.
        btnChatText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20001);
        btnCopyNameText.text = Singleton<GameContents>.Get().strDefConfig.GetStrById(20002);
    }
	
	void Update ()
    {
        // Both mouse clicks and ended touches are hit-tested against rect at Input.mousePosition.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && this.gameObject.activeInHierarchy))
        {
            if (!RectTransformUtility.RectangleContainsScreenPoint(rect, Input.mousePosition))
            {
                Hide();
            }
        }
	}

    public void Show(Vector3 pos, string targetName, bool bOnline)
    {
        m_bOnLine = bOnline;
        strName = targetName;
        playerNameText.text = strName;
        gameObject.SetActive(true);
        // The menu follows the current pointer, clamped so it stays horizontally on screen. With
        // Screen.width 1080 and a rect 300 wide, x is kept between 150 and 930, so a pointer at
        // 1000 places the menu at 930. y is not clamped.
        float x = Input.mousePosition.x;
        float y = Input.mousePosition.y;
        if (x > Screen.width - rect.rect.size.x * 0.5f)
        {
            x = Screen.width - rect.rect.size.x * 0.5f;
        }
        else if (x < rect.rect.size.x * 0.5f)
        {
            x = rect.rect.size.x * 0.5f;
        }

        var v = new Vector3(x, y, transform.position.z);
        transform.position = v;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void PrivateChat()
    {
        // Chatting with oneself is refused with a tip instead of opening the chat panel.
        if (strName.Equals(Singleton<GameManager>.Instance.heroDataPool.HeroName))
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(20009), 2);
            return;
        }
        MessageHelper.Broadcast<string>(MessageName.ShowPrivateChatPanel, strName);
    }

    public void CopyNameToClipboard()
    {
        if (!string.IsNullOrEmpty(strName))
        {
            PlatFormFunc.CopytoClipboard(strName);
        }
    }

    public void BtnPlayerInfo()
    {
        if (string.IsNullOrEmpty(strName))
        {
            return;
        }

        // Offline players only get a message with their name, and no details query is sent.
        if (!m_bOnLine)
        {
            ND.ADD_MSG(30449, strName);
            return;
        }

        HeroData data = Singleton<GameManager>.Instance.heroDataPool;
        // For the hero's own name, the player window opens directly and is flushed. Any other name
        // resets PlayerDummy.m_id to 0 and then sends a details query by name.
        if(strName == data.HeroName) 
        {
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameWndPlayer, null, AppLogic.AppMainScene.EnumSubDlg.GameSocialDlg, false);
            GUIBaseWindow wnd = AppLogic.AppMainScene.GetDlg(AppLogic.AppMainScene.EnumSubDlg.GameWndPlayer);
            if (wnd != null)
            {
                wnd.Flush();
            }
        }
        else
        {
		    Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id = 0;

            Network.StructMsg.MsgName.QueryChaterDetaiInfo(strName);
        }
    }
}

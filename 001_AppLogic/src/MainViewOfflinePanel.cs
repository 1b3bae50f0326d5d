/*
 * Drives the main-view panel shown before entering a game. Init shows the not-logged-in or the
 * logged-in sub-panel, depending on whether the server list data reports a first run for the
 * current passport name. In the logged-in case, Init also refreshes the recent-server list and has
 * it switch back to the not-logged-in view once all records are deleted. When a current passport
 * exists, its game lock is reflected on the icon, the choose-server button and the availability
 * texts. Reset returns to the not-logged-in state.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;
using AppLogic.MainScene.Passport;

public class MainViewOfflinePanel : MonoBehaviour
{
    public GameObject notLoggedInPanel;
    public GameObject hasLoggedInPanel;
    public GameObject gameLockIcon;
    public Button chooseServerButton;
    public GameObject avaliableTextObject;
    public GameObject notavaliableTextObject;
    public Text accountNameText;
    public MainViewRecentListManager recentListManager;
    public void Init()
    {
        gameObject.SetActive(true);
        if(Singleton<GameManager>.Instance.serverListData.CheckFirstRunByCurrentPassportName())
        {
            notLoggedInPanel.SetActive(true);
            hasLoggedInPanel.SetActive(false);
        }
        else
        {
            notLoggedInPanel.SetActive(false);
            hasLoggedInPanel.SetActive(true);
            // This handler is reassigned on every Init, replacing any earlier one, and is called
            // when the list's last record is removed.
            recentListManager.onDeleteAllLog = OnDeleteAllLogCallback;
            recentListManager.Refresh2();            
        }

        if (Singleton<PassportInfoMgr>.Instance.GetCurrPassport() != null)
        {
            accountNameText.text = PassportInfoMgr.TransForShow(Singleton<PassportInfoMgr>.Instance.GetCurrPassport().passportName);
            // A locked passport shows the lock icon, disables choosing a server and swaps which
            // availability text is visible; with no current passport, these keep their previous
            // state.
            gameLockIcon.SetActive(Singleton<PassportInfoMgr>.Instance.GetCurrPassport().bGameLock);
            chooseServerButton.interactable = !Singleton<PassportInfoMgr>.Instance.GetCurrPassport().bGameLock;
            avaliableTextObject.SetActive(chooseServerButton.interactable);
            notavaliableTextObject.SetActive(!chooseServerButton.interactable);
        }
    }

    public void Reset()
    {
        // This also clears the list's show-all flag, so the next refresh shows at most three rows.
        recentListManager.Reset();
        chooseServerButton.interactable = false;
        notLoggedInPanel.SetActive(true);
        hasLoggedInPanel.SetActive(false);
    }

    public void OnBtnLogin()
    {
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameChooseServerVersion, null,
            AppLogic.AppMainScene.EnumSubDlg.GameMainDlg, false);
    }

    private void OnDeleteAllLogCallback()
    {
        notLoggedInPanel.SetActive(true);
        hasLoggedInPanel.SetActive(false);
    }
}

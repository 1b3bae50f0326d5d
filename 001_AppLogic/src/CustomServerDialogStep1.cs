/*
 * The first step of the custom server choice. It reads option strings from its init info and
 * optionally attaches the main bottom panel. It then reloads the game server info behind a wait
 * dialog and fills its fixed array of version buttons once the server config reports its data
 * loaded. The static SelectFinishDlg it records is read later by the server-choice step to decide
 * what a server click does.
 */
using MyGUI.CommonDlg;
using UnityEngine;
using AppLogic;
using CppMsg;
using System.Collections;

public class CustomServerDialogStep1 : GUIBaseWindow
{
    public bool showMainBottomPanel = false;
    public CustomChooseVersionButton[] buttonList;
    private AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
    public static string SelectFinishDlg; 

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // Returning to this window keeps the options set by the earlier visit, while a fresh open
        // resets them.
        if (!bIsReturn)
        {
            showMainBottomPanel = false;
            SelectFinishDlg = null;
        }

        if (initInfo != null && initInfo.infos.Count > 0)
        {
            for (int i = 0; i < initInfo.infos.Count; i++)
            {
                string tmpAction = initInfo.infos[i];
                // Each entry is matched by substring, so "SelectFinishDlg GUIScoreMallEditActor"
                // stores the second space-separated token; an entry without one leaves the
                // previous value in place.
                string[] tmpArray = tmpAction.Split(' ');
                if (tmpAction.Contains("showMainBottomPanel"))
                {
                    showMainBottomPanel = true;
                }
                else if (tmpAction.Contains("Title"))
                {
                }
                else if (tmpAction.Contains("SelectFinishDlg"))
                {
                    if(tmpArray.Length > 1)
                    SelectFinishDlg = tmpArray[1];
                }
            }
        }
        
        if (showMainBottomPanel)
        {

            RectTransform mCWindowRectTransform = base.gameObject.GetComponent<RectTransform>(); if (mCWindowRectTransform != null)
            {
                // The panel is added only once per window object.
                if (m_GuiMainBottomPanel == null)
                {
                    m_GuiMainBottomPanel = AppLogic.MainScene.Common.GuiMainBottomPanel.AddBottom(mCWindowRectTransform);
                    if (m_GuiMainBottomPanel != null)
                    {
                        m_GuiMainBottomPanel.SelectButton(AppLogic.MainScene.Common.GuiMainBottomPanel.EnumButtomType.MyGame);
                    }
                }
            }
        }
        StartCoroutine(RefetchList());
    }
    public IEnumerator LoadData()
    {
        GameManager gm = Singleton<GameManager>.Instance;
        // Polls every 0.1 seconds, with no upper bound, until the config data is loaded.
        while (!gm.serverConfigXML.IsDataLoaded)
        {
            yield return new WaitForSeconds(0.1f);
        }

        if (gm != null)
        {
            var data = gm.serverConfigXML.VersionData;
            if (data.Count > 0 )
            {
                for (int i = 0; i < data.Count; i++)
                {
                    VersionScrollerData s = new VersionScrollerData() { id = data[i].versionID, name = data[i].versionName };
                    // Versions beyond the button count are dropped, and buttons beyond the version
                    // count keep whatever they showed before.
                    if (i < buttonList.Length)
                    {
                        buttonList[i].SetData(s);
                    }
                }
            }
        }
        yield return null;
    }

    IEnumerator RefetchList()
    {
        GameManager gm = Singleton<GameManager>.Instance;
        if (gm != null)
        {
            // The two loads run in order inside the wait dialog, which is closed only after the
            // buttons are filled.
            GuiCommonDlg.Instance.dlgWait.ShowMsg(20028, 20029, null, 20);
            yield return StartCoroutine(gm.serverConfigXML.LoadGameServerInfo());
            yield return StartCoroutine(LoadData());
            GuiCommonDlg.Instance.dlgWait.Close();
        }
    }
}

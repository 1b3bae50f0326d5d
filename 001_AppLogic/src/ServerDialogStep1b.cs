/*
 * Fills a fixed set of version buttons from the server configuration. Init adds the bottom
 * navigation bar on its first call only. It then starts RefetchList, which shows a wait dialog,
 * runs the configuration load and LoadData in sequence, and closes the dialog when both finish.
 */
using System.Collections.Generic;
using AppLogic.MainScene.Common;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ServerDialogStep1b : GUIBaseWindow
{
    public ChooseVersionButton[] buttonList;
    private AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;


    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // 同时加载底部按钮
        RectTransform tRec = this.gameObject.GetComponent<RectTransform>();
        if (tRec != null && m_GuiMainBottomPanel == null)
        {
            m_GuiMainBottomPanel = AppLogic.MainScene.Common.GuiMainBottomPanel.AddBottom(tRec);
            if (m_GuiMainBottomPanel != null)
            {
                // 选中“我的游戏”
                m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.MyGame);
            }
        }
        // Init returns at once; the button list fills in later, over several frames.
        StartCoroutine(RefetchList());
    }

    public IEnumerator LoadData()
    {
        GameManager gm = Singleton<GameManager>.Instance;
        // Polls every 0.1 seconds until the configuration reports that its data is loaded.
        while (gm.serverConfigXML.IsDataLoaded == false)
        {
            yield return new WaitForSeconds(0.1f);
        }

        if (gm != null)
        {
            List<VersionXmlData> temp = gm.serverConfigXML.VersionData;
            if (temp.Count > 0)
            {
                for (int i = 0; i < temp.Count; ++i)
                {
                    VersionScrollerData data = new VersionScrollerData();
                    data.id = temp[i].versionID;
                    data.name = temp[i].versionName;
                    // Versions beyond the number of buttons are built but not shown, and buttons
                    // beyond the version count keep whatever data they already had.
                    if (i < buttonList.Length)
                    {
                        buttonList[i].SetData(data);
                    }
                }
            }
        }

        yield return null;
    }

    private IEnumerator RefetchList()
    {
        GameManager gm = Singleton<GameManager>.Instance;
        if (gm != null)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(20028, 20029, null, 20, 1);
            yield return StartCoroutine(gm.serverConfigXML.LoadGameServerInfo());
            yield return StartCoroutine(LoadData());
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
        }
    }


}

/*
 * A scroller cell for one game server that shows its name, last user and last record. It picks one
 * of three load indicators from the server's online statistic. On click it broadcasts its server
 * data to the server-choice dialog's selection handler.
 */
using UnityEngine;
using MyGUI.CommonDlg;
using MenuPrefabs.ServerDlg;

public class CustomChooseServerButtonCellView : ServerButtonCellViewBase
{
    public UnityEngine.UI.Text nameText;
    public UnityEngine.UI.Text lastUserText;
    public UnityEngine.UI.Text lastRecordText;
    public OnClickDelegate onCellClick;
    private ServerScrollerData serverData;

    public void LateUpdate()
    {
    }

    public void SetData(ServerScrollerData data)
    {
        serverData = data;
        // Cleared first so that a recycled cell keeps nothing of the server it showed before.
        ResetUI();
        nameText.text = data.showname;
        lastUserText.text = data.lastUsername;
        lastRecordText.text = data.lastRecord;

        SetServerLoad();
    }

    private void SetServerLoad()
    {
        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);

        int iOnlineStat = -1;
        // A return of -1 means the config has no statistic for this server name, so the first
        // indicator is shown and a debug line is logged.
        iOnlineStat = Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStat(serverData.name);
        if (iOnlineStat == -1)
        {
            stat1.SetActive(true);
            LogModule.LogDebug(nameText.text + " onlineStat info not found");
            return;
        }

        // Values from 1 to 79 are raised by a step that shrinks as the value grows, then banded:
        // below 50 is stat1, 50 to 74 is stat2, and 75 and up is stat3. So raw 29 becomes 49
        // (stat1), 30 becomes 50 (stat2), 64 becomes 74 (stat2) and 65 becomes 75 (stat3), while 0
        // and negatives stay as they are and fall in stat1.
        if (iOnlineStat > 0 && iOnlineStat < 50)
        {
            iOnlineStat += 20;
        }
        else if (iOnlineStat >= 50 && iOnlineStat < 60)
        {
            iOnlineStat += 15;
        }
        else if (iOnlineStat >= 60 && iOnlineStat < 70)
        {
            iOnlineStat += 10;
        }
        else if (iOnlineStat >= 70 && iOnlineStat < 80)
        {
            iOnlineStat += 5;
        }


        if (iOnlineStat < 50)
        {
            stat1.SetActive(true);
            return;
        }
        if (iOnlineStat >= 50 && iOnlineStat < 75)
        {
            stat2.SetActive(true);
            return;
        }

        stat3.SetActive(true);
    }

    public void OnClicked()
    {
        MessageHelper.Broadcast<ServerScrollerData>(MessageName.CustomServerPanelSelectGameServerFinish, serverData);
    }

    private void ResetUI()
    {
        loadingIcon.SetActive(true);

        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);
        nameText.text = string.Empty;
        lastUserText.text = string.Empty;
        lastRecordText.text = string.Empty;
    }


    public delegate void OnClickDelegate(ServerScrollerData data);
}

/*
 * A server cell that shows a server's name, last user and last record, plus a three-level load
 * indicator looked up from the server config by server name. A click stores the record on
 * GameManager and broadcasts the chosen server name.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using MenuPrefabs.ServerDlg;

public class ChooseServerButtonCellView : ServerButtonCellViewBase
{
    public delegate void OnClickDelegate(ServerScrollerData data);

    public Text nameText;
    public Text lastUserText;
    public Text lastRecordText;

    public OnClickDelegate onCellClick = null;

    private ServerScrollerData serverData;

    public void LateUpdate()
    {

    }

    public void SetData(ServerScrollerData data)
    {
        serverData = data;
        ResetUI();

        nameText.text = data.showname;
        lastUserText.text = data.lastUsername;
        lastRecordText.text = data.lastRecord;

        SetServerLoad();
    }

    void SetServerLoad()
    {
        stat1.SetActive(false);
        stat2.SetActive(false);
        stat3.SetActive(false);
        int nStat = -1;

        nStat = Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStat(serverData.name);

        // A value of -1 from the lookup means no data, so stat1 is shown and a debug line is
        // logged.
        if (nStat == -1)
        {
            stat1.SetActive(true);
            LogModule.LogDebug(nameText.text + " onlineStat info not found", new object[0]);
            return;
        }

        // Low readings are boosted before banding. For example, 40 becomes 60 (stat2), 65 becomes
        // 75 (stat3) and 25 becomes 45 (stat1). Zero and values of 80 or more pass through
        // unchanged.
        if (nStat > 0 && nStat < 50)
            nStat += 20;
        else if (nStat >= 50 && nStat < 60)
            nStat += 15;
        else if (nStat >= 60 && nStat < 70)
            nStat += 10;
        else if (nStat >= 70 && nStat < 80)
            nStat += 5;

        // The bands are: under 50 shows stat1, 50 to 74 shows stat2, and 75 and up shows stat3.
        if (nStat < 50)
        {
            stat1.SetActive(true);
        }
        else if (nStat >= 50 && nStat < 75)
        {
            stat2.SetActive(true);
        }
        else
        {
            stat3.SetActive(true);
        }
    }

    public void OnClicked()
    {
        Singleton<GameManager>.Instance.lastServerScrollerData = serverData;

        MessageHelper.Broadcast<string>(MessageName.SelectGameServerFinish, serverData.name);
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
}

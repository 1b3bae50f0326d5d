using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using Data;
using CppMsg;

/// <summary>
/// Last step of the server choice (GameChooseServer): the servers of the section that
/// ChooseSectionButtonCellView passes as id, name, showname, version name, version id. A server
/// row broadcasts SelectGameServerFinish, which starts the game login.
/// </summary>
public class ChooseServerView : GUIBaseWindow, IEnhancedScrollerDelegate
{
    public EnhancedScroller myScroller;
    public Text versionText;
    public Text label;
    public ChooseServerButtonCellView prefab;
    public float cellHeight = 152f;

    private List<ServerScrollerData> _data = new List<ServerScrollerData>();

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (initInfo == null || initInfo.infos.Count < 5)
        {
            return;
        }
        int sectionId = int.Parse(initInfo.infos[0]);
        int versionId = int.Parse(initInfo.infos[4]);
        label.text = initInfo.infos[2];
        versionText.text = initInfo.infos[3];

        _data.Clear();
        // Version 3 servers come from the CHSJ list.
        List<MyServerXmlData> list = Singleton<GameManager>.Instance.serverListData.GetServersByParentKey(sectionId, versionId == 3);
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // A server of the recent list shows who played there last, and when.
                RecentLoginServerXmlData recent = Singleton<GameManager>.Instance.serverListData.GetServerByName(list[i].name);
                _data.Add(new ServerScrollerData()
                {
                    id = list[i].key,
                    name = list[i].name,
                    showname = list[i].showname,
                    lastUsername = recent != null ? recent.playername : string.Empty,
                    lastRecord = recent != null ? Base.TimeStamp.StampToDateTime(recent.timestamp.ToString()).ToString("yyyy-M-d HH:mm:ss") : string.Empty,
                    versionID = versionId,
                    sectionID = sectionId
                });
            }
        }
        myScroller.Delegate = this;
        myScroller.ReloadData();
        // The rows show the lowest load until the online status arrives.
        StartCoroutine(SetOnlineStatus());
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellHeight;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        ChooseServerButtonCellView cellView = scroller.GetCellView(prefab) as ChooseServerButtonCellView;
        cellView.SetData(_data[dataIndex]);
        return cellView;
    }

    private IEnumerator SetOnlineStatus()
    {
        yield return StartCoroutine(Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStatus());
        myScroller.ReloadData();
    }
}

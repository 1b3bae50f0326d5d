using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using Data;
using CppMsg;

/// <summary>
/// Second step of the server choice (GameChooseServerSection): the sections of the version that
/// ChooseVersionButton passes as id, name, comment. A section row opens the server step.
/// </summary>
public class ChooseSectionView : GUIBaseWindow, IEnhancedScrollerDelegate
{
    public EnhancedScroller myScroller;
    public Text label;
    public ChooseSectionButtonCellView prefab;
    public float cellHeight = 86f;

    private List<SectionScrollerData> _data = new List<SectionScrollerData>();

    /// <summary>
    /// A return from the server step brings no info, so the sections shown stay as they were.
    /// </summary>
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (initInfo == null || initInfo.infos.Count < 2)
        {
            return;
        }
        int versionId = int.Parse(initInfo.infos[0]);
        string versionName = initInfo.infos[1];
        label.text = versionName;

        _data.Clear();
        List<MySectionXmlData> list = null;
        if (Singleton<GameManager>.Instance.serverListData.SortedSectionData.TryGetValue(versionId, out list))
        {
            for (int i = 0; i < list.Count; i++)
            {
                _data.Add(new SectionScrollerData()
                {
                    id = list[i].key,
                    name = list[i].name,
                    showname = list[i].showname,
                    versionname = versionName,
                    versionId = versionId
                });
            }
        }
        myScroller.Delegate = this;
        myScroller.ReloadData();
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
        ChooseSectionButtonCellView cellView = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;
        cellView.SetData(_data[dataIndex]);
        return cellView;
    }
}

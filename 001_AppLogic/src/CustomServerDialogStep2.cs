/*
 * The second step of the custom server choice. From a version passed in by its init info, it looks
 * up that version's sorted sections and splits them into two columns, each drawn by its own
 * enhanced scroller. This class is the delegate for the left column, and the nested
 * SecondScrollCtrler serves the right one through a shared list reference. Each cell is a section
 * button that opens the server-choice step.
 */
using UnityEngine;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using MyGUI.CommonDlg;
using Data;
using CppMsg;

public class CustomServerDialogStep2 : GUIBaseWindow, IEnhancedScrollerDelegate
{
    public bool showMainBottomPanel = false;
    public EnhancedScroller myScroller;
    public EnhancedScroller myScroller2;
    public UnityEngine.UI.Text label;
    private EnhancedUI.SmallList<SectionScrollerData> _data;
    private EnhancedUI.SmallList<SectionScrollerData> _data2;

    private AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
    private CustomChooseSectionButtonCellView prefab;

    private VersionScrollerData vdata;
    private SecondScrollCtrler ctrl2;
    public float cellHeight = 86f;
    private float offset;
    
    void Awake()
    {
        offset = GetComponent<RectTransform>().rect.width * 2f;
        // Both lists are created once here; SetData only clears and refills them.
        ctrl2 = new SecondScrollCtrler();
        _data = new EnhancedUI.SmallList<SectionScrollerData>();
        _data2 = new EnhancedUI.SmallList<SectionScrollerData>();
    }

    /// <summary>
    /// The bottom panel is attached only when showMainBottomPanel is set on the component, and only
    /// once per window object.
    /// </summary>
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (showMainBottomPanel)
        {
            RectTransform mCWindowRectTransform = base.gameObject.GetComponent<RectTransform>();
            if (mCWindowRectTransform != null)
            {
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

        // The entries are the version id, name and comment as sent by CustomChooseVersionButton.
        // With fewer than three nothing is shown, and a non-numeric id is logged as a warning and
        // leaves the columns as they were.
        if (initInfo != null && initInfo.infos.Count >= 3)
        {
            VersionScrollerData sdata = new VersionScrollerData();
            try
            {
                sdata.id = int.Parse(initInfo.infos[0]);
                sdata.name = initInfo.infos[1];
                sdata.comment = initInfo.infos[2];
                SetData(sdata);
            }
            catch(System.Exception e)
            {
                LogModule.Warn("Show GameServer SectionView Excepe:{0}", e.Message);
            }
        }
    }

    /// <summary>
    /// The left column gets the first half of the sections, rounded up, and the right column gets
    /// the rest. With 5 sections idx1 is CeilToInt(2.5) = 3, so indexes 0 to 2 go left and 3 to 4
    /// go right; with 4 sections it splits 2 and 2.
    /// </summary>
    private void SetData(VersionScrollerData data)
    {
        vdata = data;
        label.text = data.name;
        _data.Clear();
        _data2.Clear();

        GameManager gm = Singleton<GameManager>.Instance;
        int key = data.id;
        List<MySectionXmlData> list = null;
        // A version with no entry in SortedSectionData leaves both columns empty.
        if (gm != null && gm.serverListData.SortedSectionData.TryGetValue(key, out list))
        {
            if (list.Count > 0)
            {
                int idx1 = Mathf.CeilToInt(list.Count * 0.5f);
                for (int i = 0; i < idx1; i++)
                {
                    MySectionXmlData sec = list[i];
                    _data.Add(new SectionScrollerData()
                    {
                        id = sec.key,
                        name = sec.name,
                        showname = sec.name,
                        versionname = data.name,
                        versionId = key
                    });
                }

                // A single section goes only in the first column, and the second one stays empty.
                if (list.Count != 1)
                {
                    for (int i = idx1; i < list.Count; i++)
                    {
                        MySectionXmlData sec = list[i];
                        _data2.Add(new SectionScrollerData()
                        {
                            id = sec.key,
                            name = sec.name,
                            showname = sec.name,
                            versionname = data.name,
                            versionId = key
                        });
                    }
                }
            }
        }
        // The delegate is set before ReloadData, which asks it for the cell count, sizes and
        // views; a normalized position of 1 puts the list at its top.
        myScroller.Delegate = this;
        myScroller.ReloadData();
        myScroller.ScrollRect.verticalNormalizedPosition = 1;

        // The second scroller is reloaded every time, so with one section or none it shows the
        // cleared _data2 instead of the previous version's sections.
        ctrl2._data2 = _data2;
        // The nested controller gets this class's prefab reference and cell height on each
        // SetData; if the reference is still null, it loads its own prefab on first use.
        ctrl2.prefab = prefab;
        ctrl2.cellHeight = cellHeight;

        myScroller2.Delegate = ctrl2;
        myScroller2.ReloadData();
        myScroller2.ScrollRect.verticalNormalizedPosition = 1;
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellHeight;
    }

    /// <summary>
    /// Cells are fetched through the scroller from the prefab, which is loaded from resources the
    /// first time it is needed.
    /// </summary>
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        if (prefab == null)
        {
            prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ServerDialog/CustomChooseSectionButton.prefab").GetComponent<CustomChooseSectionButtonCellView>();
        }
        CustomChooseSectionButtonCellView cview = scroller.GetCellView(prefab) as CustomChooseSectionButtonCellView;
        cview.SetData(_data[dataIndex]);
        return cview;
    }

    /// <summary>
    /// Delegate for the right column; it holds no data of its own and reads whatever list SetData
    /// last assigned.
    /// </summary>
    private class SecondScrollCtrler : IEnhancedScrollerDelegate
    {
        public CustomChooseSectionButtonCellView prefab;
        public EnhancedUI.SmallList<SectionScrollerData> _data2;
        public float cellHeight;

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data2.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            if (prefab == null)
            {
                prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ServerDialog/ChooseSectionButton.prefab").GetComponent<CustomChooseSectionButtonCellView>();
            }
            CustomChooseSectionButtonCellView cview = scroller.GetCellView(prefab) as CustomChooseSectionButtonCellView;
            cview.SetData(_data2[dataIndex]);
            return cview;
        }
    }
}

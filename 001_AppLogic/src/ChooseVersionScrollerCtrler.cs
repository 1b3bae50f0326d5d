/*
 * Shows four hard-coded versions in one EnhancedScroller, with this object as its delegate. Each
 * cell's click goes to GotoSectionView, which fires the parameterless gotoSectionView callback if
 * one is attached. Back slides the panel aside with a tween.
 */
using UnityEngine;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;

public class ChooseVersionScrollerCtrler : BaseCellView, IEnhancedScrollerDelegate
{
    public delegate void GotoSectionViewDelegate();
    public delegate void BackToPreviousViewDelegate();

    public GotoSectionViewDelegate gotoSectionView;
    public BackToPreviousViewDelegate back;

    private List<VersionScrollerData> _data;

    public EnhancedScroller myScroller;
    public VersionButtonCellView prefab;

    void Start()
    {

        _data = new List<VersionScrollerData>();
        _data.Add(new VersionScrollerData { name = "官方正式版", comment = "一句话介绍" });
        _data.Add(new VersionScrollerData { name = "怀旧版" });
        _data.Add(new VersionScrollerData { name = "掉钱版" });
        _data.Add(new VersionScrollerData { name = "BOSS版" });

        // Delegate is set before ReloadData, because reloading queries this object for the count,
        // sizes and cell views.
        myScroller.Delegate = this;
        myScroller.ReloadData();
    }

    // Update is called once per frame
    void Update()
    {

    }


    #region EnhancedScroller Handlers
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        // Every row is 110 units tall.
        return 110;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        VersionButtonCellView cellView = scroller.GetCellView(prefab) as VersionButtonCellView;

        VersionScrollerData e = _data[dataIndex];

        cellView.SetData(e);
        // Set on each call, since the scroller reuses cell views across rows.
        cellView.clicked = GotoSectionView;

        return cellView;
    }

    #endregion

    #region OnBtn
    /// <summary>
    /// The chosen version record is not passed on; nothing happens without a callback.
    /// </summary>
    void GotoSectionView(VersionScrollerData data)
    {
        if (gotoSectionView != null)
        {
            gotoSectionView();
        }
    }

    public void Back()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", 1080, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));
    }
    #endregion
}

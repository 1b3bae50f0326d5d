/*
 * Drives two side-by-side section lists, each backed by an EnhancedScroller. Start fills two lists
 * with sixteen hard-coded section records each. It hooks the first scroller to this object and the
 * second to a private nested delegate that holds its own list reference, prefab and click handler.
 * Both lists build cells from the same prefab and route clicks to GotoServerView, which fires the
 * parameterless gotoServerView callback. Back slides the panel aside by tweening its local x.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;

public class ChooseSectionScrollCtrler : BaseCellView, IEnhancedScrollerDelegate
{
    public delegate void GotoServerViewDelegate();
    public delegate void BackToPreviousViewDelegate();

    public GotoServerViewDelegate gotoServerView;
    public BackToPreviousViewDelegate back;

    private List<SectionScrollerData> _data;
    private List<SectionScrollerData> _data2;

    public EnhancedScroller myScroller;
    public EnhancedScroller myScroller2;
    public ChooseSectionButtonCellView prefab;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // A plain nested object, not a component; it only needs its three fields set before the
        // second scroller reloads.
        SecondScrollCtrler scrollCtrler2 = new SecondScrollCtrler();
        _data = new List<SectionScrollerData>();
        _data2 = new List<SectionScrollerData>();
        _data.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data.Add(new SectionScrollerData { name = "BOSS版1区" });

        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        _data2.Add(new SectionScrollerData { name = "官方正式版1区" });
        _data2.Add(new SectionScrollerData { name = "怀旧版1区" });
        _data2.Add(new SectionScrollerData { name = "掉钱版1区" });
        _data2.Add(new SectionScrollerData { name = "BOSS版1区" });
        // These three assignments must come before myScroller2.ReloadData, because reloading calls
        // GetNumberOfCells and GetCellView on scrollCtrler2, which read _data2, prefab and dele.
        scrollCtrler2._data2 = _data2;
        scrollCtrler2.prefab = prefab;
        scrollCtrler2.dele = GotoServerView;

        // ReloadData asks the delegate for the cell count, sizes and cell views, so Delegate is
        // set first on each scroller.
        myScroller.Delegate = this;
        myScroller.ReloadData();
        myScroller2.Delegate = scrollCtrler2;
        myScroller2.ReloadData();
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

    /// <summary>
    /// Every row is 30 units tall, whatever dataIndex is.
    /// </summary>
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return 30;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The scroller hands back a recycled or new instance of the prefab; the as cast gives null
        // if that instance is not a ChooseSectionButtonCellView.
        ChooseSectionButtonCellView cellView = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;

        SectionScrollerData e = _data[dataIndex];

        cellView.SetData(e);
        // Reassigned on every call because cell views are reused for different rows.
        cellView.clicked = GotoServerView;

        return cellView;
    }

    private class SecondScrollCtrler : IEnhancedScrollerDelegate
    {
        public ChooseSectionButtonCellView.SectionButtonDelegate dele;
        public ChooseSectionButtonCellView prefab;
        public List<SectionScrollerData> _data2;

        /// <summary>
        /// _data2 must be assigned before the scroller asks for the count.
        /// </summary>
        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data2.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return 30;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            ChooseSectionButtonCellView cellView = scroller.GetCellView(prefab) as ChooseSectionButtonCellView;

            SectionScrollerData e = _data2[dataIndex];

            cellView.SetData(e);
            cellView.clicked = dele;

            return cellView;
        }
    }

    #endregion

    #region OnBtn
    /// <summary>
    /// The section record is dropped here, so listeners only learn that some section was chosen.
    /// Nothing happens when no callback is attached.
    /// </summary>
    void GotoServerView(SectionScrollerData data)
    {
        if (gotoServerView != null)
        {
            gotoServerView();
        }
    }

    public void Back()
    {

        // Tweens local x to 1080 over 0.5 seconds with a sine ease-out.
        iTween.MoveTo(gameObject, iTween.Hash("x", 1080, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));

    }
    #endregion
}

using UnityEngine;
using EasyLayout;

namespace EnhancedUI.EnhancedScroller
{
	/// <summary>
	/// The delegate used when scrolling has changed. This is coming
	/// from the scrollbar of the scroll rect.
	/// </summary>
	/// <param name="scroller">The scroller instance</param>
	/// <param name="val">The value of the scroll (position) between 0 and 1.</param>
	/// <param name="scrollPosition">Scroll position.</param>
	public delegate void ScrollerScrolledDelegate (EnhancedScroller scroller, Vector2 val, float scrollPosition);

	/// <summary>
	/// The delegate used when snapping is finished.
	/// </summary>
	/// <param name="scroller">The scroller instance</param>
	/// <param name="cellIndex">Cell index of the cellView that is snapped (meaningless if not using cell views).</param>
	/// <param name="dataIndex">Data index of the cellView that is snapped, this will be -1 if no cell is snapped.</param>
	public delegate void ScrollerSnappedDelegate (EnhancedScroller scroller, int cellIndex, int dataIndex);

	/// <summary>
	/// The delegate used when tweening begins or ends (when snapping or autoscrolliing start/finish).
	/// </summary>
	/// <param name="scroller">The scroller instance</param>
	/// <param name="tweening">If set to <c>true</c> tweening is starting; if <c>false</c> it is ending.</param>
	public delegate void ScrollerTweeningChangedDelegate (EnhancedScroller scroller, bool tweening);

	/// <summary>
	/// The delegate used when scrolling has begin or ended. This is calculated when the velocity
	/// is approaching zero.
	/// </summary>
	/// <param name="scroller">The scroller instance</param>
	/// <param name="scrolling">If set to <c>true</c> Scrolling has started; if <c>false</c> it has ended.</param>
	public delegate void ScrollerScrollingChangedDelegate (EnhancedScroller scroller, bool scrolling);

	/// <summary>
	/// The delegate used when cell view visibility changes (visible becomes hidden or vice versa).
	/// </summary>
	/// <param name="cellView">The cell view that becomes visible or hidden</param>
	public delegate void CellViewVisibilityChangedDelegate (EnhancedScrollerCellView cellView);
}

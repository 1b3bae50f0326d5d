/*
 * Binds one Booth to a looping vertical scroll list that is laid out in two columns. SetData sizes
 * the grid cells and then refills the list from the booth's item count, and Reset unbinds the
 * booth and clears the cells.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
    namespace Market
    {
        public class BoothScrollViewItem : MonoBehaviour
        {
            public LoopVerticalScrollRect loopVerticalScrollRect;
            public GridLayoutGroup grid;
            public RectTransform selfRectTransform;

            public Booth boothInfo;

            public bool Scrollable
            {
                set
                {
                    // Turns vertical scrolling of the loop list on or off.
                    loopVerticalScrollRect.vertical = value;
                }
                get
                {
                    return loopVerticalScrollRect.vertical;
                }
            }

            public void SetData(Booth info)
            {
                boothInfo = info;
                if (null == boothInfo) { return; }

                // Each cell takes half the width, minus the right padding and the horizontal
                // spacing; for example, a width of 600 with padding 10 and spacing 20 gives cells
                // 270 wide, keeping the current height.
                grid.cellSize = new Vector2(
                    selfRectTransform.rect.width / 2
                    - grid.padding.right
                    - grid.spacing.x,
                    grid.cellSize.y);

                loopVerticalScrollRect.totalCount = boothInfo.GetItemAmount();
                // Rebuilds the cells from index 0 after totalCount is set, so the list matches the
                // new booth.
                loopVerticalScrollRect.RefillCells(0, true);
            }

            public void Reset()
            {
                boothInfo = null;
                loopVerticalScrollRect.ClearCells();
            }

            public void ResetPosition()
            {
                selfRectTransform.anchoredPosition = Vector2.zero;
                selfRectTransform.sizeDelta = Vector2.zero;
            }
        }
    }
}

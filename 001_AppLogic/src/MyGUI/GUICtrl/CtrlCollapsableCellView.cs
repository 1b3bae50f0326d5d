using EnhancedUI.EnhancedScroller;
using System.Collections.Generic;
using UnityEngine;

namespace MyGUI.GUICtrl
{
    /// <summary>
    /// Handles the data that will be used by the CollapsableCellView
    /// prefab. This is what sets the cell's data on screen and
    /// handles any logic for prefab interaction.
    /// </summary>
    public class CtrlCollapsableCellView : EnhancedScrollerCellView
    {
        public CtrlCollapsableCellItem item;

        private EnhancedScroller m_EnhancedScroller = null;

        /// <summary>
        /// Sets the data that will be displayed by this cell
        /// </summary>
        /// <param name="enhancedScroller">The scroller that will be using this cell</param>
        /// <param name="subItemPrefeb">CtrlCollapsableCellItem.SubItemView prefab  填1  / subItemPrefeb 填null</param>
        public void SetData(EnhancedScroller enhancedScroller, CtrlCollapsableCellItem.ItemData itemData, Color titleColor, List<CtrlCollapsableCellItem.ISubItemData> listData, CtrlCollapsableCellItem.SubItemView subItemPrefeb, CtrlCollapsableCellItem.OnItemClickDele onSubItemClick)
        {
            // A missing item is tolerated here and in GetHeightWhenCollapse, but BtnCollapseClick
            // requires it.
            if (item != null)
            {
                item.SetData(itemData, titleColor, listData, subItemPrefeb, onSubItemClick);
            }
            m_EnhancedScroller = enhancedScroller;
        }

        /// <summary>
        /// Gets the height of this cell when it's collapsed (the multiples of a CtrlCollapsableCellItem's height based
        /// on item data)
        /// </summary>
        /// <returns>The height of the cell in pixels</returns>
        public float GetHeightWhenCollapse()
        {
            if (item != null)
            {
                return item.GetHeightWhenCollapse();
            }
            return 0;
        }
 
        /// <summary>
        /// Handles toggling between the collapsed and expanded state.
        /// This also forces a reload of the data so that the scroller
        /// is notified that our cell changed.
        /// </summary>
        public void BtnCollapseClick()
        {
            item.BtnCollapseClick();
            // ReloadData makes the scroller query cell sizes again so the new height takes effect.
            // Before SetData, the toggle changes only the item.
            if (m_EnhancedScroller != null)
            {
                m_EnhancedScroller.ReloadData();
            }
        }
    }
}

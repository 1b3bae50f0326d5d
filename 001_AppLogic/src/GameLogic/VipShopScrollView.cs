/*
 * VIP shop scroll view. Awake sizes the grid cells for two columns, Init sets the total count from
 * NewShopConfigResource, and each cell refresh is forwarded to VipShopItemCell.FlushCellIndex.
 */
using UnityEngine;
using UnityEngine.UI;
using DataConfig;

namespace GameLogic
{
    namespace Market {
        public class VipShopScrollView : ScrollView
        {
            public GridLayoutGroup grid;
            public RectTransform selfRectTransform;
            public bool bTest;

            private ShopData mShopData = new ShopData();

            protected override void Awake()
            {
                base.Awake();
                // Cell width is half the view width minus the right padding and the horizontal
                // spacing: a width of 800, padding of 10 and spacing of 20 give 370.
                grid.cellSize = new Vector2(selfRectTransform.rect.width / 2 - grid.padding.right - grid.spacing.x, grid.cellSize.y);
                mLoopScrollRect.m_FlushCellIndex += FlushCellIndex;
            }

            public void Init()
            {
                // The count comes from the cached config list, so
                // NewShopConfigResource.LoadShopInfo must have run first, or the view shows no
                // items.
                mLoopScrollRect.totalCount = NewShopConfigResource.GetInstance().GetItemAmount();
                FlushChild();
            }

            void FlushCellIndex(Transform Item, int nIndex)
            {
                VipShopItemCell cell = Item.GetComponent<VipShopItemCell>();
                if (cell != null)
                {
                    cell.FlushCellIndex(nIndex);
                }
            }
        }
    }
}

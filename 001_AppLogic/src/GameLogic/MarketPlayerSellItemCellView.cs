/*
 * Shows one item from a player's market booth. SetData stores the booth ID, reads the item at the
 * given slot, and fills in the name, the price and the currency icon. The price turns red when the
 * hero cannot afford it. Clicks on the grid image or the info area are broadcast under
 * MarketBoothItemClicked with this cell and a code of 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;


namespace GameLogic
{
    namespace Market
    {
        public class MarketPlayerSellItemCellView : MonoBehaviour
        {
            public Image itemImage;
            public Text itemText;
            public Image eMoneyImage;
            public Image goldImage;
            public Text priceText;
            public WndItemGrid itemGrid;
            private Item itemInfo;
            public Item ItemInfo
            {
                get
                {
                    return itemInfo;
                }
            }

            private uint boothId;
            public uint BoothID
            {
                get
                {
                    return boothId;
                }
            }

            private Color defaultColor = new Color(1f, 1f, 1f, 0.7f);
            private Color priceNotEnoughColor = new Color(1f, 0f, 0f, 0.7f);

            public void SetData(Booth data, int idx)
            {
                // The booth ID is updated even when the slot is empty. In that case the method
                // returns early, leaving the previous item's texts and itemInfo in place.
                boothId = data.GetID();
                Item item = data.GetItemByIndex(idx);
                if(item == null)
                {
                    return;
                }

                itemText.text = item.MonsterName;
                // A non-zero e-money price takes precedence over the gold price. For example, with
                // an e-money price of 0, a sell price of 500 and m_Money of 300, the gold icon is
                // shown and the price turns red.
                if(item.GetBoothEPrice() > 0)
                {
                    priceText.text = item.GetBoothEPrice().ToString();
                    eMoneyImage.gameObject.SetActive(true);
                    goldImage.gameObject.SetActive(false);
                    priceText.color = (GameManager.Get().heroDataPool.m_EMoney >= item.GetBoothEPrice()) ? defaultColor : priceNotEnoughColor;
                }
                else
                {
                    priceText.text = item.GetBoothSellPrice().ToString();
                    eMoneyImage.gameObject.SetActive(false);
                    goldImage.gameObject.SetActive(true);
                    priceText.color = (GameManager.Get().heroDataPool.m_Money >= item.GetBoothSellPrice()) ? defaultColor : priceNotEnoughColor;
                }

                // The grid is re-flushed only when the item id differs from the cached one, so
                // refreshing the same item does not reload its image. The grid's click callback is
                // OnItemImageClicked.
                if(itemInfo == null || item.m_id != itemInfo.m_id)
                {
                    itemGrid.FlushItem(item, idx, OnItemImageClicked);
                }
                itemInfo = item;

            }

            private void SetNullItem()
            {
                itemImage.gameObject.SetActive(false);
                itemText.gameObject.SetActive(false);
                eMoneyImage.gameObject.SetActive(false);
                goldImage.gameObject.SetActive(false);
                priceText.gameObject.SetActive(false);
            }

            void OnClicked(int nOper)
            {
                MessageHelper.Broadcast<MarketPlayerSellItemCellView, int>(MessageName.MarketBoothItemClicked, this, nOper);
            }

            /// <summary>
            /// The index and grid arguments are ignored; only the operation code is broadcast.
            /// </summary>
            public void OnItemImageClicked(int nSelectIndex, WndItemGrid seletWndItemGrid)
            {
                OnClicked(1);
            }

            public void OnItemInfoClicked()
            {
                OnClicked(2);
            }

            public Item GetItemInfo()
            {
                return itemInfo;
            }

        }
    }

}

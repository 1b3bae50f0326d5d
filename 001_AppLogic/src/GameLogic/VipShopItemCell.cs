/*
 * Scroll cell for the VIP shop. FlushCellIndex fetches the item at its index from
 * NewShopConfigResource, loads its image, and fills in the name and the uEPrice text. The price
 * turns red when neither allowed currency covers it. Image and info clicks broadcast
 * VipShopItemClicked with this cell and a code of 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
    namespace Market
    {
        public class VipShopItemCell : ViewCell
        {
            public Text itemText;
            public Image eMoneyImage;
            public Image goldImage;
            public Text priceText;
            public ImageLoading img;
            private VipShopEx_Item_Info m_vipShopExItemInfo;
            private Item _itemInfo = new Item();
            public Item ItemInfo
            {
                get
                {
                    return _itemInfo;
                }
            }

            private Color defaultColor = new Color(1f, 1f, 1f, 0.7f);
            private Color priceNotEnoughColor = new Color(1f, 0f, 0f, 0.7f);

            public VipShopEx_Item_Info VipShopExItemInfo
            {
                get
                {
                    return m_vipShopExItemInfo;
                }
            }


            void OnClicked(int nOper)
            {
                MessageHelper.Broadcast<VipShopItemCell, int>(MessageName.VipShopItemClicked, this, nOper);
            }

            /// <summary>
            /// When no item exists at the index, the method returns after the base call, and the
            /// visible widgets keep their previous content.
            /// </summary>
            public override void FlushCellIndex(int idx)
            {
                base.FlushCellIndex(idx);
                m_vipShopExItemInfo = NewShopConfigResource.GetInstance().GetItemInfoByIndex(idx);
                if (m_vipShopExItemInfo == null)
                    return;

                img.gameObject.SetActive(true);
                img.SetItemImage(m_vipShopExItemInfo.itemType);
                _itemInfo.Create(999999, m_vipShopExItemInfo.itemType);

                DataConfig.ItemType itemType = ND.GetItemInfoByTypeId(m_vipShopExItemInfo.itemType);
                if (itemType == null)
                {
                    return;
                }
                itemText.gameObject.SetActive(true);
                itemText.text = itemType.szName;
                priceText.text = itemType.uEPrice.ToString();
                // Both currencies are compared against uEPrice. For example, with costType 3, a
                // price of 100, e-money of 50 and tokens of 120, tokens cover the price, so the
                // default colour is used.
                bool bCanBuyByEmoney = CheckCostTypeEMoney() && !(GameManager.Get().heroDataPool.m_EMoney < itemType.uEPrice);
                bool bCanBuyByToken = CheckCostTypeToken() && !(GameManager.Get().heroDataPool.m_TokenMoney < itemType.uEPrice);
                priceText.color = ((bCanBuyByEmoney || bCanBuyByToken)) ? defaultColor : priceNotEnoughColor;
            }

            public void OnItemImageClicked()
            {
                OnClicked(1);
            }

            public void OnItemInfoClicked()
            {
                OnClicked(2);
            }

            /// <summary>
            /// Bit 1 of costType allows e-money and bit 2 allows tokens. Both checks read
            /// m_vipShopExItemInfo, so FlushCellIndex must have set it.
            /// </summary>
            public bool CheckCostTypeEMoney()
            {
                return (m_vipShopExItemInfo.costType & 1) > 0;
            }

            public bool CheckCostTypeToken()
            {
                return (m_vipShopExItemInfo.costType & 2) > 0;
            }
        }
    }
}

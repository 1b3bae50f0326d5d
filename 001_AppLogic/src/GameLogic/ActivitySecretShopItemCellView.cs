/*
 * Draws one cell of the activity secret shop. SetData takes an ActivitySecretShopItemInfo, starts
 * loading its item image, and picks either the normal price layout or the surprise price layout.
 * It also shows sold-out markers from bBuy and turns a price red when the hero's balance is below
 * it. A null record goes to SetNullItem, which hides the texts, icons and image.
 * ImageLoadedCallback runs after the main image loads and reads the shopItemInfo stored by
 * SetData. Clicks on the image or the info area are broadcast with the cell itself and an
 * operation code of 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
    namespace Market
    {
        public class ActivitySecretShopItemCellView : MonoBehaviour
        {
            public Text itemText;
            public Image eMoneyImage;
            public Image goldImage;
            public Text priceText;
            public Text specialPriceText;
            public Text specialOriginalPriceText;
            public ImageLoading img;
            public ImageLoading imgSoldout;
            public GameObject soldOut;
            public GameObject soldOut2;
            public GameObject objOriginalPriceLabel;
            public GameObject objOriginalBG;
            public GameObject objSpecialBG;

            /// <summary>
            /// Allocated once per cell and refilled by Create on each SetData, so ItemInfo always
            /// returns the same object for this cell.
            /// </summary>
            private Item _itemInfo = new Item();
            public Item ItemInfo
            {
                get
                {
                    return _itemInfo;
                }
            }

            private ActivitySecretShopItemInfo shopItemInfo;
            public ActivitySecretShopItemInfo ShopItemInfo
            {
                get
                {
                    return shopItemInfo;
                }
            }

            /// <summary>
            /// Both colours keep alpha at 0.7; only the green and blue channels change between the
            /// affordable and the not-affordable tint.
            /// </summary>
            private Color defaultColor = new Color(1f, 1f, 1f, 0.7f);
            private Color priceNotEnoughColor = new Color(1f, 0f, 0f, 0.7f);

            public void SetData(ActivitySecretShopItemInfo data)
            {
                // Hides the sold-out copy of the image first, so a reused cell does not show the
                // previous item's sold-out state before the new image has loaded.
                if(imgSoldout != null)
                {
                    imgSoldout.gameObject.SetActive(false);
                }
                img.gameObject.SetActive(false);

                if (data == null)
                {
                    SetNullItem();
                    return;
                }

                shopItemInfo = data;


                // Exactly one of the two backgrounds is active: a zero surprise price selects the
                // original background, and any other value selects the special one.
                objOriginalBG.SetActive(data.dwSurpriseEmoney == 0);
                objSpecialBG.SetActive(data.dwSurpriseEmoney != 0);

                // The callback is hooked up before SetItemImage, so a load that completes
                // immediately still reaches ImageLoadedCallback.
                img.imageLoadedCallback = ImageLoadedCallback;
                img.gameObject.SetActive(true);
                img.SetItemImage(data.idItemType);
                _itemInfo.Create(999999, data.idItemType);

                // The surprise layout marks a bought item with soldOut2 and hides the
                // original-price label. The normal layout uses soldOut instead.
                if (data.dwSurpriseEmoney > 0)
                {
                    objOriginalPriceLabel.SetActive(!data.bBuy);
                    soldOut2.SetActive(data.bBuy);
                }
                else
                {
                    soldOut.SetActive(data.bBuy);
                }

                DataConfig.ItemType itemType = ND.GetItemInfoByTypeId(data.idItemType);
                // When the type lookup returns null, the method stops here, so the name and price
                // widgets keep whatever they showed before.
                if (itemType == null)
                {
                    return;
                }
                itemText.gameObject.SetActive(true);
                itemText.text = itemType.szName;

                if (data.dwSurpriseEmoney > 0)
                {
                    //显示两个文字
                    priceText.gameObject.SetActive(false);
                    specialPriceText.gameObject.SetActive(true);
                    // In the surprise layout, each of the two prices is tinted on its own. For
                    // example, with m_EMoney 80, a surprise price of 50 and an original price of
                    // 100, the surprise price stays in the default colour and the original price
                    // turns red.
                    if (data.dwEmoney > 0)
                    {
                        specialPriceText.text = data.dwSurpriseEmoney.ToString();
                        specialOriginalPriceText.text = data.dwEmoney.ToString();
                        eMoneyImage.gameObject.SetActive(true);
                        goldImage.gameObject.SetActive(false);
                        specialPriceText.color = (GameManager.Get().heroDataPool.m_EMoney >= data.dwSurpriseEmoney) ? defaultColor : priceNotEnoughColor;
                        specialOriginalPriceText.color = (GameManager.Get().heroDataPool.m_EMoney >= data.dwEmoney) ? defaultColor : priceNotEnoughColor;
                    }

                    
                }
                else
                {
                    // A single price is shown: the e-money price when it is non-zero, otherwise
                    // the gold price checked against m_Money.
                    priceText.gameObject.SetActive(true);
                    //一个EM币数字
                    if (data.dwEmoney > 0)
                    {
                        priceText.text = data.dwEmoney.ToString();
                        eMoneyImage.gameObject.SetActive(true);
                        goldImage.gameObject.SetActive(false);
                        priceText.color = (GameManager.Get().heroDataPool.m_EMoney >= data.dwEmoney) ? defaultColor : priceNotEnoughColor;
                    }
                    else
                    {
                        //一个金币数字
                        priceText.text = data.dwMoney.ToString();
                        eMoneyImage.gameObject.SetActive(false);
                        goldImage.gameObject.SetActive(true);
                        priceText.color = (GameManager.Get().heroDataPool.m_Money >= data.dwMoney) ? defaultColor : priceNotEnoughColor;
                    }
                }

            }


            /// <summary>
            /// Clears the stored record and hides the texts, icons and main image. The sold-out
            /// markers and backgrounds are left as they are.
            /// </summary>
            public void SetNullItem()
            {
                shopItemInfo = null;

                itemText.gameObject.SetActive(false);
                eMoneyImage.gameObject.SetActive(false);
                goldImage.gameObject.SetActive(false);
                priceText.gameObject.SetActive(false);
                specialPriceText.gameObject.SetActive(false);
                img.gameObject.SetActive(false);
            }

            /// <summary>
            /// Listeners receive this cell, so they can read ShopItemInfo and ItemInfo, plus nOper:
            /// 1 for an image click and 2 for an info click.
            /// </summary>
            void OnClicked(int nOper)
            {
                MessageHelper.Broadcast<ActivitySecretShopItemCellView, int>(MessageName.ActivitySecretShopItemClicked, this, nOper);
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
            /// For a bought item, copies the loaded image name into imgSoldout so the sold-out
            /// overlay shows the same item; otherwise the overlay is hidden.
            /// </summary>
            private void ImageLoadedCallback(string strName)
            {
                if (imgSoldout != null)
                {
                    imgSoldout.gameObject.SetActive(shopItemInfo.bBuy);
                    if (shopItemInfo.bBuy)
                    {
                        imgSoldout.SetImage(strName);
                    }
                }
            }
        }
    }


}

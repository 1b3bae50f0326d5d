/*
 * Runs the VIP shop: a scroll list of items plus a confirmation panel where the player types an
 * amount and pays with e-money or tokens. A click message on a cell opens the panel, which stores
 * the chosen Item and its config ItemType; each keypad change re-runs the amount and price checks.
 * BuyWithEMoney validates balances and backpack space, records the currency in m_useEMoney and
 * asks for confirmation, after which ConfirmBuy sends the buy message. A success message closes
 * the panel, refreshes balances and moves the bought item type to the front of the list.
 */
using GameLogic.Market;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;
using System;


namespace GameLogic.Market
{
    public class GUIVipShopPanel : MonoBehaviour
    {
        public Text txtName;
        public Text txtEMoney;
        public Text txtTokenMoney;
        public ImageLoading img;
        public Text txtBuyAmount;
        public Text txtEMoneyNeeded;
        public GameObject lblNotEnoughEMoney;
        public GameObject lblEmptyAmount;
        public VipShopScrollView scrollView;
        public GameObject confirmBuyPanel;
        public Button btnCostToken;
        public Button btnCostEMoney;
        /// <summary>
        /// Currency chosen in BuyWithEMoney, read later by ConfirmBuy because the dialog callback
        /// receives only the result.
        /// </summary>
        private bool m_useEMoney = false;
        /// <summary>
        /// The item being confirmed. It is null while the panel is closed, which makes ConfirmBuy
        /// return early.
        /// </summary>
        private Item buyItem;
        private DataConfig.ItemType itemType;
        private uint uNearlyBoughtItemTypeID;
        /// <summary>
        /// Captured when the component is constructed and fetched again in Init and BuyWithEMoney.
        /// </summary>
        HeroData heroData = Singleton<GameManager>.Get().heroDataPool;

        /// <summary>
        /// Both colors use alpha 0.7: white for an affordable total, red when neither balance
        /// covers it.
        /// </summary>
        Color defaultColor = new Color(1, 1, 1f, 0.7f);
        Color priceNotEnoughColor = new Color(1, 0, 0, 0.7f);

        private void Awake()
        {
            // Each listener added here is removed in OnDestroy with the same message and
            // signature.
            MessageHelper.AddListener(MessageName.VipShopUpdate, VipShopUpdateHandler);
            MessageHelper.AddListener<VipShopItemCell, int>(MessageName.VipShopItemClicked, VipShowItemClickHandler);
            MessageHelper.AddListener(MessageName.VIPShopBuySuccess, BuySuccessCallback);
        }

        private void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.VipShopUpdate, VipShopUpdateHandler);
            MessageHelper.RemoveListener<VipShopItemCell, int>(MessageName.VipShopItemClicked, VipShowItemClickHandler);
            MessageHelper.RemoveListener(MessageName.VIPShopBuySuccess, BuySuccessCallback);
        }

        public void Init()
        {
            heroData = Singleton<GameManager>.Get().heroDataPool;

            RefreshEMoney();
            CloseConfirmBuy();
            scrollView.Init();
        }

        private void RefreshEMoney()
        {
            this.txtEMoney.text = Singleton<GameManager>.Get().heroDataPool.m_EMoney.ToString();
            this.txtTokenMoney.text = Singleton<GameManager>.Get().heroDataPool.m_TokenMoney.ToString();
        }

        private void RefreshPage()
        {
            scrollView.FlushChild();
        }

        #region 商品逻辑
        /// <summary>
        /// Swaps the scroll list for the confirmation panel with an amount of "1". The empty-amount
        /// label is hidden before EMoneyPriceCheck runs, because that check skips its work while
        /// the label is active.
        /// </summary>
        public void ShowConfirmBuy(VipShopItemCell cell)
        {
            this.buyItem = cell.ItemInfo;
            this.itemType = ND.GetItemInfoByTypeId(buyItem.m_idItemType);
            this.btnCostEMoney.interactable = cell.CheckCostTypeEMoney();
            this.btnCostToken.interactable = cell.CheckCostTypeToken();
            this.confirmBuyPanel.SetActive(true);
            this.scrollView.gameObject.SetActive(false);
            this.txtName.text = cell.ItemInfo.MonsterName;
            this.txtBuyAmount.text = "1";
            this.lblEmptyAmount.gameObject.SetActive(false);
            this.img.gameObject.SetActive(true);
            this.img.SetItemImage(cell.VipShopExItemInfo.itemType);
            EMoneyPriceCheck();
            ShowKeyBoard();
        }
        /// <summary>
        /// Clearing buyItem and itemType makes any later ConfirmBuy call a no-op until a new item
        /// is chosen.
        /// </summary>
        public void CloseConfirmBuy()
        {
            confirmBuyPanel.SetActive(false);
            scrollView.gameObject.SetActive(true);
            buyItem = null;
            itemType = null;
        }

        void KeyBoardHide(bool flag)
        {
        }

        public void ShowKeyBoard()
        {
            ND.ShowNumKeyboard(txtBuyAmount, KeyBoardHide,3, KeypadPressHandler);
        }

        /// <summary>
        /// Shows the total as unit price times the typed amount; an unparsable amount becomes 0.
        /// The total is flagged only when it exceeds both balances. For example, price 50 and
        /// amount 3 give 150; with e-money 100 and tokens 200 it is not flagged.
        /// </summary>
        public void EMoneyPriceCheck()
        {
            if (lblEmptyAmount.gameObject.activeInHierarchy)
            {
                return;
            }

            int tempamount = -1;
            int.TryParse(this.txtBuyAmount.text, out tempamount);
            long eMoney = itemType.uEPrice * tempamount;
            this.txtEMoneyNeeded.text = (itemType.uEPrice * tempamount).ToString();
            if (eMoney > heroData.m_EMoney && eMoney > heroData.m_TokenMoney)
            {
                this.txtEMoneyNeeded.color = priceNotEnoughColor;
                this.lblNotEnoughEMoney.SetActive(true);
            }
            else
            {
                this.txtEMoneyNeeded.color = defaultColor;
                this.lblNotEnoughEMoney.SetActive(false);
            }
        }

        /// <summary>
        /// The balance checks compare one unit's price with the chosen currency. The space checks
        /// require at least one free slot, then as many free slots as the amount; the second
        /// message reports the free slot count and the item name.
        /// </summary>
        public void BuyWithEMoney(bool useEMoney)
        {
            heroData = Singleton<GameManager>.Get().heroDataPool;

            if (this.buyItem == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.txtBuyAmount.text))
            {
                return;
            }

            UInt32 purchaseCount = 0;
            UInt32.TryParse(this.txtBuyAmount.text, out purchaseCount);

            if (useEMoney && itemType.uEPrice > heroData.m_EMoney)
            {
                ND.ShowOk(ND.GET_STR((int)30700));
                return;
            }

            if (!useEMoney && itemType.uEPrice > heroData.m_TokenMoney)
            {
                ND.ShowOk(ND.GET_STR((int)20068));
                return;
            }

            if (heroData.BackPack.ContainerSize - heroData.BackPack.GetItemAmount() < 1)
            {
                ND.ShowOk(ND.GET_STR((int)20065));
                return;
            }

            if (heroData.BackPack.ContainerSize - heroData.BackPack.GetItemAmount() < purchaseCount)
            {
                ND.ShowOk(String.Format(ND.GET_STR((int)(uint)20069), heroData.BackPack.ContainerSize - heroData.BackPack.GetItemAmount(), buyItem.MonsterName));
                return;
            }
            this.m_useEMoney = useEMoney;
            if (useEMoney)
            {
                // The two branches differ only in the message string used for the chosen currency.
                ND.ShowOkCancel(String.Format(ND.GET_STR((int)20072), txtEMoneyNeeded.text, purchaseCount, itemType.szName), ConfirmBuy);
            }
            else
            {
                ND.ShowOkCancel(String.Format(ND.GET_STR((int)20073), txtEMoneyNeeded.text, purchaseCount, itemType.szName), ConfirmBuy);
            }
        }

        void SortForNearlyItem()
        {
        }


        void ConfirmBuy(GuiCommonDlg.EnumCommonDlgResult enumresult)
        {
            if (buyItem == null)
            {
                return;
            }

            // The amount is parsed again, so the value sent is what the text holds when the dialog
            // closes.
            UInt32 purchaseCount = 0;
            UInt32.TryParse(this.txtBuyAmount.text, out purchaseCount);

            if (enumresult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                // Sends only for a positive amount and price; the token path passes two extra
                // trailing arguments.
                if (purchaseCount > 0 && itemType.uEPrice > 0)
                {
                    if (m_useEMoney)
                    {
                        Network.StructMsg.MsgItem.CreateBuyItemAndSend((uint)uEnPURSEEvent.E_PURSE_EVENT_QUICKBUY, buyItem.m_idItemType, 1, purchaseCount);
                    }
                    else
                    {
                        Network.StructMsg.MsgItem.CreateBuyItemAndSend((uint)uEnPURSEEvent.E_PURSE_EVENT_QUICKBUY, buyItem.m_idItemType, 1, purchaseCount,0,2);
                    }
                    
                }
            }
        }

        #endregion

        #region 事件处理

        void VipShopUpdateHandler()
        {
            RefreshEMoney();
            RefreshPage();
        }

        void VipShowItemClickHandler(VipShopItemCell vipShopItemCell, int nOper)
        {
            switch (nOper)
            {
                case 1:
                    ND.OpenTip(vipShopItemCell.ItemInfo);
                    break;
                case 2:
                    ShowConfirmBuy(vipShopItemCell);
                    break;
            }
        }

        /// <summary>
        /// After each key change, AmountCheck runs before EMoneyPriceCheck so the price check sees
        /// the current empty-amount state. Always returns true.
        /// </summary>
        bool KeypadPressHandler(string strKey, GuiNumberKeyboard.KeyChangeTime keyChangeTime)
        {
            if (keyChangeTime == GuiNumberKeyboard.KeyChangeTime.After)
            {
                AmountCheck();
                EMoneyPriceCheck();
            }
            return true;
        }

        void AmountCheck()
        {
            this.lblEmptyAmount.SetActive(string.IsNullOrEmpty(this.txtBuyAmount.text));
        }

        void BuySuccessCallback()
        {
            // Read before CloseConfirmBuy, which nulls buyItem.
            uNearlyBoughtItemTypeID = this.buyItem.m_idItemType;
            CloseConfirmBuy();
            RefreshEMoney();
            NewShopConfigResource.GetInstance().SortItemToFirst(uNearlyBoughtItemTypeID);
            RefreshPage();
        }
        #endregion
    }
}

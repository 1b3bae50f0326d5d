/*
 * Shows the secret shop: a grid of item cells filled from the shared shop data in GameManager, the
 * player's e-money, and a countdown to the next roll. Init fills the cells from any cached data
 * and asks the server for fresh data. The ActivitySecretShopUpdate message delivers the deadline;
 * LateUpdate counts it down each frame and sends a new query once it passes. isRequestingData
 * keeps at most one query outstanding until the update message arrives or Reset runs. Clicking a
 * cell either opens its item tip or runs the purchase checks, a confirmation dialog and the buy
 * message.
 */
using GameLogic.Market;
using MyGUI.CommonDlg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic.Market
{
    public class GUISecretShopPanel : MonoBehaviour
    {
        public Text txtNextRollTime;
        public Text txtEMoney;
        public GridLayoutGroup grid;
        public RectTransform selfRectTransform;
        private List<ActivitySecretShopItemCellView> cellList = new List<ActivitySecretShopItemCellView>();
        private GameObject prefab;
        /// <summary>
        /// Raw stamp from the last update message, kept for the deadline calculation.
        /// </summary>
        private long lRemindingTime = 0;
        /// <summary>
        /// Set while a shop query is outstanding; cleared by the update handler, Reset, or Init
        /// when no data is cached.
        /// </summary>
        private bool isRequestingData = false;
        private string strTimeFormat;
        /// <summary>
        /// Seconds left until the deadline, reduced by real elapsed time in LateUpdate.
        /// </summary>
        float m_fDeadLineTimes = 0f;
        /// <summary>
        /// Realtime of the last countdown step, so each frame subtracts only the time since the
        /// previous step.
        /// </summary>
        float m_fCountDownBeginTime = 0f;

        void Awake()
        {
            strTimeFormat = ND.GET_STR((int)20062);
            grid.cellSize = new Vector2(selfRectTransform.rect.width / 2 - grid.padding.right - grid.spacing.x, grid.cellSize.y);

            // Reset runs before the listeners are registered, so the six placeholder cells exist
            // from the start.
            Reset();
            MessageHelper.AddListener<ActivitySecretShopItemCellView, int>(MessageName.ActivitySecretShopItemClicked, MarketSecretShopItemClickHandler);
            MessageHelper.AddListener<uint>(MessageName.ActivitySecretShopUpdate, ActivitySecretShopUpdateHandler);
            MessageHelper.AddListener(MessageName.ActivitySecretShopUpdateItemOnly, ActivitySecretShopUpdateItemHandler);
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener<ActivitySecretShopItemCellView, int>(MessageName.ActivitySecretShopItemClicked, MarketSecretShopItemClickHandler);
            MessageHelper.RemoveListener<uint>(MessageName.ActivitySecretShopUpdate, ActivitySecretShopUpdateHandler);
            MessageHelper.RemoveListener(MessageName.ActivitySecretShopUpdateItemOnly, ActivitySecretShopUpdateItemHandler);
        }

        void LateUpdate()
        {
            if (Singleton<GameManager>.Get().activitySecretShopItemInfoData.HasData)
            {
                // Real time is used, so the countdown keeps pace even if Time.timeScale changes.
                m_fDeadLineTimes -= Time.realtimeSinceStartup - m_fCountDownBeginTime;
                m_fCountDownBeginTime = Time.realtimeSinceStartup;
                if (m_fDeadLineTimes >= 0)
                {
                    // For example, 3725 seconds gives hour 1; 3725 % 3600 = 125 gives minutes 2
                    // and second 5, shown as "01", "02", "05".
                    int hour = (int)(m_fDeadLineTimes / 60 / 60);
                    int minutes = (int)((m_fDeadLineTimes % 3600 / 60));
                    int second = (int)(m_fDeadLineTimes % 3600 % 60);
                    txtNextRollTime.text = string.Format(strTimeFormat, hour.ToString("00"), minutes.ToString("00"), second.ToString("00"));
                }
                else
                {
                    // Once the deadline passes, this runs every frame, but RequestData sends only
                    // while no query is outstanding.
                    RequestData();
                }
            }

        }

        /// <summary>
        /// Shows cached data at once if it exists. RequestData then sends only if no query is
        /// already in flight; when nothing is cached, the flag is cleared first so a query goes
        /// out.
        /// </summary>
        public void Init()
        {
            if (Singleton<GameManager>.Get().activitySecretShopItemInfoData.HasData)
            {
                SetData();
            }
            else
            {
                isRequestingData = false;
            }

            RequestData();
            RefreshEMoney();
        }

        /// <summary>
        /// Like the booth view's pool, but it does not reactivate reused cells; it returns null if
        /// the prefab fails to load.
        /// </summary>
        public ActivitySecretShopItemCellView GetCell(int idx)
        {
            if (idx < this.cellList.Count)
            {
                return this.cellList[idx];
            }
            else
            {
                if (this.prefab == null)
                {
                    string path = "Prefab/GUI/Market/MarketSecretShopItem.prefab";
                    GameObject ps = ResManager.LoadAsset<GameObject>(path);
                    this.prefab = ps;
                }

                if (this.prefab != null)
                {
                    GameObject go = GameObject.Instantiate<GameObject>(this.prefab);
                    go.transform.SetParent(this.grid.transform);
                    go.transform.localScale = Vector3.one;
                    ActivitySecretShopItemCellView view = go.GetComponent<ActivitySecretShopItemCellView>();

                    if (view != null)
                    {
                        this.cellList.Add(view);
                    }

                    return view;
                }
            }

            return null;
        }

        /// <summary>
        /// Ensures the first six cells exist, creating them if needed, and blanks each one with
        /// null data.
        /// </summary>
        private void ClearCells()
        {
            for (int i = 0; i < 6; i++)
            {
                GetCell(i).SetData(null);
            }
        }

        private void RequestData()
        {
            if (!isRequestingData)
            {
                isRequestingData = true;
                Network.StructMsg.MsgName.SendMsg(Network.StructMsg.MsgName.enNameAct.NAMEACT_SECRET_SHOP_QUERY);
            }
        }


        private void RefreshEMoney()
        {
            this.txtEMoney.text = Singleton<GameManager>.Get().heroDataPool.m_EMoney.ToString();
        }

        /// <summary>
        /// Fills one cell per entry in the shared shop list. The cell width is recomputed for two
        /// columns, as in Awake.
        /// </summary>
        public void SetData()
        {
            ActivitySecretShopItemInfoData shopData = Singleton<GameManager>.Get().activitySecretShopItemInfoData;

            grid.cellSize = new Vector2(selfRectTransform.rect.width / 2 - grid.padding.right - grid.spacing.x, grid.cellSize.y);

            for (int i = 0; i < shopData.InfoList.Count; i++)
            {
                GetCell(i).SetData(shopData.InfoList[i]);
            }
        }

        public void Reset()
        {
            this.txtNextRollTime.text = string.Empty;
            ClearCells();

            isRequestingData = false;
        }

        #region 商品逻辑

        /// <summary>
        /// Refuses items already bought. A surprise-priced item checks only e-money and one free
        /// backpack slot; other items check money, e-money and one free slot in turn. Each failure
        /// shows its message and stops before the confirmation dialog.
        /// </summary>
        void Buy(ActivitySecretShopItemInfo shopItem)
        {
            if (shopItem == null)
            {
                return;
            }

            HeroData hero = Singleton<GameManager>.Get().heroDataPool;

            if (shopItem.bBuy)
            {
                ND.ShowOk(ND.GET_STR((int)20063));
                return;
            }

            if (shopItem.dwSurpriseEmoney > 0)
            {
                if (shopItem.dwSurpriseEmoney > hero.m_EMoney)
                {
                    ND.ShowOk(ND.GET_STR((int)30700));
                    return;
                }

                if (hero.BackPack.ContainerSize - hero.BackPack.GetItemAmount() < 1)
                {
                    ND.ShowOk(ND.GET_STR((int)20065));
                    return;
                }

                GuiCommonDlg.Instance.dlgSecretShopOkCancel.ShowMsg(shopItem, ConfirmBuy);
                return;
            }

            if (shopItem.dwMoney > hero.m_Money)
            {
                ND.ShowOk(ND.GET_STR((int)30699));
                return;
            }

            if (shopItem.dwEmoney > hero.m_EMoney)
            {
                ND.ShowOk(ND.GET_STR((int)30700));
                return;
            }

            if (hero.BackPack.ContainerSize - hero.BackPack.GetItemAmount() < 1)
            {
                ND.ShowOk(ND.GET_STR((int)20065));
                return;
            }

            GuiCommonDlg.Instance.dlgSecretShopOkCancel.ShowMsg(shopItem, ConfirmBuy);
        }

        /// <summary>
        /// Only Ok sends the buy message. A positive e-money price takes precedence over a money
        /// price, and each sends a different final argument. If neither price is positive, nothing
        /// is sent.
        /// </summary>
        void ConfirmBuy(GuiCommonDlg.EnumCommonDlgResult enumresult,ActivitySecretShopItemInfo data)
        {
            if (enumresult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {

                if (data.dwEmoney > 0)
                {
                    Network.StructMsg.MsgItem.CreateBuyItemAndSend((uint)uEnPURSEEvent.E_PURSE_EVENT_QUICKBUY_SECRET_SHOP, data.idItemType, 1, data.nNumber, (uint)HeroData.SelGoodsWareID.SELGOODS_SECRET_SHOP, 1);
                }
                else if(data.dwMoney > 0)
                {
                    Network.StructMsg.MsgItem.CreateBuyItemAndSend((uint)uEnPURSEEvent.E_PURSE_EVENT_QUICKBUY_SECRET_SHOP, data.idItemType, 1, data.nNumber, (uint)HeroData.SelGoodsWareID.SELGOODS_SECRET_SHOP, 4);
                }
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Turns the received stamp into an end time. The current UTC stamp is shifted by the
        /// hero's system time offset and then by the negated local UTC offset minus the server
        /// zone, and both stamps go through the same converter. Their difference in whole seconds
        /// restarts the countdown, and the cells are refreshed before the request flag clears.
        /// </summary>
        private void ActivitySecretShopUpdateHandler(uint dwRemindingTime)
        {
            lRemindingTime = (long)dwRemindingTime;

            DateTime endTime = Base.TimeStamp.StampToDateTime(lRemindingTime.ToString());
            long nowTimeStamp = Base.TimeStamp.GetUtcNowTimeStampLong();
            nowTimeStamp = nowTimeStamp - Singleton<GameManager>.Instance.heroDataPool.GetSystemTimeOff(false);
            long zoneOff = -Base.TimeStamp.GetTimeUtcOffset() - Singleton<GameManager>.Instance.heroDataPool.ServerZone;
            nowTimeStamp = nowTimeStamp + zoneOff;
            DateTime temp = Base.TimeStamp.StampToDateTime(nowTimeStamp.ToString());
            
            this.m_fDeadLineTimes = (int)(endTime - temp).TotalSeconds;
            m_fCountDownBeginTime = Time.realtimeSinceStartup;
            RefreshEMoney();
            SetData();
            isRequestingData = false;
        }

        private void ActivitySecretShopUpdateItemHandler()
        {
            RefreshEMoney();
            SetData();
        }

        /// <summary>
        /// Operation 1 opens the item tip and operation 2 starts a purchase; other values are
        /// ignored.
        /// </summary>
        private void MarketSecretShopItemClickHandler(ActivitySecretShopItemCellView itemCellVIew, int nOperation)
        {
            switch (nOperation)
            {
                case 1:
                    ND.OpenTip(itemCellVIew.ItemInfo);
                    break;
                case 2:
                    Buy(itemCellVIew.ShopItemInfo);
                    break;
            }
        }
        #endregion
    }
}

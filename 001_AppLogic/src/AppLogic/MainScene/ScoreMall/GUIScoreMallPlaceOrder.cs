/*
 * Drives the order-confirmation window of the score mall. Init resets the UI and records whether
 * server-list data is loaded. LateUpdate then either starts one coroutine to load it, or calls
 * Initalize once the data is ready; Initalize parses the item id, looks up the shop item, shows it
 * and queries how it will be received. A game item (type 0) needs a game role whose id lives in
 * the shared cachedVirtualId, and a physical item (type 1) needs a recipient whose id is kept in
 * m_nRealId. Replies arrive through the three message listeners, which fill the panel and swap the
 * not-available button for the buy button. Confirming sends the exchange request, and a successful
 * reply opens the success window.
 */
using AppLogic.MainScene.ScoreMall;
using System.Collections;
// 创建订单 积分商城
namespace AppLogic.MainScene.ScoreMall
{
    public class GUIScoreMallPlaceOrder : GUIBaseWindow
    {
        /// <summary>
        /// Only one of these two buttons is visible at a time. ResetUI shows the not-available
        /// button, and ShowReceiveWay swaps in the buy button once a consignee is shown.
        /// </summary>
        public UnityEngine.UI.Button btnBuy;
		public UnityEngine.UI.Button btnNotAvaliable;
		
		public UnityEngine.UI.Text txtItemScore;
		public UnityEngine.UI.Text txtItemScoreBottom;
		public UnityEngine.UI.Text txtMyScore;

		//icon
		public ImageLoading imgItem;
		public UnityEngine.UI.Text txtItemName;
		public UnityEngine.UI.Text txtItemAmount;

		/// <summary>
		/// The add panels show when no consignee of the item's kind exists, and the change panels
		/// show when one exists. ConfirmBuyNotAvaliable reads the add panels' activeSelf to pick
		/// its tip.
		/// </summary>
		public UnityEngine.GameObject addRealAddress;
		public UnityEngine.GameObject addVirtualActor;
		public UnityEngine.GameObject changeRealAddress;
		public UnityEngine.GameObject changeVirtualActor;

		//actor
		public UnityEngine.UI.Text txtVirtualCharacterName;
		public UnityEngine.UI.Text txtVirtualPassportAccount;
		public UnityEngine.UI.Text txtVirtualServerVersion;
		public UnityEngine.UI.Text txtVirtualServerSection;
		public UnityEngine.UI.Text txtVirtualServerName;

        //address
        public UnityEngine.UI.Text txtRealName;
        public UnityEngine.UI.Text txtRealTel;
        public UnityEngine.UI.Text txtRealAddress;

        /// <summary>
        /// Covers the receive-way area while consignee data is requested. Its 20-second timeout
        /// calls LoadReceiveWayTimeOut, which reveals the retry button.
        /// </summary>
        public MyGUI.GUICtrl.CtrlWaitLock ctrlWaitLock;
        public UnityEngine.UI.Button btnRetryLoadReceiveWay;

		/// <summary>
		/// Selects which add or change panel ShowReceiveWay turns on.
		/// </summary>
		private enum ShowReceiveType{
			NoRealAddress = 0,
			NoVirtualActor,
			ShowRealAddress,
			ShowVirtualActor
		}

        private ScoreMallShopItemData m_shopItem;
		private DataConfig.AppItem m_itemDef;
		/// <summary>
		/// -1 means no recipient is chosen. It is reset in ResetUI and set from cachedRealId or
		/// from the consignee message. It is copied into the shared cachedRealId only after a
		/// successful exchange.
		/// </summary>
		private long m_nRealId = -1;

		private string strPassportName;

		void Awake(){
			// OnDestroy removes exactly these three listeners, so any handler added here needs a
			// matching removal there.
			MessageHelper.AddListener<int, long>(MessageName.ScoreMallPlaceOrderConsigneeReceive, ScoreMallPlaceOrderConsigneeReceiveHandler);//有东西发生改变就重新拿
			MessageHelper.AddListener<NetMsg.MsgExchangeIntegralItemS2C.returnCode>(MessageName.IntegralExchangeSuccess, IntegralExchangeSuccessHandler);//兑换返回消息
			MessageHelper.AddListener<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive, ScoreMallRoleInfoReceiveHandler);
		}

		void OnDestroy(){
			MessageHelper.RemoveListener<int, long>(MessageName.ScoreMallPlaceOrderConsigneeReceive, ScoreMallPlaceOrderConsigneeReceiveHandler);
			MessageHelper.RemoveListener<NetMsg.MsgExchangeIntegralItemS2C.returnCode>(MessageName.IntegralExchangeSuccess, IntegralExchangeSuccessHandler);
			MessageHelper.RemoveListener<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive, ScoreMallRoleInfoReceiveHandler);
		}

		/// <summary>
		/// Both flags are cleared by Init, so the loading coroutine starts at most once per Init.
		/// Because Initalize sets m_isUIready first, it also runs only once per Init unless Retry
		/// calls it again.
		/// </summary>
		private void LateUpdate()
		{
			if(!this._isServerDataLoaded)
			{
				if(!this._isTryLoadServerData)
				{
					this._isTryLoadServerData = true;
					StartCoroutine(RefetchList());
				}
			}
            else if (!m_isUIready)
            {
                Initalize(m_initInfo, m_bIsReturn);
            }
		}

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // ResetUI sets m_isUIready to false, which is what lets LateUpdate run Initalize again
            // for this opening.
            ResetUI();
            _isTryLoadServerData = false;
            // If the server list is already loaded, LateUpdate skips the coroutine and goes
            // straight to Initalize.
            _isServerDataLoaded = GameManager.Get().serverListData.IsDataLoaded;
            // The arguments are stored because Initalize runs later, from LateUpdate, not here.
            m_initInfo = initInfo;
            m_bIsReturn = bIsReturn;
            base.Init(initInfo, bIsReturn);
        }

		bool _isServerDataLoaded = false;
		bool _isTryLoadServerData = false;

		/// <summary>
		/// Shows a wait dialog, waits for the game server info to finish loading, then closes the
		/// dialog and marks the data as loaded. With no GameManager instance the flag stays false,
		/// and since the try flag is already set, LateUpdate does not start it again until the next
		/// Init.
		/// </summary>
		private IEnumerator RefetchList()
        {
            GameManager gameMgr = GameManager.Instance;
            if (gameMgr != null)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(20028, 20029, null, 20, 1);
                yield return StartCoroutine(gameMgr.serverConfigXML.LoadGameServerInfo());
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
				this._isServerDataLoaded = true;
            }
        }

		/// <summary>
		/// A type of 0 reports a game role and 1 reports a recipient. Messages whose type does not
		/// match the current item's type only close the wait lock. An id below 0 means the user has
		/// no consignee of that kind.
		/// </summary>
		private void ScoreMallPlaceOrderConsigneeReceiveHandler(int type, long id)
        {
			if (m_shopItem == null)
            {
				return;
			}

			ctrlWaitLock.Close (false);

			if (type == 0 && m_shopItem.type == 0) {//修改了游戏角色
				//更新收获方式
                if (id < 0)
                {
					// Clearing the shared id stops ConfirmBuy from offering the exchange until a
					// role is chosen.
					AppManager.Get().integralData.cachedVirtualId = -1;
					ShowReceiveWay (ShowReceiveType.NoVirtualActor);
				} else {
					AppManager.Get().integralData.cachedVirtualId = id;
					ShowReceiveWay (ShowReceiveType.ShowVirtualActor);

					ConsigneeVirtualData cvdata = AppManager.Get().integralData.GetConsigneeVirtualDataById (id);
					txtVirtualPassportAccount.text = SecuredAccountName(cvdata.passport_account);
					txtVirtualServerVersion.text = GetVersionName (cvdata);
					txtVirtualServerSection.text = GetSectionName (cvdata);
					txtVirtualServerName.text = GetServerName (cvdata);
                    // The character name is not in the consignee data; it arrives later through
                    // ScoreMallRoleInfoReceiveHandler.
                    AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryRoleInfoC2S(cvdata.game_type, cvdata.server_id, cvdata.passport_account);
				}
			} else if (type == 1 && m_shopItem.type == 1) {//修改了实物收件人
				//更新收获方式
				if (id < 0) {
					ShowReceiveWay(ShowReceiveType.NoRealAddress);
				} else {
					// Only kept locally here; the shared cachedRealId changes only after a
					// successful exchange.
					m_nRealId = id;
					ShowReceiveWay (ShowReceiveType.ShowRealAddress);

					ConsigneeRealData cdata = AppManager.Get().integralData.GetConsigneeRealDataById(id);
					txtRealName.text = cdata.name;
					txtRealTel.text = cdata.phone;
					txtRealAddress.text = cdata.addr;
				}
			}
		}

		//兑换返回消息
		private void IntegralExchangeSuccessHandler(NetMsg.MsgExchangeIntegralItemS2C.returnCode rtCode)
        {
			// Closes the wait dialog opened in ConfirmBuyOkCancelCallback, whatever the result.
			ND.CloseWait ();
			switch (rtCode) {
			case NetMsg.MsgExchangeIntegralItemS2C.returnCode.OK://兑换成功
				ND.ShowTip (ND.GET_STR (20077));
				// For game items the role id is already shared. For physical items, the chosen
				// recipient id is stored so the success window and later openings of this window
				// use it.
				if (m_shopItem.type == 0 && AppManager.Get ().integralData.cachedVirtualId >= 0) {
					
				} else if (m_shopItem.type == 1 && m_nRealId >= 0) {
					AppManager.Get().integralData.cachedRealId = m_nRealId;
				}

				// The success window gets empty init info and reads the cached shop item and
				// consignee ids from the shared integral data instead.
				CppMsg.CppMsgStrInfo cachedInfo = new CppMsg.CppMsgStrInfo();
				AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallExchangeSuccess, cachedInfo, AppMainScene.EnumSubDlgAppCommon.ScoreMall, false);
				break;
            case NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SATISFIED_LIMIT:
                // The limit tip depends on the item's personalResetType. Values 1, 2 and 3 each
                // have their own string, and 0 or any unknown value share one.
                switch (m_shopItem.personalResetType)
                {
                    case 1:
                        ND.ShowTip(ND.GET_STR(20132));
                        break;
                    case 2:
                        ND.ShowTip(ND.GET_STR(20133));
                        break;
                    case 3:
                        ND.ShowTip(ND.GET_STR(20134));
                        break;
                    case 0:
                        ND.ShowTip(ND.GET_STR(20135));
                        break;
                    default:
                        ND.ShowTip(ND.GET_STR(20135));
                        break;
                }
				
				break;
			case NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL://积分不够
				ND.ShowTip(ND.GET_STR(20075));
				break;
			case NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SUFFICIENT_SUPPLY://没货
				ND.ShowTip(ND.GET_STR(20102));
				break;
			case NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM://没该物品
				ND.ShowTip(ND.GET_STR(20074));
				break;
			case NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME://未知的原因
				ND.ShowTip(ND.GET_STR(20095));
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Acts only for game items and only for role info with a non-null info block. The lock is
		/// closed, the name is set, and the consignee fields are refreshed when a role id is
		/// cached. SendQueryReceiveWay also calls this directly when the role info is already
		/// cached.
		/// </summary>
		private void ScoreMallRoleInfoReceiveHandler(RoleInfoXml roleInfo)
        {
			if (m_shopItem.type == 0 && roleInfo != null && roleInfo.info != null) {
				ctrlWaitLock.Close (false);
				txtVirtualCharacterName.text = roleInfo.info.strName;
				if (AppManager.Get ().integralData.cachedVirtualId >= 0) {
					ConsigneeVirtualData cvdata = AppManager.Get().integralData.GetConsigneeVirtualDataById(AppManager.Get().integralData.cachedVirtualId);
					txtVirtualPassportAccount.text = SecuredAccountName(cvdata.passport_account);
					txtVirtualServerVersion.text = GetVersionName (cvdata);
					txtVirtualServerSection.text = GetSectionName (cvdata);
					txtVirtualServerName.text = GetServerName (cvdata);
				}
			}
		}

        // buttons
        public override void BtnReturnClick()
        {
            StopCoroutine(RefetchList());
            CppMsg.CppMsgStrInfo _strInfo = new CppMsg.CppMsgStrInfo();
            // The marker string goes to the score mall window as its init info when it reopens.
            _strInfo.infos.Add("ReturnFromPlaceOrder");
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMall, _strInfo, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn, false);
        }

		public void AddRealAddress()
        {
            // The edit windows open with no init info and use this window as their return target,
            // so coming back takes the bIsReturn path in Initalize.
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallEditAddress, null, AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder, false);
        }

		public void AddVirtualActor()
        {
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallEditActor, null, AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder, false);
		}

		public void ChangeRealAddress()
        {
            CppMsg.CppMsgStrInfo _strInfo = new CppMsg.CppMsgStrInfo();
			// Builds text such as "ConsigneeID 42", or "ConsigneeID -1" when no recipient is
			// chosen.
			_strInfo.infos.Add("ConsigneeID " + m_nRealId);
			AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallEditAddress, _strInfo, AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder, false);
        }

		public void ChangeVirtualActor()
        {
            CppMsg.CppMsgStrInfo _strInfo = new CppMsg.CppMsgStrInfo();
			_strInfo.infos.Add("ConsigneeID " + AppManager.Get().integralData.cachedVirtualId);
			AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallEditActor, _strInfo, AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder, false);
		}

		/// <summary>
		/// Prompts only when a consignee of the item's kind exists; otherwise it does nothing. Both
		/// branches format the item name into the same localized confirmation text, and physical
		/// items fall back to the raw id.
		/// </summary>
		public void ConfirmBuy()
        {
			if (m_shopItem != null) {
				if (m_shopItem.type == 0) {
					if (AppManager.Get ().integralData.cachedVirtualId >= 0) {//有角色
						Item item = new Item();
						item.Create(9999, m_shopItem.idItem);
						ND.ShowOkCancel (string.Format (ND.GET_STR (20115), item.MonsterName), new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack (ConfirmBuyOkCancelCallback));
					}
				} else if (m_shopItem.type == 1) {
					if (m_nRealId >= 0) {//有收件人
						DataConfig.AppItem itemDef = GameContents.Get ().appItemConfig.GetItemById (m_shopItem.idItem);
						string itemName = itemDef != null ? itemDef.name : m_shopItem.idItem.ToString ();
						ND.ShowOkCancel (string.Format (ND.GET_STR (20115), itemName), new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack (ConfirmBuyOkCancelCallback));
					}
				}
			}
        }

		//购买提示回调
		private void ConfirmBuyOkCancelCallback(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
			// Cancel does nothing. On Ok, the consignee id sent is cachedVirtualId for game items
			// and m_nRealId for physical items. ExchangeTimeoutCallback handles the case where no
			// reply arrives.
			if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok && m_shopItem != null) {
				if (m_shopItem.type == 0) {
					ND.ShowWaitWithTimeoutCallback (ND.GET_STR (20103), new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack (ExchangeTimeoutCallback));
					AppLogic.MainScene.Integral.MsgIntegral.SendMsgExchangeIntegralItemC2S(m_shopItem.type, m_shopItem.idItem, AppManager.Get().integralData.cachedVirtualId);//发消息去兑换
				} else if (m_shopItem.type == 1) {
					ND.ShowWaitWithTimeoutCallback (ND.GET_STR (20103), new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack (ExchangeTimeoutCallback));
					AppLogic.MainScene.Integral.MsgIntegral.SendMsgExchangeIntegralItemC2S(m_shopItem.type, m_shopItem.idItem, m_nRealId);//发消息去兑换
				}
			}
		}

		/// <summary>
		/// Shows the tip for the panel that is missing; if neither add panel is visible, it shows
		/// nothing.
		/// </summary>
		public void ConfirmBuyNotAvaliable()
        {
			if (addRealAddress.activeSelf) {
				ND.ShowTip(ND.GET_STR(20114));
			} else if (addVirtualActor.activeSelf) {
				ND.ShowTip(ND.GET_STR(20113));
			}
		}

        public void Retry()
        {
            // Reruns initialization with the stored arguments. After a return, this only
            // re-queries for the current m_shopItem.
            Initalize(m_initInfo, m_bIsReturn);
        }

		void ResetUI()
        {
            // Marking the UI as not ready is what makes LateUpdate call Initalize after Init.
            m_isUIready = false;

            // Any earlier lock is closed before a new one starts, so only one 20-second timer is
            // running.
            ctrlWaitLock.Close(false);
            //加等待记录，默认20秒，如果到时候没有拉到数据，则提示＋retry button
            ctrlWaitLock.ShowMsg(20131, 0, LoadReceiveWayTimeOut, 20f, 1f);

			m_nRealId = -1;
			txtVirtualPassportAccount.text = string.Empty;
			txtVirtualCharacterName.text = string.Empty;
			txtVirtualServerName.text = string.Empty;
			txtVirtualServerSection.text = string.Empty;
			txtVirtualServerVersion.text = string.Empty;
			
			txtRealName.text = string.Empty;
			txtRealTel.text = string.Empty;
			txtRealAddress.text = string.Empty;
			
			// The window always starts unable to buy. A consignee reply or a cached consignee then
			// switches it to the buy button.
			btnNotAvaliable.gameObject.SetActive(true);
			btnBuy.gameObject.SetActive(false);
			addRealAddress.SetActive (false);
			addVirtualActor.SetActive (false);
			changeRealAddress.SetActive (false);
			changeVirtualActor.SetActive (false);

            btnRetryLoadReceiveWay.gameObject.SetActive(false);

			imgItem.SetNull ();
		}

        void Initalize(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // This is set before any work, so an exception below does not make LateUpdate call
            // Initalize again every frame.
            m_isUIready = true;

            // Coming back from an edit window keeps the item already loaded and only refreshes the
            // display and the consignee.
            if (bIsReturn)
            {
                if (m_shopItem != null)
                {
                    FlushItem(m_shopItem);
                    SendQueryReceiveWay();
                }
                return;
            }

			if (initInfo != null && initInfo.infos.Count > 0)
            {
                try
                {
                    strPassportName = MainScene.Passport.PassportInfoMgr.Get().GetCurrPassportName();

                    // The first init entry must be the item id as text. uint.Parse throws on bad
                    // or out-of-range text; the catch below logs it, and the window stays in its
                    // reset state.
                    uint uItemIdx = uint.Parse(initInfo.infos[0]);

					//小窗口，屏蔽过期和0库存的物品
					txtMyScore.text = AppManager.Get().integralData.iTotalIntegral.ToString();
					// The result is null when no item matches the id and the filter, which leaves
					// the window in its reset state.
					m_shopItem = AppManager.Get().integralData.GetShopItemByIdItem(uItemIdx, GUIScoreMall.isScoreAbleItemCheck);
					
                    if (m_shopItem != null)
                    {
                        FlushItem(m_shopItem);
                        SendQueryReceiveWay();
                    }
                }
                catch (System.Exception e)
                {
                    LogModule.LogDebug("GUIScoreMallPlaceOrder initalizing problem:{0} stack:{1}", e.ToString(), e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Callers always pass m_shopItem, and the body reads the field directly.
        /// </summary>
        void FlushItem(ScoreMallShopItemData shopItem)
        {
			imgItem.SetNull ();

			if (m_shopItem != null) {
				switch(m_shopItem.type){
				case 0://游戏道具
					DataConfig.ItemType itemInfo = ND.GetItemInfoByTypeId(m_shopItem.idItem);
					txtItemScore.text = m_shopItem.integral.ToString();
					txtItemScoreBottom.text = m_shopItem.integral.ToString();
					imgItem.SetItemImage (m_shopItem.idItem);
					if (itemInfo != null) {
						txtItemName.text = itemInfo.szName;
					} else {
						txtItemName.text = m_shopItem.idItem.ToString ();
					}
					
					break;
				case 1://实物
					m_itemDef = GameContents.Get().appItemConfig.GetItemById(m_shopItem.idItem);
					txtItemScore.text = m_shopItem.integral.ToString();
					txtItemScoreBottom.text =  m_shopItem.integral.ToString();
					if (m_itemDef != null) {
						txtItemName.text = m_itemDef.name;
						// Uses the large image when the config has one, and falls back to the
						// normal path when path_big is empty.
						string imgPath = m_itemDef.path_big;
						if (string.IsNullOrEmpty (imgPath)) {
							imgPath = m_itemDef.path;
						}
						imgItem.SetImage (imgPath);
					} else {
						txtItemName.text = m_shopItem.idItem.ToString ();
					}

					break;
				}
			}
		}

		//显示收货方式
		void ShowReceiveWay(ShowReceiveType type){
			switch(type){
			case ShowReceiveType.NoRealAddress:
				btnNotAvaliable.gameObject.SetActive(true);
				btnBuy.gameObject.SetActive(false);
				addRealAddress.SetActive (true);
				break;
			case ShowReceiveType.NoVirtualActor:
				btnNotAvaliable.gameObject.SetActive(true);
				btnBuy.gameObject.SetActive(false);
				addVirtualActor.SetActive (true);
				break;
			case ShowReceiveType.ShowRealAddress:
				btnNotAvaliable.gameObject.SetActive(false);
				btnBuy.gameObject.SetActive(true);
				changeRealAddress.SetActive (true);
				break;
			case ShowReceiveType.ShowVirtualActor:
				btnNotAvaliable.gameObject.SetActive(false);
				btnBuy.gameObject.SetActive(true);
				changeVirtualActor.SetActive (true);
				break;
			}
		}

		/// <summary>
		/// Uses consignee data that is already cached when it can. Otherwise it sends a query, and
		/// ScoreMallPlaceOrderConsigneeReceiveHandler fills the panel and closes the lock when the
		/// reply arrives.
		/// </summary>
		void SendQueryReceiveWay()
        {
            if (m_shopItem == null)
            {
                return;
            }

            btnRetryLoadReceiveWay.gameObject.SetActive(false);

			if (m_shopItem.type == 0) {
				// Restarts the 20-second wait lock for this query, which also covers Retry and the
				// return path.
				ctrlWaitLock.ShowMsg(20131, 0, LoadReceiveWayTimeOut, 20f, 1f);
				if (AppManager.Get ().integralData.cachedVirtualId >= 0) {
					// The role id is known but its data is not cached yet, so the consignee list
					// is fetched again.
					if (AppManager.Get ().integralData.GetConsigneeVirtualDataById (AppManager.Get ().integralData.cachedVirtualId) == null) {
						AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralConsigneeVirtual();//发消息拉
					} else {
						ShowReceiveWay (ShowReceiveType.ShowVirtualActor);
						ConsigneeVirtualData cvdata = AppManager.Get ().integralData.GetConsigneeVirtualDataById (AppManager.Get ().integralData.cachedVirtualId);
						txtVirtualPassportAccount.text = SecuredAccountName(cvdata.passport_account);
						txtVirtualServerVersion.text = GetVersionName (cvdata);
						txtVirtualServerSection.text = GetSectionName (cvdata);
						txtVirtualServerName.text = GetServerName (cvdata);

						RoleInfoXml roleInfo = AppManager.Get ().integralData.GetRoleInfo (cvdata.passport_account);
						if (roleInfo != null && roleInfo.info != null) {
							// Reusing the handler for cached role info also closes the wait lock.
							ScoreMallRoleInfoReceiveHandler (roleInfo);
						} else {
                            AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryRoleInfoC2S(cvdata.game_type, cvdata.server_id, cvdata.passport_account);
						}
					}
				} else {//还没拉数据
					AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralConsigneeVirtual();//发消息拉
				}
			} else if (m_shopItem.type == 1) {
				ctrlWaitLock.ShowMsg(20131, 0, LoadReceiveWayTimeOut, 20f, 1f);
				if (AppManager.Get ().integralData.cachedRealId >= 0) {
					// Starts from the recipient used in the last successful physical exchange.
					m_nRealId = AppManager.Get().integralData.cachedRealId;
					ConsigneeRealData cdata = AppManager.Get ().integralData.GetConsigneeRealDataById (m_nRealId);
					if (cdata == null) {
						AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralConsigneeReal();//发消息拉
					} else {
                        ctrlWaitLock.Close(false);//在请求到有收获地址方式的时候，才取消等待，显示
						ShowReceiveWay (ShowReceiveType.ShowRealAddress);
						txtRealName.text = cdata.name;
						txtRealTel.text = cdata.phone;
						txtRealAddress.text = cdata.addr;
					}
				} else {
					AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralConsigneeReal();//发消息拉
				}
			}
		}

		/// <summary>
		/// Returns the same "type/section/server" string that the three lookups below give one
		/// piece at a time.
		/// </summary>
		private string GetServerInfo(ConsigneeVirtualData cvdata){
			string gameType = cvdata.game_type.ToString();
			if (cvdata.game_type == 1) {
				gameType = ND.GET_STR (20082);
			} else if (cvdata.game_type == 2) {
				gameType = ND.GET_STR (20083);
			} else if (cvdata.game_type == 3) {
				gameType = ND.GET_STR (20084);
			} else if (cvdata.game_type == 5) {
				gameType = ND.GET_STR (20085);
			}
			
			string sectionMsg = cvdata.region_id.ToString();
			Data.MySectionXmlData sectionData = GameManager.Get().serverListData.GetSectionByServerParentKey (cvdata.region_id);
			if (sectionData != null) {
				sectionMsg = sectionData.name;
			}
			
			string serverMsg = cvdata.server_id.ToString();
			Data.MyServerXmlData serverData = GameManager.Get().serverListData.GetServerByKey (cvdata.server_id);
			if (serverData != null) {
				serverMsg = serverData.name;
			}
			
			return gameType + "/" + sectionMsg + "/" + serverMsg;
		}

		/// <summary>
		/// Game types 1, 2, 3 and 5 map to localized strings; any other value is shown as its
		/// number.
		/// </summary>
		private string GetVersionName(ConsigneeVirtualData cvdata){
			string gameType = cvdata.game_type.ToString();
			if (cvdata.game_type == 1) {
				gameType = ND.GET_STR (20082);
			} else if (cvdata.game_type == 2) {
				gameType = ND.GET_STR (20083);
			} else if (cvdata.game_type == 3) {
				gameType = ND.GET_STR (20084);
			} else if (cvdata.game_type == 5) {
				gameType = ND.GET_STR (20085);
			}
			return gameType;
		}

		/// <summary>
		/// Looks up the section name by region_id and falls back to the numeric region id when it
		/// is not found.
		/// </summary>
		private string GetSectionName(ConsigneeVirtualData cvdata){
			string sectionMsg = cvdata.region_id.ToString();
			Data.MySectionXmlData sectionData = GameManager.Get().serverListData.GetSectionByServerParentKey (cvdata.region_id);
			if (sectionData != null) {
				sectionMsg = sectionData.name;
			}
			return sectionMsg;
		}

		/// <summary>
		/// Looks up the server name by server_id and falls back to the numeric id when it is not
		/// found.
		/// </summary>
		private string GetServerName(ConsigneeVirtualData cvdata){
			string serverMsg = cvdata.server_id.ToString();
			Data.MyServerXmlData serverData = GameManager.Get().serverListData.GetServerByKey (cvdata.server_id);
			if (serverData != null) {
				serverMsg = serverData.name;
			}
			return serverMsg;
		}

		/// <summary>
		/// Keeps the first two and last two characters and replaces the rest with '*'. For example,
		/// "abcdefg" (7 characters) becomes "ab***fg". Names of 4 characters or fewer are returned
		/// unchanged, and name must not be null.
		/// </summary>
		private string SecuredAccountName(string name){
			int lenth = name.Length;
			if (lenth > 4) {
				string strHead = name.Substring(0, 2);
				string strTail = name.Substring(lenth-2, 2);
				System.Text.StringBuilder str = new System.Text.StringBuilder(strHead);
				str.Append('*', lenth-4);
				str.Append(strTail);
				return str.ToString();
			} else {
				return name;
			}
		}

		/// <summary>
		/// Runs when no exchange reply arrives before the wait dialog times out: it shows a tip and
		/// closes the wait.
		/// </summary>
		private void ExchangeTimeoutCallback(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumresult){
			ND.ShowTip (ND.GET_STR (20080));
			ND.CloseWait ();
		}

		private void LoadReceiveWayTimeOut(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumresult){
			// Lets the user rerun Initalize through Retry after the consignee query times out.
			btnRetryLoadReceiveWay.gameObject.SetActive (true);
		}

        /// <summary>
        /// Set by Init and read by the deferred Initalize in LateUpdate and by Retry.
        /// </summary>
        private CppMsg.CppMsgStrInfo m_initInfo = null;
        private bool m_bIsReturn = false;
        private bool m_isUIready = false;
    }
}

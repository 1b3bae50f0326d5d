/*
 * Shows the result screen after a score mall exchange. Init clears every field and panel, then
 * reads the shop item cached in the shared integral data and fills in its icon, name and cost. The
 * item's type picks the branch: type 0 (game item) shows the virtual panel with the chosen game
 * role, and type 1 (physical item) shows the real panel with the chosen recipient. Both consignees
 * are looked up by ids cached in the shared integral data. It also re-requests the shop page the
 * item came from, and ConfirmClicked returns to the score mall list.
 */
namespace AppLogic.MainScene.ScoreMall
{
    // 成功兑换 积分商城
    public class GUIScoreMallExchangeSuccess : GUIBaseWindow
    {
		public ImageLoading imgItem;
		public UnityEngine.UI.Text txtName;
		public UnityEngine.UI.Text txtCost;
		public UnityEngine.UI.Text txtNum;

		/// <summary>
		/// Reset hides all four panels; Init then turns on only the top panel and body panel that
		/// match the item type.
		/// </summary>
		public UnityEngine.GameObject panelRealSuccessTopPanel;
		public UnityEngine.GameObject panelVirtualSuccessTopPanel;
		public UnityEngine.GameObject panelReal;
		public UnityEngine.GameObject panelVirtual;

		public UnityEngine.UI.Text txtRealName;
		public UnityEngine.UI.Text txtRealTel;
		public UnityEngine.UI.Text txtRealAddress;

		public UnityEngine.UI.Text txtVirtualPassport;
		public UnityEngine.UI.Text txtVirtualName;
		public UnityEngine.UI.Text txtVirtualServerInfo;

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            base.Init(initInfo, bIsReturn);
			//clear
			Reset();

            ScoreMallShopItemData shopItem = AppManager.Get().integralData.cachedShopItemData;
            if (shopItem != null)
            { // 兑换的道具 
                //net, cached shop page
                QueryShopItemAtThatPage(shopItem);
                // Types other than 0 and 1 leave the image and name empty, but the cost below is
                // still shown.
                switch (shopItem.type)
                {
                    case 0: // 游戏道具
                        Item item = new Item();
                        // Builds a temporary Item from the shop item id only to read its image
                        // type and display name.
                        item.Create(9999, shopItem.idItem);
						imgItem.SetItemImage(item.m_idItemType);
						txtName.text = item.MonsterName;
                        break;
                    case 1: // app实物
                        DataConfig.AppItem itemPic = GameContents.Get().appItemConfig.GetItemById(shopItem.idItem);
                        if (itemPic != null)
                        {
                            //image
							imgItem.SetImage(itemPic.path);
							txtName.text = itemPic.name;
                        }
                        else
                        {
							// When the config has no entry for the id, the raw id is shown as the
							// name.
							txtName.text = shopItem.idItem.ToString();
                        }
                        break;
                    default:
                        break;
                }
				txtCost.text = shopItem.integral.ToString();

				//virtual
				if (shopItem.type  == 0) {
					panelVirtual.SetActive (true);
					panelVirtualSuccessTopPanel.SetActive (true);
					// The role was chosen on the place-order screen and is found by the id cached
					// in the shared integral data.
					ConsigneeVirtualData cvd = AppManager.Get().integralData.GetConsigneeVirtualDataById(AppManager.Get().integralData.cachedVirtualId);
                    txtVirtualPassport.text = cvd.passport_account;
					txtVirtualServerInfo.text = GetServerInfo (cvd);
					RoleInfoXml roleInfo = AppManager.Get ().integralData.GetRoleInfo (cvd.passport_account);
					// The role name is filled only if role info for this passport account is
					// already cached; otherwise that field stays empty.
					if (roleInfo != null && roleInfo.info != null) {
						txtVirtualName.text = roleInfo.info.strName;
					}
				} else if (shopItem.type == 1) {
					panelReal.SetActive (true);
					panelRealSuccessTopPanel.SetActive (true);
					// The place-order window copies its recipient id into cachedRealId just before
					// it opens this window.
					ConsigneeRealData crd = AppManager.Get().integralData.GetConsigneeRealDataById(AppManager.Get().integralData.cachedRealId);
					txtRealName.text = crd.name;
					txtRealTel.text = crd.phone;
					txtRealAddress.text = crd.addr;
				}
			}
        }

        //Load
        private void QueryShopItemAtThatPage(ScoreMallShopItemData shopItem)
        {
            // Asks for the page at the item's stored page index, with a fixed page size of 6.
            AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralShopItemC2S(shopItem.iPageIndex, 6);
        }

		public void ConfirmClicked()
        {
            //确定倒回积分兑换列表
            CppMsg.CppMsgStrInfo _strInfo = new CppMsg.CppMsgStrInfo();
			// The marker string goes to the score mall window as its init info.
			_strInfo.infos.Add("ShowItemDetailCallbackFromExchangeSuccess");
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMall, _strInfo, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn, false);
        }

		private void Reset()
        {
			imgItem.SetNull();
			txtName.text = string.Empty;
			txtCost.text = string.Empty;
			
			txtRealName.text = string.Empty;
			txtRealTel.text = string.Empty;
			txtRealAddress.text = string.Empty;

			txtVirtualPassport.text = string.Empty;
			txtVirtualName.text = string.Empty;
			txtVirtualServerInfo.text = string.Empty;

			panelRealSuccessTopPanel.SetActive (false);
			panelVirtualSuccessTopPanel.SetActive (false);
			panelReal.SetActive (false);
			panelVirtual.SetActive (false);
		}

		/// <summary>
		/// Joins game type, section and server as "type/section/server". Game types 1, 2, 3 and 5
		/// map to localized strings, and any other type stays a number. The section and server
		/// names fall back to their numeric ids when the lookup finds nothing. For example, type 4
		/// with an unknown region 12 and a found server named "S1" gives "4/12/S1".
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
    }
}

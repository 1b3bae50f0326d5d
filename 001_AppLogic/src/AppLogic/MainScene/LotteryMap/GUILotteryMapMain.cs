/*
 * Runs the treasure-map lottery window. Init resets the panels and queries the server for map
 * information, and the RefreshMapPanel message then has SetMapListPanel build mapInfoDic from
 * integralData and fill the map list. Clicking a map records mapID. Opening a box checks the
 * player's integral and may ask for confirmation on the most expensive map before it shows the map
 * panel, where a box click sends the lottery request. The GetLotteryResult message shows the prize
 * panel and arms an integral count-up that the next Init plays. isReceve marks that a prize
 * arrived in the current round, and each Init clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MyGUI.GUICtrl;
using MyGUI.CommonDlg;
using AppLogic.MainScene.Integral;
using System;

namespace AppLogic.MainScene.LotteryMap
{
    class GUILotteryMapMain : GUIBaseWindow
	{
		public Text integralText;//积分数量文本
        public LotteryMapPanel lotteryMapPanel;//藏宝图的点击panel
        public LotteryOpenBoxPanel openBoxPanel;//开宝箱的panel
        public Button openLotteryBtn;//抽取藏宝图的按钮
        public MapsContent mapsContent;//地图列表的panel
        public Text btnIntegralText;//抽取按钮所消耗的积分
		public GameObject noteObj;//规则说明界面
        public CtrlWaitLock waitLock;//等待隔离
        public MapItem lastItem;//上次选择的地图
		public CtrlWaitLock loadingImgLock;//下载图片时的锁定界面
        /// <summary>
        /// 1-based index of the selected map in the list. MapsContent reselects the item with this
        /// index after each rebuild, so the first map is selected by default.
        /// </summary>
        public int mapIndex = 1;

		private IntegralData integralData;
		private uint mapID;//当前要抽的地图
		private Dictionary<uint,TreasureMapsInfo> mapInfoDic;//保存地图信息的字典
		/// <summary>
		/// Largest map cost met in BuildMapDic, which only ever raises it. A map costing this much
		/// or more asks for confirmation before its panel opens.
		/// </summary>
		private uint hightestCost;//抽奖所需积分最高的地图
		/// <summary>
		/// Integral before the last win, used as the starting value of the count-up that Init
		/// plays.
		/// </summary>
		private long lastIntegral;//用于积分增长
		/// <summary>
		/// Set by a winning result and consumed by the next Init.
		/// </summary>
		private bool isShowPlus;//是否显示积分增加动画
		private float intervalTime = 0.2f;
		private float lastTime;
        /// <summary>
        /// True once a successful result has arrived in this round. It blocks further lottery
        /// requests and changes the network-settings prompt, and Init clears it.
        /// </summary>
        private bool isReceve;

		private void Awake()
		{
			// Both handlers are driven by messages, and OnDestroy unregisters them.
			MessageHelper.AddListener(MessageName.RefreshMapPanel, SetMapListPanel);
			MessageHelper.AddListener(MessageName.GetLotteryResult, ShowOpenBoxPanel);
		}

		void OnDestroy()
		{
			MessageHelper.RemoveListener(MessageName.RefreshMapPanel, SetMapListPanel);
			MessageHelper.RemoveListener(MessageName.GetLotteryResult, ShowOpenBoxPanel);
		}

		public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
		{
			base.Init(initInfo, bIsReturn);

            // This handler is removed before being added on every Init, so repeated rounds keep
            // a single subscription.
            TextureManager.Instance.onlyWifiCallBack -= OnlyWifiState;
            TextureManager.Instance.onlyWifiCallBack += OnlyWifiState;
            isReceve = false;

			integralData = Singleton<AppManager>.Get().integralData;
			lotteryMapPanel.gameObject.SetActive(false);
			openBoxPanel.gameObject.SetActive(false);

			btnIntegralText.gameObject.SetActive(false);
			mapsContent.gameObject.SetActive(false);
			loadingImgLock.Close(false);

			OnNoteClose();
            waitLock.Close(false);
			// After a win, the label counts up from the pre-win value to the new total; otherwise
			// the total is shown directly. The flag is cleared so that only the first Init after a
			// win animates.
			if (isShowPlus)
			{
				integralText.GetComponent<LotteryIntegralPlus>().StartPlus(lastIntegral, integralData.lotResultData.integral);
				isShowPlus = false;
			}
			else
			{
				integralText.text = string.Format(ND.GET_STR(ND.UI_LOTTERY_INTEGRAL), Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString());
			}
            // Queries the map information from the server, because Init does not fill the map list
            // itself.
            AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryIntegralMapInfoC2S();
		}

		private void SetMapListPanel()
		{
            BuildMapDic(integralData.dicMapInfo);
            // Cleared so MapsContent can record whether any item matched mapIndex; if none did,
            // the last item becomes lastItem.
            mapsContent.isSetLastItem = false;
			mapsContent.gameObject.SetActive(true);
            mapsContent.SetMapsContent(mapInfoDic);//添加地图列表
			//默认选中最后选择的地图
			OnMapClick(lastItem);
		}
		//创建藏宝图地图信息
        private void BuildMapDic(Dictionary<uint, IntegralMapData> dicMaplist)
        {
            // The dictionary is reused across rebuilds. Maps with no local config are skipped with
            // a tip, so it can hold fewer maps than the server sent.
            if (mapInfoDic == null)
            {
                mapInfoDic = new Dictionary<uint, TreasureMapsInfo>();
            }
            else
            {
                mapInfoDic.Clear();
            }
            foreach (KeyValuePair<uint, IntegralMapData> k in dicMaplist)
            {
                DataConfig.LotteryMap config = Singleton<GameContents>.Get().lotteryMapConfig.GetMapByID(k.Value.mapId);
                if (config == null)
                {
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(ND.IntegaralMapInfoErrorTip), 2f);
                    continue;
                }
				List<Vector2> vecList = new List<Vector2>();
				// boxPos holds "x,y" pairs separated by '|', given against a 750 by 1334 reference
				// size. Dividing turns them into normalized anchors, so "375,667" becomes (0.5,
				// 0.5). float.Parse throws on a malformed number.
				string[] strS = config.boxPos.Split('|'); 
				foreach (string s in strS)
				{
					string[] str = s.Split(',');
					vecList.Add(new Vector2(float.Parse(str[0])/750, float.Parse(str[1])/1334));
				}
				TreasureMapsInfo info = new TreasureMapsInfo(k.Key, k.Value.cost, config.name, config.introduce, config.imgThumbnail, config.imgFull, vecList, true);
                mapInfoDic.Add(k.Key, info);
				if (k.Value.cost > hightestCost)
					hightestCost = k.Value.cost;
            }
        }

		/// <summary>
		/// 显示开宝箱界面
		/// </summary>
		private void ShowOpenBoxPanel()
		{
            // errorCode 1 is success. Codes 0, 2 and 3 each show a tip and leave the panels as
            // they are, and any other code does nothing.
            switch (integralData.lotResultData.errorCode)
            {
                case 0:
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(ND.IntegralCountError), 2f);
                    break;
                case 3:
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(ND.IntegaralMapInfoErrorTip), 2f);
                    break;
                case 1:
                    // Marks the round as resolved, so OnShakeBoxClick sends no further requests
                    // until the next Init.
                    isReceve = true;
                    lotteryMapPanel.HideBox();
                    waitLock.Close(false);
                    openBoxPanel.SetOpenBoxPanel(integralData.lotResultData.awardId, integralData.lotResultData.integral);


                    if (integralData.lotResultData.integral > 0)
                    {
                        // Shows the pre-win total now and lets the next Init count up. For
                        // example, a total of 120 with 20 won shows 100, then Init animates from
                        // 100 to 120.
                        lastIntegral = integralData.iTotalIntegral - integralData.lotResultData.integral;
                        integralText.text = string.Format(ND.GET_STR(ND.UI_LOTTERY_INTEGRAL), lastIntegral.ToString());
                        isShowPlus = true;
                    }
                    else
                    {
                        isShowPlus = false;
                    }
                    break;
                case 2:
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(ND.IntegaralNotable), 2f);
                    break;
                default:
                    break;
            }
		}

            /// <summary>
		/// 点击打开宝箱
		/// </summary>
		public void OnOpenLotteryClick()
		{
			TreasureMapsInfo map = new TreasureMapsInfo();
            if (mapInfoDic != null&&mapInfoDic.TryGetValue(mapID, out map))
			{
				// Not enough integral: a tip is shown, then Init resets the window.
				if (map.IntegralCost > Singleton<AppManager>.Get().integralData.iTotalIntegral)
				{
					GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(ND.IntegaralNotable), 2f);
                    OnOpenBoxReturn();
					return;
				}

				// The most expensive map (cost at or above hightestCost) needs confirmation
				// through OnClick, while cheaper maps open the map panel directly.
				if (map.IntegralCost >= hightestCost)
				{
					GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(string.Format(ND.GET_STR(ND.NotEnoughShakeTimeTip), map.IntegralCost, "\n", map.Name), OnClick, null, ND.GET_STR(40014u), ND.GET_STR(40015u));
				}
				else
				{
					lotteryMapPanel.SetLotteryMapPanel(map.introduce, map.ImgFull, map.vecList);
				}
			}
			else
			{
				// mapID is not in the dictionary, which is also the case before the list has
				// loaded.
				GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(40017u), 2f);
			}
		}

		/// <summary>
		/// 点击打开宝箱弹出框
		/// </summary>
		/// <param name="enumResult"></param>
		public void OnClick(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				TreasureMapsInfo map = new TreasureMapsInfo();
				// Relies on mapID still being in the dictionary, as OnOpenLotteryClick checked
				// before it showed this dialog.
				mapInfoDic.TryGetValue(mapID, out map);

				lotteryMapPanel.SetLotteryMapPanel(map.introduce, map.ImgFull, map.vecList);
			}
            else
            {
                OnOpenBoxReturn();
            }
		}

		/// <summary>
		/// 选择地图按钮事件
		/// </summary>
		public void OnMapClick(MapItem item)
		{
            // Only one item shows the selected image: the previous item is switched back before
            // this one is selected.
            if (lastItem != null)
            {
                lastItem.imgNoSelect.SetActive(true);
                lastItem.imgSelect.SetActive(false);
            }
						
			mapID = item.GetComponent<MapItem>().MapId;
			btnIntegralText.text = string.Format(ND.GET_STR(ND.UI_KAIBAOXIANG), item.GetComponent<MapItem>().integral);
			// Remembered so that MapsContent selects the same position after the list is rebuilt.
			mapIndex = item.itemIndex;

			btnIntegralText.gameObject.SetActive(true);
			//选中状态
			item.imgSelect.SetActive(true);
			item.imgNoSelect.SetActive(false);
            lastItem = item;
		}

		/// <summary>
		/// 点击开宝箱按钮
		/// </summary>
		public void OnShakeBoxClick()
		{
            // Ignored once a result has arrived this round. The wait lock blocks input until the
            // success handler closes it; on timeout, OnBoxClickFailed resets the window.
            if (!isReceve)
            {
                waitLock.ShowMsg(ND.WAITING, 0, OnBoxClickFailed, 5f, 1f);
                AppLogic.MainScene.Integral.MsgIntegral.SendMsgIntegralLotteryC2S(mapID);
            }
		}
		/// <summary>
		/// 点击显示规则说明界面
		/// </summary>
		public void OnNoteClick()
		{
			noteObj.SetActive(true);
		}
		/// <summary>
		/// 规则说明界面关闭按钮
		/// </summary>
		public void OnNoteClose()
		{
			noteObj.SetActive(false);
		}

		/// <summary>
		/// 开宝箱界面关闭按钮
		/// </summary>
		public void OnOpenBoxReturn()
		{
			// Closing the prize panel re-runs Init. Init plays the integral count-up after a win
			// and queries the maps again.
			Init(null, false);
		}

        public void OnlyWifiState()
        {
            // The prompt text depends on whether a prize arrived this round, and both answers go
            // to OnSetNetClick.
            if(isReceve)
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(string.Format(ND.GET_STR(ND.IntegralSet), integralData.lotResultData.integral), OnSetNetClick, null, ND.GET_STR(ND.ConfirmSetting), ND.GET_STR(ND.Cancel));
            else
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(ND.IntegralSetAll), OnSetNetClick, null, ND.GET_STR(ND.ConfirmSetting), ND.GET_STR(ND.Cancel));

        }

        private void OnSetNetClick(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                //前往设置
                AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SettingsDlg, null, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
            }

            // Whatever the answer, the texture callback is dropped and every panel is hidden.
            // BtnReturnClick therefore falls through to leaving the window, if its 0.2 s debounce
            // lets it.
            TextureManager.Instance.callBack = null;
            noteObj.SetActive(false);
            openBoxPanel.gameObject.SetActive(false);
            lotteryMapPanel.gameObject.SetActive(false);

            BtnReturnClick();
        }

        public override void BtnReturnClick()
		{
			// A press within 0.2 s of the previous press is ignored. lastTime is updated on every
			// press, so rapid presses keep being ignored. Each accepted press closes one layer:
			// the notes, then the prize panel, then the map panel after confirmation, then the
			// window.
			if (Time.realtimeSinceStartup - lastTime > intervalTime)
			{
				if (noteObj != null && noteObj.gameObject.activeInHierarchy)
				{
					OnNoteClose();
				}
				else if (openBoxPanel != null && openBoxPanel.gameObject.activeInHierarchy)
				{
					OnOpenBoxReturn();
				}
				else if (lotteryMapPanel != null && lotteryMapPanel.gameObject.activeInHierarchy)
				{
					GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(string.Format(ND.GET_STR(ND.LeaveLotteryMap), "\n"), OnOkClick, null, ND.GET_STR(40014u), ND.GET_STR(40015u));
				}
				else
				{
					base.BtnReturnClick();
                    // Leaving removes the onlyWifiCallBack handler that Init added.
                    TextureManager.Instance.onlyWifiCallBack -= OnlyWifiState;
				}
			}
			lastTime = Time.realtimeSinceStartup;
		}

		
		private void OnOkClick(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			// Confirming leaves the map panel by resetting the window through Init.
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				OnOpenBoxReturn();
			}
		}
		
		private void OnBoxClickFailed(GuiCommonDlg.EnumCommonDlgResult enumresult)
		{
			// Only a timeout acts: a tip is shown, then Init resets the window. The lock's other
			// results are ignored.
			if (enumresult == GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut)
			{
				GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(ND.IntegralNotCrash), 2f);
				Init(null, false);
			}
		}
	}
}

/*
 * Runs the sign-in chest window. Awake builds lookup tables from comma-separated config strings
 * and subscribes to three messages. Init sends a chest query and keeps a loading lock up until the
 * RefreshSignInData message arrives, and then RefreshData redraws the title, note and box items
 * from the shared integralData. Clicking a box sends an open request under a wait lock, and the
 * ShowOpenChest message reports the outcome. A failure, a timeout or the return button calls Init
 * again to re-query. Boxes start shaking at level 10 after each redraw, and OnUpdate drops them to
 * level 3 two seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using AppLogic.MainScene.Integral;

namespace AppLogic.MainScene.SignIn{
    class GUISignInMain : GUIBaseWindow
    {
        public Text integralText;
        public Text daysText;
        public Text noteText;
        public Image noteImg;
        public SignInDayShow dayCount;
        public SignInBoxManager boxManager;
        public SignInOpenBoxPanel openBoxPanel;
        public Color[] colorArray;
        public Sprite[] redBgArray;

        public MyGUI.GUICtrl.CtrlWaitLock waitLock;
        public MyGUI.GUICtrl.CtrlWaitLock loadingLock;

        /// <summary>
        /// Box id to number of boxes held. It is rebuilt from the server reply on every
        /// RefreshData.
        /// </summary>
        Dictionary<uint, uint> dicId_Number;
        /// <summary>
        /// Day on which a box becomes available, mapped to that box's id. Built once from the
        /// BoxOpenDay and BoxID config entries.
        /// </summary>
        Dictionary<int, uint> dicDay_Id;
        Dictionary<uint, string> dicId_Name;
        Dictionary<uint, Color> dicId_Color;

        QueryCheatData queryChestData;
        OpenChestData openChestData;

        /// <summary>
        /// Item whose open request is pending. ShowOpenBoxPanel changes its button text on success,
        /// so it is null until the first click.
        /// </summary>
        SignInBoxItem lastItem;
        int signInDays;
        int[] openDayArray;
        /// <summary>
        /// Type of the box last requested. It picks the colour and image of the reward panel when
        /// the reply arrives.
        /// </summary>
        uint chestType;


        /// <summary>
        /// Shared by the shake timer and the return-button debounce, so a return press also
        /// restarts a pending two-second shake countdown.
        /// </summary>
        float lastTime;
        bool isLowDownShake = true;
        /// <summary>
        /// Minimum gap in seconds between two accepted return presses.
        /// </summary>
        float intervalTime = 0.2f;

        void Awake()
        {
            MessageHelper.AddListener(MessageName.IntegralChange, RefreshScore);
            MessageHelper.AddListener(MessageName.RefreshSignInData, RefreshData);
            MessageHelper.AddListener(MessageName.ShowOpenChest, ShowOpenBoxPanel);
            // SetDic reads colorArray by index, so the inspector array must hold at least one
            // colour per configured box.
            SetDic();
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.IntegralChange, RefreshScore);
            MessageHelper.RemoveListener(MessageName.RefreshSignInData, RefreshData);
            MessageHelper.RemoveListener(MessageName.ShowOpenChest, ShowOpenBoxPanel);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (isLowDownShake)
            {
                // Runs once per redraw: after two seconds every box drops from level 10 to level
                // 3, and the flag stops further checks.
                if (Time.realtimeSinceStartup - lastTime > 2)
                {
                    foreach (SignInBoxItem item in boxManager.boxList)
                    {
                        item.shakeBox.shakeLevel = 3;
                    }
                    isLowDownShake = false;
                }
            }
        }

        public override void Init(CppMsg.CppMsgStrInfo initInfo,bool bIsReturn)
        {
            base.Init(initInfo,bIsReturn);

            // The reply arrives asynchronously through the RefreshSignInData message, which is
            // what finally hides loadingLock.
            MsgIntegral.SendMsgQueryChestC2S();
            openBoxPanel.gameObject.SetActive(false);
            // Clears any wait lock left over from an open request that ended with a failure or a
            // timeout.
            waitLock.Close();
            loadingLock.gameObject.SetActive(true);
        }

        void RefreshScore()
        {
            integralText.text = string.Format(ND.GET_STR(40007), Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString());
        }

        void RefreshData()
        {
            queryChestData = Singleton<AppManager>.Get().integralData.queryChestData;
            RefreshDic();
            GetSignInDays();
            SetTitle();
            SetNoteText();
            SetBoxPanel();
            loadingLock.gameObject.SetActive(false);
        }

        void ShowOpenBoxPanel()
        {
            openChestData = Singleton<AppManager>.Get().integralData.openChestData;
            // CHEST_ERROR does nothing here, so the wait lock shown in OnOpenBoxClick stays up;
            // OpenBoxFailed reacts only to a WaitTimeOut result.
            switch (openChestData.errCode)
            {
                case NetMsg.MsgOpenChestS2C.ErrCode.CHEST_SUCCEED:
                    Color color;
                    // If chestType has no entry, color stays at its default, which is fully
                    // transparent black.
                    dicId_Color.TryGetValue(chestType,out color);

                    // The image path comes from the chest type, for example type 2 gives
                    // "SignIn/box2.png".
                    openBoxPanel.SetOpenBoxPanel(openChestData.integral, string.Format("SignIn/box{0}.png",chestType), color);
                    lastItem.btnText.text = ND.GET_STR(40025);
                    waitLock.Close();
                    break;

                case NetMsg.MsgOpenChestS2C.ErrCode.CHEST_NUM_NOT_ENOUGH:
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(40021), 2);
                    // Re-queries through Init, which redraws the boxes with the server's current
                    // counts.
                    OnOpenPanelReturn();
                    break;

                case NetMsg.MsgOpenChestS2C.ErrCode.CHEST_NOT_ENOUGH_DAY:
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(40026), 2);
                    OnOpenPanelReturn();
                    break;

                case NetMsg.MsgOpenChestS2C.ErrCode.CHEST_ERROR:
                    break;
            }
        }

        void SetDic()
        {
            string openDay = Singleton<GameContents>.Instance.commonConfig.GetStrValue("BoxOpenDay");
            string boxName = Singleton<GameContents>.Instance.commonConfig.GetStrValue("BoxName");
            string boxId = Singleton<GameContents>.Instance.commonConfig.GetStrValue("BoxID");

            // The three lists are matched by index. For example, BoxOpenDay "7,30" with BoxID
            // "1,2" maps day 7 to id 1 and day 30 to id 2.
            string[] openDayList = openDay.Split(',');
            string[] boxNameList = boxName.Split(',');
            string[] boxIdList = boxId.Split(',');

            openDayArray = new int[openDayList.Length];
            for (int i = 0; i < openDayList.Length; i++)
            {
                openDayArray[i] = int.Parse(openDayList[i]);
            }

            dicDay_Id = new Dictionary<int, uint>();
            dicId_Name = new Dictionary<uint, string>();
            dicId_Number = new Dictionary<uint, uint>();
            dicId_Color = new Dictionary<uint, Color>();
            // Any open day, name or colour list shorter than the id list throws IndexOutOfRange. A
            // repeated day or id throws on Add, and int.Parse or uint.Parse throws on a malformed
            // entry.
            for (uint i = 0; i < boxIdList.Length; i++)
            {
                dicDay_Id.Add(openDayArray[i], uint.Parse(boxIdList[i]));
                dicId_Name.Add(uint.Parse(boxIdList[i]), boxNameList[i]);
                dicId_Number.Add(uint.Parse(boxIdList[i]), 0);
                dicId_Color.Add(uint.Parse(boxIdList[i]), colorArray[i]);
            }
        }

        void RefreshDic()
        {
            // Clearing drops the zero entries added by SetDic. An id that is missing from the
            // reply is then absent, and TryGetValue on it yields 0.
            dicId_Number.Clear();
            for (int i = 0; i < queryChestData.chestInfo.Count; i++)
            {
                // Uses the indexer, so a chest type that appears twice in the reply keeps its last
                // count.
                dicId_Number[queryChestData.chestInfo[i].chestType] = queryChestData.chestInfo[i].chestnum;
            }
        }
        #region 设置图标
        void GetSignInDays()
        {
            signInDays = (int)queryChestData.curSignDay;
        }

        void SetTitle()
        {
            integralText.text = string.Format(ND.GET_STR(40007), Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString());
            daysText.text = string.Format(ND.GET_STR(40008), queryChestData.totalSign);
            dayCount.SetDayShow(signInDays);
        }

        void SetNoteText()
        {
            uint boxId;
            string boxName;
            // First case: today is an open day and its box is still held, so the note names that
            // box.
            if (dicDay_Id.TryGetValue(signInDays, out boxId) && dicId_Number.ContainsKey(boxId) && dicId_Number[boxId] != 0)
            {
                dicId_Name.TryGetValue(boxId, out boxName);
                noteText.text = string.Format(ND.GET_STR(40005), boxName);
                noteImg.sprite = redBgArray[0];
            }
            else if(signInDays == 100)
            {
                noteText.text = string.Format(ND.GET_STR(40011), "\n");
                noteImg.sprite = redBgArray[1];
            }
            else
            {
                // Otherwise the note finds the first open day still ahead. For example, with open
                // days 7 and 30 at day 10, index 1 is chosen and the note shows 20 days left.
                int nextIndex = 0;
                for (int i = 0; i < openDayArray.Length; i++)
                {
                    if (openDayArray[i] - signInDays > 0)
                    {
                        dicDay_Id.TryGetValue(openDayArray[i], out boxId);
                        nextIndex = i;
                        break;
                    }
                }
                dicId_Name.TryGetValue(boxId, out boxName);
                noteText.text = string.Format(ND.GET_STR(40004), openDayArray[nextIndex] - signInDays, boxName);
                noteImg.sprite = redBgArray[0];
            }
        }

        void SetBoxPanel()
        {
            int number = 0;
            uint boxId = 0;
            // Pairs the n-th box item with the n-th configured open day, so boxList must not be
            // longer than openDayArray. Here boxId receives the held count, not an id.
            foreach (SignInBoxItem item in boxManager.boxList)
            {
                uint newBoxId;
                dicDay_Id.TryGetValue(openDayArray[number], out newBoxId);
                dicId_Number.TryGetValue(newBoxId, out boxId);
                string boxName;
                dicId_Name.TryGetValue(newBoxId, out boxName);
                item.shakeBox.shakeLevel = 10f;
                item.SetBoxItem(openDayArray[number], newBoxId, signInDays, boxId, boxName);
                number++;
            }
            // Restarts the two-second countdown after which OnUpdate lowers the shake level.
            isLowDownShake = true;
            lastTime = Time.realtimeSinceStartup;
        }
        #endregion
        #region btnClick
        public void OnOpenPanelReturn()
        {
            // A null initInfo still runs the base Init; this method also hides the reward panel
            // and re-sends the chest query.
            Init(null,false);
        }

        public void OnOpenBoxClick(SignInBoxItem item)
        {
            waitLock.ShowMsg(40006, 0, OpenBoxFailed, 5, 1);
            // Stored for ShowOpenBoxPanel, which handles the server reply later.
            chestType = item.chestType;
            lastItem = item;
            AppLogic.MainScene.Integral.MsgIntegral.SendMsgOpenChestC2S(item.chestType);
        }

        public override void BtnReturnClick()
        {
            // A press within 0.2 s of the previous one is ignored, and lastTime is still updated
            // afterwards, so a burst of rapid presses is ignored as a whole. While the reward
            // panel is showing, return closes it by re-initialising instead of leaving the window.
            if (Time.realtimeSinceStartup - lastTime > intervalTime)
            {
                if (openBoxPanel != null && openBoxPanel.gameObject.activeInHierarchy)
                {
                    OnOpenPanelReturn();
                }
                else
                {
                    base.BtnReturnClick();
                }
            }
            lastTime = Time.realtimeSinceStartup;
        }
        #endregion
        #region other
        void OpenBoxFailed(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumresult)
        {
            // Only a timeout is handled: it shows a tip and re-queries so the boxes match the
            // server again.
            if (enumresult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg(ND.GET_STR(40039), 2);
                Init(null, false);
            }
        } 
        #endregion
    }
}

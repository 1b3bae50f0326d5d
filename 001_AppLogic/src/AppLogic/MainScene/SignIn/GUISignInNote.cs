/*
 * Shows a short login notice with current points and sign-in day, read from loginChestData in the
 * shared integralData. The notice hides itself after three seconds unless a chest was awarded.
 * When a chest was awarded, the ignore button is shown and auto-hide stays off. Awake builds a box
 * id to name table from config, and ShowHeavn swaps the texts for a single points line and turns
 * auto-hide back on.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using AppLogic.MainScene.Integral;

namespace AppLogic.MainScene.SignIn
{
    class GUISignInNote : GUIBaseWindow
    {
        public Text integralText;
        public Text dayCount;
        public Text txtHeavn;
        public GameObject ignoreBtn;

        Dictionary<uint, string> dicIdBoxName;
        float hideTime;
        LoginChestData loginChestData;

        /// <summary>
        /// Seconds the notice stays visible before OnUpdate hides it.
        /// </summary>
        float intervalTime = 3f;
        bool isEnableHide = true;

        void Awake()
        {
            GetOpenList();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (isEnableHide)
            {
                // hideTime is reset by Init and ShowHeavn, so each of them restarts the
                // three-second countdown.
                if (Time.realtimeSinceStartup - hideTime > intervalTime)
                {
                    OnIgnoreClick();
                }
            }
        }
        public override void Init(CppMsg.CppMsgStrInfo initInfo,bool bIsReturn)
        {
            loginChestData = Singleton<AppManager>.Get().integralData.loginChestData;
            // When loginChestData is null, the texts keep their previous content and isEnableHide
            // keeps its previous value.
            if(loginChestData != null)
            {
                integralText.text = string.Format(ND.GET_STR(40001), loginChestData.curIntegral);
                SetDayCount();
            }
            hideTime = Time.realtimeSinceStartup;
            if (integralText != null)
                integralText.gameObject.SetActive(true);
            if (dayCount != null)
                dayCount.gameObject.SetActive(true);
            if (txtHeavn != null)
                txtHeavn.gameObject.SetActive(false);
        }
        #region dataAbout
        void GetOpenList()
        {
            string boxId = Singleton<GameContents>.Instance.commonConfig.GetStrValue("BoxID");
            string boxName = Singleton<GameContents>.Instance.commonConfig.GetStrValue("BoxName");

            string[] boxIdList = boxId.Split(',');
            string[] boxNameList = boxName.Split(',');

            dicIdBoxName = new Dictionary<uint, string>();
            // BoxName must have at least as many entries as BoxID. A repeated id throws on Add.
            for(int i = 0;i<boxIdList.Length;i++)
            {
                dicIdBoxName.Add(uint.Parse(boxIdList[i]), boxNameList[i]);
            }
        }

        void SetDayCount()
        {
            int signInDay = (int)loginChestData.curSignDay;
            // A nonzero chest type means a chest was given on this login; its name comes from the
            // config table.
            if (loginChestData.chestType != 0)
            {
                string boxName;
                dicIdBoxName.TryGetValue(loginChestData.chestType, out boxName);
                dayCount.text = string.Format(ND.GET_STR(40003), signInDay, boxName);
                ignoreBtn.SetActive(true);                  //已出现宝箱不自动隐藏
                isEnableHide = false;
            }
            else
            {
                dayCount.text = string.Format(ND.GET_STR(40002), signInDay);
                ignoreBtn.SetActive(false);
                isEnableHide = true;
            }
        }
        #endregion
        #region BtnClick
        public void OnSignInClick()
        {
            // Ignored while the ShowHeavn text is displayed.
            if (txtHeavn != null && txtHeavn.IsActive())
            {
                return;
            }
            // Opens the main sign-in dialog and then hides this notice.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SignIn, null, AppMainScene.CurrShowDlg, false);
            OnIgnoreClick();
        }

        public void OnIgnoreClick()
        {
            gameObject.SetActive(false);
        }
        #endregion
        #region Other
        public void ShowHeavn()
        {
            if(integralText != null)
                integralText.gameObject.SetActive(false);
            if (dayCount != null)
                dayCount.gameObject.SetActive(false);
            if (txtHeavn != null)
            {
                txtHeavn.gameObject.SetActive(true);
                long curHeavn = Singleton<AppManager>.Get().integralData.iIntegralHeaven;
                txtHeavn.text = string.Format(ND.GET_STR(10365), curHeavn);
            }
                

            hideTime = Time.realtimeSinceStartup;
            isEnableHide = true;
        } 
        #endregion
    }
}

/*
 * Loads the main-scene top bar prefab under a given parent, fits it to the parent's rect and keeps
 * every panel it creates in a static list. AddTop sets each new panel's notice badge from the
 * app's safety notice data before registering it. FlashNoticeState repeats that refresh over every
 * registered panel, so one call updates all top bars together. The button handlers open the safety
 * notice or settings dialog through AppMainScene.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.Common
{
    public class GuiMainTopPanel : MonoBehaviour
    {
        /// <summary>
        /// Filled only by AddTop; FlashNoticeState walks it. This class has no code that removes a
        /// panel from it.
        /// </summary>
        private static List<GuiMainTopPanel> listPanels = new List<GuiMainTopPanel>();

        public Image imgNotice;
        public Image imgHasNoticeFlag;

        /// <summary>
        /// Returns null if the prefab fails to load or instantiate, so callers must check the
        /// result before using it.
        /// </summary>
        public static GuiMainTopPanel AddTop(Transform tfParent)
        {
            const string strPrefabPath = "Prefab/GUI/AppMainScene/Common/MainTopPanel.prefab";
            var objPrefab = ResManager.LoadAsset<GameObject>(strPrefabPath);
            if (null != objPrefab)
            {
                var guiObj = UnityEngine.Object.Instantiate(objPrefab) as GameObject;
                if (null != guiObj)
                {
                    var rectTransform = guiObj.GetComponent<RectTransform>();
                    rectTransform.SetParent(tfParent);
                    rectTransform.localScale = Vector3.one;
                    // A zero anchored position and zero size delta make the rect match its anchors
                    // exactly, so the bar takes whatever area the prefab's anchors define inside
                    // the parent.
                    rectTransform.anchoredPosition = new Vector2(0f, 0f);
                    rectTransform.gameObject.SetActive(true);
                    rectTransform.sizeDelta = new Vector2(0f, 0f);
                    GuiMainTopPanel retPanel = guiObj.GetComponent<GuiMainTopPanel>();
                    // The badge is set before the panel is registered, so a new panel shows the
                    // current notice state at once instead of waiting for the next
                    // FlashNoticeState.
                    retPanel.FlashNoticeStateInner();
                    listPanels.Add(retPanel);

                    return retPanel;
                }
            }
            return null;
        }

        public static void FlashNoticeState()
        {
            foreach(GuiMainTopPanel panel in listPanels)
            {
                panel.FlashNoticeStateInner();
            }
        }

        /// <summary>
        /// Any exception while reading the notice state is logged and swallowed, and the badge
        /// keeps its previous visibility.
        /// </summary>
        void FlashNoticeStateInner()
        {
            try
            {
                bool hasNotice = Singleton<AppManager>.Instance.safetyNoticeData.GetNoticeState();
                // A prefab without the badge image still works; only the flag toggle is skipped.
                if (null != imgHasNoticeFlag)
                {
                    imgHasNoticeFlag.gameObject.SetActive(hasNotice);
                }
            }
            catch (Exception ex)
            {
                LogModule.Error("FlashNoticeStateInner Exception:{0}, stack:{1}", ex.Message, ex.StackTrace);
            }
        }

        public void BtnNoticeClick()
        {
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg);
        }

        public void BtnMenuClick()
        {
            CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
            info.infos.Add("http://www.baidu.com");
        }

        public void BtnShowSettingsDlg()
        {
            CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
            // The settings dialog receives the current box account as the single string in the
            // message info.
            info.infos.Add(CppInterface.CppInfoGetter.GetCurrBoxAccount());
            AppMainScene.ShowAppCommonDlg(
                AppMainScene.EnumSubDlgAppCommon.SettingsDlg,
                info
                , AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
        }
    }
}

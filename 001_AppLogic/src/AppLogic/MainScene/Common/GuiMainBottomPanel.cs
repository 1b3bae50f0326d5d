/*
 * Main-screen bottom menu bar. AddBottom instantiates it from a prefab, loads its sprites and
 * records each instance in a static list. Each button opens a sub-dialog through
 * AppMainScene.ShowDlg. The Main, SecretTool and MyGame buttons first ask an offline user to log
 * in. SetButtonSel swaps the normal and selected sprites and shows the highlight behind the chosen
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using AppLogic.MainScene.SecretTool;
using MyGUI.CommonDlg;

namespace AppLogic.MainScene.Common
{
    //游戏首页底部菜单按钮
    class GuiMainBottomPanel : MonoBehaviour
    {
        /// <summary>
        /// The dialog that BtnMyGameClick reopens; it starts at GameMainDlg.
        /// </summary>
        public static AppMainScene.EnumSubDlg myGameLastShowPanel = AppMainScene.EnumSubDlg.GameMainDlg;
        /// <summary>
        /// Every panel created by AddBottom; InitSprite also uses its Count to spot the first
        /// panel.
        /// </summary>
        public static List<GuiMainBottomPanel> listPanels= new List<GuiMainBottomPanel>();

        /// <summary>
        /// Indexed by EnumButtomType. SetButtonSel acts only when these arrays and both sprite
        /// arrays have the same length.
        /// </summary>
        public Button[] Btns;
        public Image[]  imgLightBgs;

        private Sprite[]    m_NormalSprites;
        private Sprite[]    m_SelectSprites;

        /// <summary>
        /// The enum values 0 to 4 serve as the indexes into Btns, imgLightBgs and both sprite
        /// arrays.
        /// </summary>
        public enum EnumButtomType
        {
            AppMain,
            SecretTool,
            MyGame,
            Info,
            Me,
        };

        //-----------------------------------------------------------
        public static GuiMainBottomPanel AddBottom(Transform tfParent)
        {
            // Returns null when the prefab or its instance is missing. Otherwise it parents the
            // instance, resets its scale, position and size, and activates it.
            GameObject prefabBottom = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/Common/MainBottomPanel.prefab");
            if (prefabBottom != null)
            {
                GameObject go = GameObject.Instantiate<GameObject>(prefabBottom);
                if (go != null)
                {
                    RectTransform rt = go.GetComponent<RectTransform>();
                    rt.SetParent(tfParent);
                    rt.localScale = Vector3.one;
                    rt.anchoredPosition = new Vector2(0, 0);
                    rt.gameObject.SetActive(true);
                    rt.sizeDelta = new Vector2(0, 0);

                    GuiMainBottomPanel bottomMgr = go.GetComponent<GuiMainBottomPanel>();
                    // InitSprite must run before listPanels.Add, because it treats Count == 0 as
                    // meaning this is the first panel.
                    bottomMgr.InitSprite();
                    listPanels.Add(bottomMgr);
                    return bottomMgr;
                }
            }

            return null;
        }

        //-----------------------------------------------------------
        private static bool    m_bUsrGq = false; 

        void InitSprite()
        {
            //如果第一个节点才判断，因为GQ只有一套，节省资源
            if (listPanels.Count == 0)
            {
                // The size is decided once, for the first panel, and kept in a static field that
                // later panels reuse. Both dimensions must reach the threshold: 1080x1920 selects
                // the _Gq set, while 720x1280 or 1080x1600 do not.
                m_bUsrGq = (Screen.width >= 1080 && Screen.height >= 1620);
            }

            if (m_NormalSprites == null)
            {
                // One sprite per enum value. Slots 3 and 4 load the same Info image, so the Me
                // button shows the Info art.
                m_NormalSprites = new Sprite[5];
                if (m_bUsrGq)
                {
                    m_NormalSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain0_Gq.png");
                    m_NormalSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool0_Gq.png");
                    m_NormalSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy0_Gq.png");
                    m_NormalSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo0_Gq.png");
                    m_NormalSprites[4] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo0_Gq.png");
                }
                else
                {
                    m_NormalSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain0.png");
                    m_NormalSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool0.png");
                    m_NormalSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy0.png");
                    m_NormalSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo0.png");
                    m_NormalSprites[4] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo0.png");
                }
            }

            if (m_SelectSprites == null)
            {
                m_SelectSprites = new Sprite[5];
                if (m_bUsrGq)
                {
                    m_SelectSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain1_Gq.png");
                    m_SelectSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool1_Gq.png");
                    m_SelectSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy1_Gq.png");
                    m_SelectSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo1_Gq.png");
                    m_SelectSprites[4] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo1_Gq.png");
                }
                else
                {
                    m_SelectSprites[0] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMain1.png");
                    m_SelectSprites[1] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnSecretTool1.png");
                    m_SelectSprites[2] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnMy1.png");
                    m_SelectSprites[3] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo1.png");
                    m_SelectSprites[4] = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/AppMain/BtnInfo1.png");
                }
            }
        }

        public void SelectButton(EnumButtomType btnType)
        {
            SetButtonSel(btnType);
        }



        #region 底部菜单点击处理
        /// <summary>
        /// An offline user gets an OK/Cancel prompt whose result goes to SelectLogin, and the
        /// target dialog is not opened.
        /// </summary>
        public void BtnMainClick()
        {
            if (Singleton<AppManager>.Instance.IsShowWhenOffline)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN), SelectLogin, "", ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN_BTNOK), ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN_BTNCANCEL));
                return;
            }

            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg, null);
        }

        public void BtnSecretToolClick()
        {
            if (Singleton<AppManager>.Instance.IsShowWhenOffline)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN), SelectLogin, "", ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN_BTNOK), ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN_BTNCANCEL));
                return;
            }

           AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretToolMainDlg, null);
        }

        public void BtnMyGameClick()
        {
            if (Singleton<AppManager>.Instance.IsShowWhenOffline)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN), SelectLogin, "", ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN_BTNOK), ND.GET_STR((int)EnumNetDefineTipId.ND_UIAPPNOTLOGIN_BTNCANCEL));
                return;
            }

            // Reopens whichever MyGame dialog myGameLastShowPanel currently names.
            AppMainScene.ShowDlg(myGameLastShowPanel, null);
        }

        public void BtnInfoClick()
        {
            // Has no offline check, and does nothing when the Info dialog is already showing.
            if (AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.InfoDlg)
            {
                return;
            }
            
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.InfoDlg, null);
        }

        public void BtnMeClick()
        {
            // Has no offline check and no repeat check, so ShowDlg runs on every click.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.MeDlg, null);
        }

        /// <summary>
        /// Changes nothing if any array is null, too short or of a different length, for example
        /// when InitSprite has not run yet. Otherwise the chosen button gets its selected sprite
        /// and a fully opaque highlight, and every other button gets its normal sprite and a
        /// transparent one.
        /// </summary>
        public void SetButtonSel(EnumButtomType btnType)
        {
            int nValue = (int)btnType;
            if (Btns != null &&
                Btns.Length > nValue &&
                imgLightBgs != null &&
                imgLightBgs.Length > nValue &&
                imgLightBgs.Length == Btns.Length &&
                m_NormalSprites != null &&
                m_NormalSprites.Length > nValue &&
                m_NormalSprites.Length == Btns.Length &&
                m_SelectSprites != null &&
                m_SelectSprites.Length > nValue &&
                m_SelectSprites.Length == Btns.Length)
            {
                for (int i = 0; i < Btns.Length; ++i)
                {
                    if (i == nValue)
                    {
                        Btns[i].image.sprite = m_SelectSprites[i];
                        // Resizes each button to the size of its new sprite, since the normal and
                        // selected images may differ in size.
                        Btns[i].image.SetNativeSize();
                        imgLightBgs[i].color = new Color(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        Btns[i].image.sprite = m_NormalSprites[i];
                        Btns[i].image.SetNativeSize();
                        imgLightBgs[i].color = new Color(1f, 1f, 1f, 0f);
                    }
                }
            }
        }

        private void SelectLogin(GuiCommonDlg.EnumCommonDlgResult eDlgResult)
        {
            // Only an OK result opens the login dialog; any other result leaves the current screen
            // as it is.
            if (eDlgResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.LoginDlg, null);
            }
        }

        #endregion 
    }
}

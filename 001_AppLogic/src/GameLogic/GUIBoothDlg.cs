/*
 * Runs the market window, with a booth panel, a VIP shop panel and a secret shop panel that the
 * Show...Panel methods show or hide. Init reads the opening message to choose which booth, if any,
 * the booth panel opens. BtnReturnClick picks where to go back to, using a flag set in Init and
 * the last booth id stored in the hero's BoothData. Each LateUpdate checks whether the secret
 * shop's next refresh time has passed and, if so, shows its red dot; opening that panel hides the
 * dot again.
 */
using UnityEngine;
using AppLogic;
using CppMsg;
using MyGUI.CommonDlg;
using AppLogic.MainScene.Passport;
using System;
using UnityEngine.UI;

namespace GameLogic
{
    namespace Market
    {
        public class GUIBoothDlg : GUIBaseWindow
        {
            public GUIBoothPanel boothPanel;
            public GUIVipShopPanel vipShopPanel;
            public GUISecretShopPanel secretShopPanel;

            public ToggleGroup toggleGroup;
            public Toggle toggleBooth;
            public Toggle toogleVipShop;
            public Toggle toggleSecretShop;

            public GameObject objSecretShopRedDot;

            /// <summary>
            /// This is set only when Init receives "IsEnteredFromSocialView yes" together with a
            /// QueryBooth request. It makes the return button go back to the world chat channel,
            /// and it is cleared there.
            /// </summary>
            bool isEnteredFromChatView_WorldChannel;

            /// <summary>
            /// infos[0] is split on spaces, and the first two branches need at least two words.
            /// "QueryBooth 1234" selects the booth tab and opens booth 1234, or booth 0 if the id
            /// cannot be parsed. "IsReturnedFromPrivateChat x" reopens uLastBoothId only when
            /// returning and only if it is above 0, and leaves the toggle as it is. Any other text,
            /// or no info at all, selects the booth tab, then reopens the last booth on return or
            /// calls Init(0) on a fresh open. base.Init always runs last.
            /// </summary>
            public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
            {
                if (null != initInfo && initInfo.infos.Count > 0)
                {
                    var diskinfo = initInfo.infos[0].Split(' ');
                    if (diskinfo.Length > 1 && diskinfo[0].Equals("QueryBooth", StringComparison.OrdinalIgnoreCase))
                    {
                        if (initInfo.infos.Count > 1)
                        {
                            // The optional second entry must start with the two words
                            // "IsEnteredFromSocialView yes", compared without regard to case.
                            var isEnteredFromSocialView = initInfo.infos[1].Split(' ');
                            if (isEnteredFromSocialView.Length > 1
                                && isEnteredFromSocialView[0].Equals("IsEnteredFromSocialView", StringComparison.OrdinalIgnoreCase)
                                && isEnteredFromSocialView[1].Equals("yes", StringComparison.OrdinalIgnoreCase))
                            {
                                isEnteredFromChatView_WorldChannel = true;
                            }
                        }

                        uint boothid = 0;
                        uint.TryParse(diskinfo[1], out boothid);
                        toggleBooth.isOn = true;
                        boothPanel.Init(boothid);

                    }
                    else if (diskinfo.Length > 1 && diskinfo[0].Equals("IsReturnedFromPrivateChat", StringComparison.OrdinalIgnoreCase))
                    {
                        // When returning with no last booth, the booth panel is left as it was.
                        if (bIsReturn && GameManager.Get().heroDataPool.boothData.uLastBoothId > 0)
                        {
                            boothPanel.Init(GameManager.Get().heroDataPool.boothData.uLastBoothId);
                        }
                    }
                    else
                    {
                        toggleBooth.isOn = true;
                        if (bIsReturn)
                        {
                            if (GameManager.Get().heroDataPool.boothData.uLastBoothId > 0)
                            {
                                boothPanel.Init(GameManager.Get().heroDataPool.boothData.uLastBoothId);
                            }
                        }
                        else
                        {
                            boothPanel.Init(0);
                        }
                    }

                }
                else
                {
                    toggleBooth.isOn = true;
                    if (bIsReturn)
                    {
                        if (GameManager.Get().heroDataPool.boothData.uLastBoothId > 0)
                        {
                            boothPanel.Init(GameManager.Get().heroDataPool.boothData.uLastBoothId);
                        }
                    }
                    else
                    {
                        boothPanel.Init(0);
                    }
                }

                base.Init(initInfo, bIsReturn);
            }

            public void ShowBoothPanel(bool flag)
            {
                boothPanel.gameObject.SetActive(flag);
            }

            public void ShowVipShopPanel(bool flag)
            {
                vipShopPanel.gameObject.SetActive(flag);
                // The VIP shop panel is initialised again each time it is shown.
                if (flag) vipShopPanel.Init();
            }

            public void ShowSecretShopPanel(bool flag)
            {
                secretShopPanel.gameObject.SetActive(flag);
                if (flag)
                {
                    // Opening the secret shop hides its red dot; RefreshMarketRedDot can show the
                    // dot again only after this panel is hidden.
                    objSecretShopRedDot.SetActive(false);
                    secretShopPanel.Init();
                }
            }

            public override void Flush()
            {

            }

            public override void BtnReturnClick()
            {
                ND.CloseTips();

                // While the number keyboard is open, the back action does nothing, and the secret
                // shop panel is not reset either.
                if (MyGUI.CommonDlg.GuiCommonDlg.Instance.DlgNumKeyboard.gameObject.activeInHierarchy)
                {
                    return;
                }

                if (isEnteredFromChatView_WorldChannel)
                {
                    isEnteredFromChatView_WorldChannel = false;
                    var initInfo = new CppMsgStrInfo();
                    initInfo.infos.Add("WorldChannel");
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameChatDlg, initInfo, AppMainScene.EnumSubDlg.GameMainDlg);
                }
                else
                {
                    // Clearing the last booth means the next return into this dialog will not
                    // reopen that booth.
                    GameManager.Get().heroDataPool.boothData.uLastBoothId = 0;
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg);
                }

                // The secret shop panel is reset on both the chat exit and the main-dialog exit.
                secretShopPanel.Reset();
            }

            public override void Leave()
            {
                ND.CloseTips();
                // This flag is static, so clearing it here resets it for every cell view.
                GUIMarketBoothResultPanelCellView.isSwipeTipShown = false;

                base.Leave();
            }

            public void Reset()
            {
                boothPanel.Reset();
            }

            private void RefreshMarketRedDot()
            {
                // While the secret shop is visible, the dot is left hidden.
                if (secretShopPanel.gameObject.activeInHierarchy)
                {
                    return;
                }
                // Shows the dot once the UTC timestamp minus GetSystemTimeOff(false) reaches
                // dwActivitySecretShopNextFlushTime. For example, 1000 - 10 = 990 against a flush
                // time of 990 turns the dot on. This method never hides the dot.
                if (Base.TimeStamp.GetUtcNowTimeStampLong() - GameManager.Instance.heroDataPool.GetSystemTimeOff(false) >= GameManager.Instance.dwActivitySecretShopNextFlushTime && objSecretShopRedDot.activeInHierarchy == false)
                {
                    objSecretShopRedDot.SetActive(true);
                }
            }

            /// <summary>
            /// Runs every frame, so the red dot appears without any refresh being triggered.
            /// </summary>
            void LateUpdate()
            {
                RefreshMarketRedDot();
            }
        }
    }
}

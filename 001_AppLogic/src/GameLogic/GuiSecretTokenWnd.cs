/*
 * Login keypad window for entering a secret token. ShowDlg opens the shared app dialog and then
 * gives it a callback and an optional countdown. Digits from OnNumberPress build up in
 * m_StringBuilder, with one dot lit per digit up to dots.Length, and OnDelPress removes the last
 * digit. Confirming a non-empty token passes the digits to the callback and leaves the window.
 * Returning, including when the countdown runs out, passes an empty string instead. Init clears
 * the callback, the input field, the digits and the dots.
 */
using AppLogic;
using GameLogic;
using MyGUI;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using UnityEngine;
using System.Text;
using UnityEngine.UI;

namespace GameLogic
{
    namespace Login
    {
        public class GuiSecretTokenWnd : GUIBaseWindow
        {

            public delegate void SecretTokenWndCallBack(string strSecretToken);
            public CtrlShowCountDown ctrlShowCountDown;
            public Text txtSecretTokenOk;
            public InputField edtSecretToken;
            public Button btnSecretTokenOk;
            public GameObject[] dots;
            SecretTokenWndCallBack m_CallBack;

            StringBuilder m_StringBuilder = new StringBuilder();

            /// <summary>
            /// When the dialog cannot be found or is not a GuiSecretTokenWnd, no callback or
            /// countdown is set. By default no countdown is shown.
            /// </summary>
            public static void ShowDlg(SecretTokenWndCallBack delCallBack, bool bNeedShowCountdown = false, int nCountDownTimes = 0)
            {
                AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SecretTokenWnd, null, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
                GUIBaseWindow dlg = AppMainScene.GetAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.SecretTokenWnd);
                if (dlg != null)
                {
                    GuiSecretTokenWnd wnd = dlg as GuiSecretTokenWnd;
                    if (wnd != null)
                    {
                        wnd.SetCallBack(delCallBack);
                        wnd.SetCountDown(bNeedShowCountdown, nCountDownTimes);
                    }
                }
            }

            public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
            {
                m_CallBack = null;
                if(edtSecretToken!=null)
                    edtSecretToken.text = "";
                ResetUI();
            }

            public void SetCallBack(SecretTokenWndCallBack delCallBack)
            {
                m_CallBack = delCallBack;
            }

            /// <summary>
            /// The countdown runs only when it is requested and nCountDownTimes is positive.
            /// Otherwise the OK button text is set once. When the countdown finishes,
            /// DelCountDownFinish calls BtnReturnClick, which closes the window as a cancel.
            /// </summary>
            public void SetCountDown(bool bNeedShowCountdown, int nCountDownTimes)
            {
                if (!bNeedShowCountdown || nCountDownTimes <= 0)
                {
                    if (txtSecretTokenOk != null)
                        txtSecretTokenOk.text = ND.GET_STR(10308);
                }
                else
                {
                    if (ctrlShowCountDown != null)
                        ctrlShowCountDown.StartCountdown(10309, 10308, nCountDownTimes, DelCountDownFinish);
                }
            }

            void DelCountDownFinish()
            {
                BtnReturnClick();
            }

            /// <summary>
            /// A non-zero result from CheckSecretToken is a message id shown in the OK dialog, and
            /// the window stays open for more input. On success the callback gets the digits before
            /// the window is hidden and left.
            /// </summary>
            public void BtnSecretTokenOkClick()
            {
                uint nResult = CheckSecretToken();
                if (nResult != 0)
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(nResult, null);
                    return;
                }

                if (m_CallBack != null)
                    m_CallBack(m_StringBuilder.ToString());

                this.gameObject.SetActive(false);
                Leave();
            }

            uint CheckSecretToken()
            {
                if (m_StringBuilder == null || m_StringBuilder.Length == 0)
                {
                    return 10179;        //密保格式错误
                }
                return 0;
            }

            /// <summary>
            /// The callback receives an empty string on return. Confirm can never send an empty
            /// string because CheckSecretToken rejects it, so callers can treat "" as a cancel.
            /// </summary>
            public override void BtnReturnClick()
            {
                if (m_CallBack != null)
                    m_CallBack("");             //通知返回
                base.BtnReturnClick();
            }

            /// <summary>
            /// For example, with six dots, the seventh press appends nothing and only lights
            /// dots[5] again, so the token stays at six digits.
            /// </summary>
            public void OnNumberPress(int num)
            {
                if (m_StringBuilder.Length < dots.Length)
                {
                    m_StringBuilder.Append(num);
                }

                if (dots != null && m_StringBuilder.Length > 0 && m_StringBuilder.Length <= dots.Length)
                {
                    dots[m_StringBuilder.Length - 1].SetActive(true);
                }

            }

            /// <summary>
            /// The dot is switched off before the digit is removed, because its index comes from
            /// the current length: at length 3, dots[2] goes dark and the length becomes 2.
            /// </summary>
            public void OnDelPress()
            {
                if (dots != null && dots.Length != 0 && m_StringBuilder.Length > 0)
                    dots[m_StringBuilder.Length - 1].SetActive(false);

                if (m_StringBuilder.Length > 0)
                {
                    m_StringBuilder.Remove(m_StringBuilder.Length - 1, 1);
                }
            }

            /// <summary>
            /// Setting Length to 0 empties the builder in place, so the same buffer is reused for
            /// the next entry.
            /// </summary>
            void ResetUI()
            {
                m_StringBuilder.Length = 0;
                if (dots == null || dots.Length == 0)
                    return;
                for (int i = 0; i < dots.Length; ++i)
                {
                    dots[i].SetActive(false);
                }
            }
        }
    }
}

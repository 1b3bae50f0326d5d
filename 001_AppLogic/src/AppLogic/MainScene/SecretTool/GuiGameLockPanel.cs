/*
 * Shows the game lock as a switch with a description that counts down the remaining lock time in
 * seconds. The status setters set the CtrlSwitch state, text and colour. SetLockStatue stores the
 * remaining time and, when it is positive, records a start time. Update then recomputes the
 * remaining time each frame from the real time elapsed. The text is rewritten only when a shown
 * unit changes, and GuiSecretLockDlg.ReflashLockState is called when the time runs out.
 */
using UnityEngine;
using MyGUI.GUICtrl;
using UnityEngine.UI;

namespace AppLogic.MainScene.SecretTool
{
    class GuiGameLockPanel : MonoBehaviour
    {
        public CtrlSwitch ctrlSwitch;
        public Text txtDesc;

        /// <summary>
        /// Real time at which the countdown began; the remaining time is recomputed from elapsed
        /// time rather than decremented per frame, so frame rate does not make it drift.
        /// </summary>
        float m_FCountDownBeginTime;
        /// <summary>
        /// Remaining seconds at the moment StartCountDown ran; the base that elapsed time is
        /// subtracted from.
        /// </summary>
        int m_NRemindTimeInit = 0;
        /// <summary>
        /// Current remaining seconds; GetShowText and DoCountDown both read this value.
        /// </summary>
        int m_NRemindTime = 0;
        public void SetWaitingStatus()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Waiting;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10156);
            txtDesc.color = new Color(1, 1, 1, 0.5f);
        }

        public void SetQueryingStatus()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Waiting;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10164);
            txtDesc.color = new Color(1, 1, 1, 0.5f);
        }

        /// <summary>
        /// nRemindTime is in seconds; zero or less still shows the formatted text but starts no
        /// countdown.
        /// </summary>
        public void SetLockStatue(int nRemindTime)
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.On;
            m_NRemindTime = nRemindTime;
            txtDesc.color = new Color(1, (float)0.258, 0, 1);
            txtDesc.text = GetShowText();
            if (nRemindTime > 0)
            {
                StartCountDown();
            }
        }

        /// <summary>
        /// Keeps the stored remaining time and start time, so a countdown already running goes on
        /// from its first start.
        /// </summary>
        public void RestoreLockStatus()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.On;
            txtDesc.color = new Color(1, (float)0.258, 0, 1);
            txtDesc.text = GetShowText();
        }

        public void SetUnLockStatue()
        {
            ctrlSwitch.SwitchState = CtrlSwitch.EnumSwitchState.Off;
            txtDesc.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10154);
            txtDesc.color = new Color(1, 1, 1, 0.5f);
        }

        void Update()
        {
            DoCountDown();
        }

        /// <summary>
        /// Ignored while the switch is Waiting, the state set by SetWaitingStatus and
        /// SetQueryingStatus.
        /// </summary>
        public void BtnSwitchClick()
        {
            if (ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.Waiting)
            {
                return;
            }

            GuiSecretLockDlg.SendChangeGameLockStateReq();
        }


        /// <summary>
        /// Must run after m_NRemindTime is assigned, because it copies that value as the countdown
        /// base.
        /// </summary>
        void StartCountDown()
        {
            txtDesc.text = GetShowText();

            m_NRemindTimeInit = m_NRemindTime;
            m_FCountDownBeginTime = Time.realtimeSinceStartup;
        }

        void DoCountDown()
        {

            // Ticks only while locked with time left; once the remaining time is no longer
            // positive this block stops, so the refresh below runs in the one frame where it
            // reaches zero.
            if ((ctrlSwitch.SwitchState == CtrlSwitch.EnumSwitchState.On) && m_NRemindTime > 0)
            {
                int nDayOld = m_NRemindTime / (60 * 60 * 24);
                // At a day or more only whole days are shown, so the text changes only when the
                // day count drops, e.g. from 172800 s (2) to 172799 s (1).
                if (nDayOld >= 1)
                {
                    m_NRemindTime = m_NRemindTimeInit - (int)(Time.realtimeSinceStartup - m_FCountDownBeginTime);

                    int nDayNow = m_NRemindTime / (60 * 60 * 24);
                    if (nDayNow != nDayOld)
                    {
                        txtDesc.text = GetShowText();
                    }


                }
                else
                {
                    // Under a day the text shows hours, minutes and seconds; the old split is
                    // taken before recomputing so a change in any part redraws, e.g. 3661 s is 1 h
                    // 1 min 1 s.
                    int nHourOld = m_NRemindTime / 3600;
                    int nMinutelOld = (m_NRemindTime - nHourOld * 3600) / 60;
                    int nSecondOld = m_NRemindTime - nMinutelOld * 60 - nHourOld * 3600;

                    m_NRemindTime = m_NRemindTimeInit - (int)(Time.realtimeSinceStartup - m_FCountDownBeginTime);

                    // Clamped so the shown hours, minutes and seconds never go negative.
                    if (m_NRemindTime < 0)
                    {
                        m_NRemindTime = 0;
                    }

                    int nHourNow = m_NRemindTime / 3600;
                    int nMinutelNow = (m_NRemindTime - nHourNow * 3600) / 60;
                    int nSecondNow = m_NRemindTime - nMinutelNow * 60 - nHourNow * 3600;

                    if (nHourOld != nHourNow
                        || nMinutelOld != nMinutelNow
                        || nSecondNow != nSecondOld)
                    {
                        txtDesc.text = GetShowText();
                    }
                }

                if (m_NRemindTime <= 0)
                {
                    //刷新界面
                    GuiSecretLockDlg.ReflashLockState();
                }
            }

        }

        string GetShowText()
        {
            // A day is 86400 s: 90000 s gives 1 with string 10155; 3725 s gives 1 h 2 min 5 s with
            // string 10157.
            int nDay = m_NRemindTime / (60 * 60 * 24);
            //大于等于1天显示天
            if (nDay >= 1)
            {
                return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10155), nDay);
            }

            int nHour = m_NRemindTime / 3600;
            int nMinutel = (m_NRemindTime - nHour * 3600) / 60;
            int nSecond = m_NRemindTime - nMinutel * 60 - nHour * 3600;
            return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10157), nHour, nMinutel, nSecond);

        }





    }
}

/*
 * Shows the lock or unlock text and counts down the remaining lock time in real seconds.
 * SetLockStatus stores the remaining seconds and starts the countdown when they are positive.
 * Update then redraws the text only when the shown unit changes. While a day or more is left the
 * text shows whole days; below a day it shows hours, minutes and seconds. The countdown runs only
 * while gameLockDlg reports Lock. When it reaches zero, it asks GuiGameLockDlg to refresh the lock
 * state once.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.GameLock
{
    class GuiGameLockStatusText : MonoBehaviour
    {
        public GuiGameLockDlg gameLockDlg;
        public GameObject UnlockText;
        public GameObject LockText;
        public Text dayCountText;
        /// <summary>
        /// Value of realtimeSinceStartup at the countdown's start, so time scaling and pauses do
        /// not slow the countdown.
        /// </summary>
        float m_FCountDownBeginTime;
        /// <summary>
        /// Remaining seconds at the countdown's start. Each frame's remaining time is this minus
        /// the real time elapsed since then.
        /// </summary>
        int m_NRemindTimeInit;
        int m_NRemindTime;

        public void SetUnlockStatus()
        {
            LockText.SetActive(false);
            UnlockText.SetActive(true);
        }

        /// <summary>
        /// Despite its name, daycount is treated as seconds; GetShowText divides it by 86400. A
        /// value of 0 or less shows the text but starts no countdown.
        /// </summary>
        public void SetLockStatus(int daycount)
        {
            UnlockText.SetActive(false);
            m_NRemindTime = daycount;
            dayCountText.text = GetShowText();
            LockText.SetActive(true);
            if (daycount > 0)
                StartCountDown();
        }

        /// <summary>
        /// Redraws the text from the stored remaining time without restarting the countdown or
        /// resetting its start time.
        /// </summary>
        public void RestoreLockStatus()
        {
            UnlockText.SetActive(false);
            dayCountText.text = GetShowText();
            LockText.SetActive(true);
        }

        void StartCountDown()
        {
            dayCountText.text = GetShowText();
            m_NRemindTimeInit = m_NRemindTime;
            m_FCountDownBeginTime = Time.realtimeSinceStartup;
        }

        void Update()
        {
            DoCountDown();
        }

        /// <summary>
        /// Counts only while the dialog reports Lock. The text is rebuilt only when the shown
        /// unit changes: each day while at least a day is left, each second below that.
        /// </summary>
        void DoCountDown()
        {
            if (gameLockDlg.lockState == GuiGameLockDlg.EnumGameLockState.Lock)
            {
                if (m_NRemindTime > 0)
                {
                    // Example: 90000 seconds gives 1 day. Once the remaining time falls to 86399,
                    // the next day count is 0 and the text switches to hours, minutes and seconds.
                    var daycount = m_NRemindTime / 86400;
                    if (daycount >= 1)
                    {
                        m_NRemindTime = m_NRemindTimeInit - (int)(Time.realtimeSinceStartup - m_FCountDownBeginTime);
                        var nextDayCount = m_NRemindTime / 86400;
                        if (nextDayCount != daycount)
                        {
                            dayCountText.text = GetShowText();
                        }
                    }
                    else
                    {
                        var hour = m_NRemindTime / 3600;
                        var minute = (m_NRemindTime - hour * 3600) / 60;
                        var second = m_NRemindTime - minute * 60 - hour * 3600;
                        m_NRemindTime = m_NRemindTimeInit - (int)(Time.realtimeSinceStartup - m_FCountDownBeginTime);
                        // Clamped so the text never shows negative values once the real time
                        // passes the end.
                        if (m_NRemindTime < 0)
                            m_NRemindTime = 0;

                        var nextHour = m_NRemindTime / 3600;
                        var nextMinute = (m_NRemindTime - hour * 3600) / 60;
                        var nextSecond = m_NRemindTime - minute * 60 - hour * 3600;

                        if (hour != nextHour || minute != nextMinute || second != nextSecond)
                        {
                            dayCountText.text = GetShowText();
                        }
                    }

                    // Fires once per countdown, because the check above skips all of this once the
                    // remaining time is 0.
                    if (m_NRemindTime <= 0)
                    {
                        GuiGameLockDlg.ReflashLockState();
                    }
                }
            }
        }

        /// <summary>
        /// Example: 3725 seconds gives hour 1, minute (3725 - 3600) / 60 = 2 and second 3725 - 120
        /// - 3600 = 5, all fed into string 10157.
        /// </summary>
        string GetShowText()
        {
            var day = m_NRemindTime / 86400;
            if (day >= 1)
                return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10155), day);
            else
            {
                var hour = m_NRemindTime / 3600;
                var minute = (m_NRemindTime - hour * 3600) / 60;
                var second = m_NRemindTime - minute * 60 - hour * 3600;
                return string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10157), hour, minute, second);
            }
        }
    }
}

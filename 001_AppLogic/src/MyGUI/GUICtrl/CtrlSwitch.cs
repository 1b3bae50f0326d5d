/*
 * Animated three-state switch. The SwitchState setter shows the background, knob and wait
 * animation that match the new state. For On or Off it also slides the knob horizontally with
 * iTween over 0.5 seconds. Awake computes both knob end positions from the backgrounds' sizes and
 * starts in Off, and each OnTouch steps Off to Waiting to On and back to Off.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
    public class CtrlSwitch : MonoBehaviour
    {
        public RectTransform rtOnBg;
        public RectTransform rtOffBg;
        public RectTransform rtToggle;
        public Transform tfWaitAni;

        Vector2 m_PosToggleOff;
        Vector2 m_PostToggleOn;
        EnumSwitchState m_EnumSwitchState;
        public EnumSwitchState SwitchState
        {
            get { return m_EnumSwitchState; }
            set
            {
                m_EnumSwitchState = value;
                ShowAni();
            }
        }

        void ShowAni()
        {
            switch (m_EnumSwitchState)
            {
                // While waiting, the whole switch is hidden and only the wait animation shows.
                case EnumSwitchState.Waiting:
                    rtOnBg.gameObject.SetActive(false);
                    rtOffBg.gameObject.SetActive(false);
                    rtToggle.gameObject.SetActive(false);
                    tfWaitAni.gameObject.SetActive(true);
                    break;
                case EnumSwitchState.On:
                    rtOnBg.gameObject.SetActive(true);
                    rtOffBg.gameObject.SetActive(false);
                    rtToggle.gameObject.SetActive(true);
                    tfWaitAni.gameObject.SetActive(false);
                    // With islocal set, only the local x changes; y keeps its layout value.
                    iTween.MoveTo(rtToggle.gameObject, iTween.Hash("x", m_PostToggleOn.x, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));
                    break;
                case EnumSwitchState.Off:
                    rtOnBg.gameObject.SetActive(false);
                    rtOffBg.gameObject.SetActive(true);
                    rtToggle.gameObject.SetActive(true);
                    tfWaitAni.gameObject.SetActive(false);
                    iTween.MoveTo(rtToggle.gameObject, iTween.Hash("x", m_PosToggleOff.x, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));
                    break;
                default:
                    break;
            }
        }

        void Awake()
        {
            // E.g. background x 0, width 100 and knob width 40 give 0 - 50 + 20 = -30.
            float fX = rtOffBg.anchoredPosition.x - rtOffBg.sizeDelta.x / 2f + rtToggle.sizeDelta.x / 2f;
            m_PosToggleOff = new Vector2(fX, rtToggle.anchoredPosition.y);

            // Mirror of the off position: with the same sizes, 0 + 50 - 20 = 30.
            fX = rtOnBg.anchoredPosition.x + rtOnBg.sizeDelta.x / 2f - rtToggle.sizeDelta.x / 2f;
            m_PostToggleOn = new Vector2(fX, rtToggle.anchoredPosition.y);
            // Assigning through the property runs ShowAni, so the initial visuals match Off.
            SwitchState = EnumSwitchState.Off;
        }

        /// <summary>
        /// 响应按钮事件；
        /// </summary>
        public void OnTouch()
        {
            // Each touch advances one step; this code leaves Waiting only on another touch, not by
            // a timer.
            if (SwitchState == EnumSwitchState.Off)
            {
                // 关 > 等待 > 开
                SwitchState = EnumSwitchState.Waiting;
                return;
            }
            else if (SwitchState == EnumSwitchState.Waiting)
            {
                SwitchState = EnumSwitchState.On;
                return;
            }
            else
            {
                SwitchState = EnumSwitchState.Off;
                return;
            }
        }


        /// <summary>
        /// Off is declared first, so the field's default value is Off.
        /// </summary>
        public enum EnumSwitchState
        {
            Off,
            On,
            Waiting,
        }
    }
}

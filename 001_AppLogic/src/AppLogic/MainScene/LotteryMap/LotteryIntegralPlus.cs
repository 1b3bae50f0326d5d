/*
 * Animates the integral label from a starting value to the current total in five steps about 0.2 s
 * apart. StartPlus sets the start and the step size, and Update advances the steps.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.LotteryMap
{
    class LotteryIntegralPlus : MonoBehaviour
    {
        public Text integralText;

        private bool isPlus = false;
        private long m_lastIntegral;
        private uint stepPlusIntegral;
        private uint step;
        private float lastTime;

        void Update()
        {
            if (isPlus)
            {
                // If more than a second passes between steps, the animation jumps to the total and
                // stops.
                if (Time.realtimeSinceStartup - lastTime > 1)
                {
                    integralText.text = string.Format(ND.GET_STR(ND.UI_LOTTERY_INTEGRAL), Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString());
                    isPlus = false;
                    return;
                }

                if (Time.realtimeSinceStartup - lastTime > 0.2f)
                {
                    step++;
                    integralText.text = string.Format(ND.GET_STR(ND.UI_LOTTERY_INTEGRAL), (m_lastIntegral + stepPlusIntegral * step).ToString());
                    lastTime = Time.realtimeSinceStartup;

                    if (step >= 5)
                    {
                        integralText.text = string.Format(ND.GET_STR(ND.UI_LOTTERY_INTEGRAL), Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString());
                        isPlus = false;
                    }
                }
            }
        }

        public void StartPlus(long lastIntegral, uint plusIntegral)
        {
            isPlus = true;
            m_lastIntegral = lastIntegral;
            // The integer division drops the remainder, so the fifth step shows the real total
            // instead. For example, starting at 100 with 23 added shows 104, 108, 112, 116, then
            // the total.
            this.stepPlusIntegral = plusIntegral / 5;
            step = 0;
            this.lastTime = Time.realtimeSinceStartup;
        }
    }
}

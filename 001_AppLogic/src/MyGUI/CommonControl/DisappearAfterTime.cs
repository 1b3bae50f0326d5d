/*
 * Hides its GameObject once FDisappearAfter seconds of real time have passed since Show, checked
 * in Update each frame; realtimeSinceStartup keeps counting when Time.timeScale is zero.
 */
using UnityEngine;

namespace MyGUI.CommonControl
{
    /// <summary>
    /// 在一定时间之后让界面消失；
    /// </summary>
    class DisappearAfterTime:MonoBehaviour
    {
        public float FDisappearAfter = 3.0f;
        float m_FBeginShowTime;
        public void Show()
        {
            gameObject.SetActive(true);
            m_FBeginShowTime = Time.realtimeSinceStartup;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        void Update()
        {
            if (this.gameObject.activeInHierarchy)
            {
                // If the object was activated without Show, the start time from an earlier Show,
                // or zero, is used.
                if ((Time.realtimeSinceStartup - m_FBeginShowTime) >= FDisappearAfter)
                {
                    gameObject.SetActive(false);
                }
            }
        }

    }
}

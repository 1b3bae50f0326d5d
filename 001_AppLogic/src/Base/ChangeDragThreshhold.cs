/*
 * Scales the EventSystem drag threshold with screen height, so a drag needs about the same share
 * of the screen at any resolution.
 */
using UnityEngine;

namespace Base
{
    class ChangeDragThreshhold : MonoBehaviour
    {
        //=======配置调节=======
        public float m_FStandardScreenHeight = 1335.0f; //标准屏幕高度
        public float m_FStandardThreshold = 8.0f;       //屏幕分辨率标准下的屏幕拖动阀值
        //=========================================

        void Awake()
        {
            UnityEngine.EventSystems.EventSystem eventSystem = gameObject.GetComponentInChildren<UnityEngine.EventSystems.EventSystem>();
            if (eventSystem != null)
            {
                // At a screen height of 2670 the threshold is 8 * 2670 / 1335 = 16 pixels.
                eventSystem.pixelDragThreshold = (int)(m_FStandardThreshold * Screen.height / m_FStandardScreenHeight);
            }
        }
    }
}

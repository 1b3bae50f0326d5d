/*
 * Binds a slider to UnityBrightnessController. The slider starts at the controller's current
 * brightness, DoValueChange pushes new values to the device, and RestoreOriginalValue reverts to
 * the brightness captured when the controller woke.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.GUICtrl
{
    public class BrightnessSlider : MonoBehaviour
    {
        public Slider brightSlider;

        void Awake()
        {
            brightSlider.value = UnityBrightnessController.GetInstance().Brightness;
        }

        public void DoValueChange(float value)
        {
            UnityBrightnessController.GetInstance().SetNativeBrightness(value);
        }

        public float GetSliderValue()
        {
            return brightSlider.value;
        }

        public void RestoreOriginalValue()
        {
            UnityBrightnessController.GetInstance().Restore();
        }
    }
}

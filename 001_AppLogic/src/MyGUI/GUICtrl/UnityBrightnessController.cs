/*
 * Reads and sets Android screen brightness through JNI calls on the current activity. GetInstance
 * returns the scene's controller or creates a persistent one, and its Awake captures the window
 * brightness so Restore can write it back. SetNativeBrightness changes both the window attribute
 * and the system brightness setting. GetNativeBrightness reads the system setting back on a 0–1
 * scale.
 */
using UnityEngine;

namespace MyGUI.GUICtrl
{
    public class UnityBrightnessController : MonoBehaviour
    {
        private static UnityBrightnessController m_Instance;

        private float originalBrightness;
        private float brightness;

        /// <summary>
        /// A controller already in the scene is reused. Otherwise a new GameObject kept across
        /// scene loads hosts one, and its Awake runs during AddComponent.
        /// </summary>
        public static UnityBrightnessController GetInstance()
        {
            if (null == m_Instance)
            {
                m_Instance = FindObjectOfType(typeof(UnityBrightnessController)) as UnityBrightnessController;
                if (null == m_Instance)
                {
                    GameObject obj = new GameObject("UnityBrightnessController");
                    DontDestroyOnLoad(obj);
                    m_Instance = obj.AddComponent<UnityBrightnessController>();
                }
            }
            return m_Instance;
        }

        public float Brightness
        {
            get { return brightness; }
        }

        public float OriginalBrightness
        {
            get { return originalBrightness; }
        }

        void Awake()
        {
            StoreNativeBrightness();
            brightness = originalBrightness;
        }

        public void StoreNativeBrightness()
        {
            AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
            {
                AndroidJavaObject window = activity.Call<AndroidJavaObject>("getWindow");
                AndroidJavaObject attributes = window.Call<AndroidJavaObject>("getAttributes");
                // This assignment happens inside the runnable posted to the Android UI thread, not
                // on the thread that called StoreNativeBrightness. A negative window value, -1 by
                // default on Android, means the window follows the system setting.
                originalBrightness = attributes.Get<float>("screenBrightness");
            }));
        }

        public float GetNativeBrightness()
        {
            AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaClass systemClass = new AndroidJavaClass("android.provider.Settings$System");
            AndroidJavaObject resolver = activity.Call<AndroidJavaObject>("getContentResolver");
            int ret = systemClass.CallStatic<int>("getInt", resolver, systemClass.GetStatic<string>("SCREEN_BRIGHTNESS"));
            // The system setting runs from 0 to 255, so 128 reads as about 0.502; the brightness
            // field is updated as well.
            brightness = ret / 255f;
            return brightness;
        }

        /// <summary>
        /// Sets the screen brightness, range from 0-1  
        /// the value should be clamped between 1/255 (~0.004) and 255/255 (1)  
        /// </summary>
        /// <param name="value"></param>
        public void SetNativeBrightness(float value)
        {
            AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
            {
                AndroidJavaObject window = activity.Call<AndroidJavaObject>("getWindow");
                AndroidJavaObject attributes = window.Call<AndroidJavaObject>("getAttributes");
                attributes.Set("screenBrightness", value);
                window.Call("setAttributes", attributes);

                // Clamps to 0–1 and maps onto 1–255: 0.5 gives 1 + 127 = 128, 1 gives 255, and -1
                // gives 1.
                int screenBrightness = 1 + (int)(Mathf.Min(1, Mathf.Max(0, value)) * 254);
                AndroidJavaClass systemClass = new AndroidJavaClass("android.provider.Settings$System");
                AndroidJavaObject resolver = activity.Call<AndroidJavaObject>("getContentResolver");
                // Mode 0 is manual brightness. It is set first so automatic brightness does not
                // override the value written next.
                systemClass.CallStatic<bool>("putInt", resolver, systemClass.GetStatic<string>("SCREEN_BRIGHTNESS_MODE"), 0);
                systemClass.CallStatic<bool>("putInt", resolver, systemClass.GetStatic<string>("SCREEN_BRIGHTNESS"), screenBrightness);
            }));
            // Updated at once on the calling thread, without waiting for the posted runnable.
            brightness = value;
        }

        public void Restore()
        {
            // Writes the captured window value back, and through the same mapping into the system
            // setting.
            SetNativeBrightness(originalBrightness);
        }
    }
}

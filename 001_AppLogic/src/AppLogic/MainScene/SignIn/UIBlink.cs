/*
 * Pulses targetImg's alpha on the 0–255 scale. Alpha rises by 10 per frame until it passes
 * maxAlpha, then falls by 10 per frame until it drops below minAlpha. After that the pulse pauses
 * for intervalTime seconds and restarts from minAlpha.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.SignIn
{
    public class UIBlink : MonoBehaviour
    {
        public Image targetImg;
        public int currentAlpha;
        public int maxAlpha;
        public int minAlpha;
        public float blinkTime;
        public float intervalTime;

        bool isPlus = true;
        /// <summary>
        /// Starts true, so the first pulse begins from the currentAlpha set in the inspector, not
        /// from minAlpha.
        /// </summary>
        bool isBlink = true;

        private float lastTime;

        void Update()
        {
            if (Time.realtimeSinceStartup - lastTime > intervalTime && !isBlink)
            {
                isBlink = true;
                currentAlpha = minAlpha;
            }
            // With min 50 and max 200, alpha climbs 60 to 210, falls back to 40, and is then reset
            // to 50 for the pause.
            if (isBlink)
            {
                if(isPlus)
                {
                    currentAlpha+=10;
                    if(currentAlpha>maxAlpha)
                    {
                        isPlus = false;
                    }
                }
                else
                {
                    currentAlpha-=10;
                    if(currentAlpha < minAlpha)
                    {
                        isBlink = false;
                        lastTime = Time.realtimeSinceStartup;
                        isPlus = true;
                        currentAlpha = minAlpha;
                    }
                }
                targetImg.color = new Color(targetImg.color.r, targetImg.color.g, targetImg.color.b, currentAlpha / 255f);
            }
        }
    }
}

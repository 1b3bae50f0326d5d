/*
 * Switches the game lock info panel between unlocked, locked and in-progress looks, using the
 * serialized text, colors, sprites and spinning progress bar. The locked and unlocked states
 * replace the top text, its color, both status sprites and the login status text, and hide the
 * bar. The locking, unlocking and querying states show the bar and leave most of the rest
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.GameLock
{
    class GuiGameLockInfoPanel : MonoBehaviour
    {
        public Text topLockText;
        public Transform progressBar;

        public Image lockStatusImg;
        public Image loginStatusImg;

        public Text loginStatusText;

        public Color textLockColor;
        public Color textUnlockColor;

        public Sprite lockedSpr;
        public Sprite unlockSpr;
        public Sprite allowSpr;
        public Sprite forbidSpr;

        /// <summary>
        /// Hides the progress bar, so any locking or unlocking spinner stops.
        /// </summary>
        public void SetUnlockStatus()
        {
            topLockText.text = ND.GET_STR(40030);
            topLockText.color = textUnlockColor;
            progressBar.gameObject.SetActive(false);

            lockStatusImg.sprite = unlockSpr;
            loginStatusImg.sprite = allowSpr;
            loginStatusText.text = ND.GET_STR(40032);
        }

        public void SetLockStatus()
        {
            topLockText.text = ND.GET_STR(40031);
            topLockText.color = textLockColor;
            progressBar.gameObject.SetActive(false);

            lockStatusImg.sprite = lockedSpr;
            loginStatusImg.sprite = forbidSpr;
            loginStatusText.text = ND.GET_STR(40033);
        }

        /// <summary>
        /// Only shows the bar; text, color and sprites keep whatever the last full state set.
        /// </summary>
        public void SetLockingStatus()
        {
            progressBar.gameObject.SetActive(true);
        }

        public void SetUnlockingStatus()
        {
            progressBar.gameObject.SetActive(true);
        }

        /// <summary>
        /// Both texts get the same localized string; the color and sprites keep their previous
        /// values.
        /// </summary>
        public void SetQueryingStatus()
        {
            topLockText.text = ND.GET_STR(40034);
            progressBar.gameObject.SetActive(true);

            loginStatusText.text = ND.GET_STR(40034);
        }
    }
}

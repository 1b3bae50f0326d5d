/*
 * Switches the lock toggle button among five looks. The two settled states, unlocked and locked,
 * keep the button clickable and recolor its graphic. The three in-progress states, unlocking,
 * locking and querying, disable it and show a localized label. Every state except unlocked hides
 * unlockText and shows btnText; the unlocked state does the reverse.
 */
using UnityEngine;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using AppLogic.MainScene.SecretTool;
using UnityEngine.UI;

namespace AppLogic.MainScene.GameLock
{
    class GuiGameLockButton : MonoBehaviour
    {
        public Button LockBtn;
        public Text btnText;
        public GameObject unlockText;
        public Color unlockCol;
        public Color lockCol;

        public void SetUnlockStatus() {
            LockBtn.enabled = true;
            LockBtn.targetGraphic.color = unlockCol;

            btnText.gameObject.SetActive(false);
            unlockText.SetActive(true);
        }

        public void SetLockStatue() {
            LockBtn.enabled = true;
            LockBtn.targetGraphic.color = lockCol;

            unlockText.SetActive(false);

            btnText.text = ND.GET_STR(40035);
            btnText.gameObject.SetActive(true);
        }

        public void UnlockingStatus() {
            // The graphic color is not touched here, so it keeps whatever the last settled state
            // set.
            LockBtn.enabled = false;

            unlockText.SetActive(false);
            btnText.text = ND.GET_STR(40037);
            btnText.gameObject.SetActive(true);
        }

        public void LockingStatus() {
            LockBtn.enabled = false;

            unlockText.SetActive(false);
            btnText.text = ND.GET_STR(40036);
            btnText.gameObject.SetActive(true);
        }

        public void SetQueryingStatus() {
            LockBtn.enabled = false;

            unlockText.gameObject.SetActive(false);
            btnText.text = ND.GET_STR(40034);
            btnText.gameObject.SetActive(true);
        }

       
    }
}

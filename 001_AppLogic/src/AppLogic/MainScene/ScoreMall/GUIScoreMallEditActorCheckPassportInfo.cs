/*
 * Header of the passport picker: it shows the current passport and toggles the dropdown list when
 * clicked. The arrow images mirror the dropdown's visibility, and toggling is blocked unless more
 * than one passport is bound. HidePassportList collapses the list through Click so the arrows stay
 * in step.
 */
using AppLogic.MainScene.Common;
using CppMsg;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    public class GUIScoreMallEditActorCheckPassportInfo : MonoBehaviour
    {
        public Text txtCurrPassportInfo;
        public GuiPassportHead guiHead;
        public Image imgArrowUp;
        public Image imgArrowDown;
        public Transform ftPassportList;

        public void Init()
        {
            // The down arrow appears only when there is something else to pick.
            bool bHasMoreOne = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() > 1;
            imgArrowDown.gameObject.SetActive(bHasMoreOne);
            imgArrowUp.gameObject.SetActive(false);
        }

        public void SetCurrPassportInfo(CppMsgPassportInfo info)
        {
            // Shows the display form from TransForShow rather than the raw name. The head image is
            // optional.
            txtCurrPassportInfo.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(info.passportName);

            if (guiHead != null)
            {
                guiHead.SetPassportInfo(info);
            }
        }

        public void Click()
        {
            if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() <= 1)
            {
                return;
            }

            if (ftPassportList != null)
            {
                // The arrows read activeInHierarchy after the toggle, so they follow the new
                // state.
                ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
                imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
                imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            }
        }

        public void HidePassportList()
        {
            // Goes through Click, which returns early with one or no bound passports, so in that
            // case the list is left as it is.
            if (this.ftPassportList.gameObject.activeInHierarchy)
            {
                this.Click();
            }
        }
    }
}

/*
 * Shows a passport's head icon: the normal images when its state is NORMAL, the "unvalid" images
 * otherwise, plus a current-passport marker in the matching style.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.Common
{
    public class GuiPassportHead : MonoBehaviour
    {
        public Image imgCurr;
        public Image imgCurrUnvalid;
        public Image imgHead;
        public Image imgHeadUnvalid;
        public Image imgHeadBg;
        public Image imgHeadBgUnvalid;

        //-----------------------------------------------------------
        public void SetPassportInfo(CppMsg.CppMsgPassportInfo info)
        {
            // If any of the six images is unassigned, nothing is toggled at all.
            if (imgCurr != null &&
                imgCurrUnvalid != null &&
                imgHead != null &&
                imgHeadUnvalid != null &&
                imgHeadBg != null &&
                imgHeadBgUnvalid != null)
            {
                // Every state other than NORMAL counts as invalid. The current-passport marker
                // appears only when bIsCurrPassport is set, and exactly one of its two variants is
                // shown.
                bool bValid = info.state == CppMsg.CppMsgPassportInfo.PassportState.NORMAL;
                imgCurr.gameObject.SetActive(bValid && info.bIsCurrPassport);
                imgCurrUnvalid.gameObject.SetActive(!bValid && info.bIsCurrPassport);
                imgHead.gameObject.SetActive(bValid);
                imgHeadUnvalid.gameObject.SetActive(!bValid);
                imgHeadBg.gameObject.SetActive(bValid);
                imgHeadBgUnvalid.gameObject.SetActive(!bValid);
            }
        }
    }
}

/*
 * Shows the selected passport's name and head, together with an arrow that tells whether the
 * passport list is open. SetCurrPassportInfo fills the display and decides whether clicks are
 * accepted. Click toggles the list's parent object and sets the arrows from the result.
 */
using CppMsg;
using UnityEngine;
using UIWidgets;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.Common;

namespace AppLogic.MainScene.SecretTool
{
    class GuiSecretLockCurrPassportInfo : MonoBehaviour
    {
        public Text txtCurrPassportInfo;                //!<当前选择通行证
        public GuiPassportHead guiHead;                 //!<当前选择通行证形象
        public Image imgArrowUp;                        //上箭头图片
        public Image imgArrowDown;                      //下箭头图片
        public Transform ftPassportList;                //!<通行证列表父结点

        /// <summary>
        /// Set by SetCurrPassportInfo; while false, Click and HidePassportList do nothing.
        /// </summary>
        public bool m_BEnableClick = false;             //!<是否响应点击

        /// <summary>
        /// 设置当前通行证的信息
        /// </summary>
        /// <param name="info">通行证信息</param>
        /// <param name="bEnableClick">是否响应点击</param>
        public void SetCurrPassportInfo(CppMsgPassportInfo info, bool bEnableClick)
        {
            // A null info clears the text and hides both arrows, but returns before m_BEnableClick
            // is updated, so the earlier click setting stays.
            if (info == null)
            {
                txtCurrPassportInfo.text = "";
                imgArrowUp.gameObject.SetActive(false);
                imgArrowDown.gameObject.SetActive(false);
                return;
            }
            txtCurrPassportInfo.text = PassportInfoMgr.TransForShow(info.passportName);
            if (guiHead != null)
            {
                guiHead.SetPassportInfo(info);
            }
            m_BEnableClick = bEnableClick;
            // The display starts collapsed, so the up arrow is hidden.
            imgArrowUp.gameObject.SetActive(false);

            //有两个通行就显示下箭头
            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 2 && bEnableClick)
            {
                imgArrowDown.gameObject.SetActive(true);
            }
            else
            {
                imgArrowDown.gameObject.SetActive(false);
            }  
        }

        /// <summary>
        /// 点击当前通行证，响应则显示展开选择Panel
        /// </summary>
        public void Click()
        {
            if (ftPassportList != null && m_BEnableClick)
            {
                // Toggles the list first and then reads its new state: the up arrow shows when the
                // list is open and the down arrow when it is closed.
                ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
                imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
                imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            }
        }


        /// <summary>
        /// 隐藏通行证列表
        /// </summary>
        public void HidePassportList()
        {
            // Goes through Click so the arrows are updated as well; like Click, it has no effect
            // while m_BEnableClick is false.
            if (ftPassportList.gameObject.activeInHierarchy)
                Click();
        }
    }
}

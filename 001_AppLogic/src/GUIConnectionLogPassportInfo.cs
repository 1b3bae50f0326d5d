/*
 * Shows the current passport's name and head in a header bar, and toggles a dropdown of bound
 * passports. Init sets the arrows from the bound-passport count. Click flips the list and the
 * arrows, then reports the new state through onClicked. HidePassportList closes an open list by
 * going through Click.
 */
using UnityEngine.UI;
using UnityEngine;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.Common;

/// <summary>
/// 上方当前账号对应的账户
/// </summary>
public class GUIConnectionLogPassportInfo : MonoBehaviour
{
    public void Init()
    {
        //当绑定的通行证数量大于>=2,显示图标
        bool isGongDui = PassportInfoMgr.Instance.GetBingPassportCount() > 1;
        imgArrowDown.gameObject.SetActive(isGongDui);
        imgArrowUp.gameObject.SetActive(false);
    }

    public delegate void OnClickDele(bool flag);

    public OnClickDele onClicked = null;

    public Text txtCurrPassportInfo = null;
    public GuiPassportHead guiHead = null;
    public Image imgArrowUp = null;
    public Image imgArrowDown = null;
    public Transform ftPassportList = null;

    public void SetCurrPassportInfo(CppMsg.CppMsgPassportInfo info)
    {
        txtCurrPassportInfo.text = PassportInfoMgr.TransForShow(info.passportName);
        if (guiHead != null)
        {
            guiHead.SetPassportInfo(info);
        }
    }

    public void Click()
    {
        // With one or no bound passport there is nothing to switch to, so clicks are ignored.
        if (PassportInfoMgr.Instance.GetBingPassportCount() <= 1)
        {
            return;
        }
        if (ftPassportList != null)
        {
            ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
            imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            if(onClicked != null)
            {
                // Passes true when the list has just been closed and false when it has just been
                // opened.
                onClicked(!ftPassportList.gameObject.activeInHierarchy);
            }
        }
    }

    public void HidePassportList()
    {
        if (ftPassportList.gameObject.activeInHierarchy)
        {
            // Going through Click keeps the arrows and onClicked in step with the list.
            Click();
        }
    }
}

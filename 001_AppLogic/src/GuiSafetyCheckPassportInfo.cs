/*
 * Shows the selected passport's name and head in the safety-check header and opens or closes the
 * passport switch list. The list can only be toggled when more than one passport is bound. Each
 * toggle moves the up and down arrows to match and calls onClicked with true when the list has
 * just been hidden. HidePassportList closes the list by going through the same Click toggle, so
 * the callback fires there too.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CppMsg;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.SecretTool;
using AppLogic;

public class GUISafetyCheckPassportInfo : MonoBehaviour
{

    public Text txtCurrPassportInfo;
    public GuiPassportHead guiHead; //展示当前选中的通行证头像/称号
    public Image imgArrowUp;
    public Image imgArrowDown;
    public Transform ftPassportList;//玩家通行证列表框

    public delegate void OnClickDele(bool flag);
    /// <summary>
    /// This is raised after each toggle. It receives true when the list is now hidden and false
    /// when it is now shown.
    /// </summary>
    public OnClickDele onClicked;

    #region Common Method
    /// <summary> 
    ///  name:Init 
    /// description: 根据绑定通行证数量初始化箭头显示
    /// </summary> 
    public void Init()
    {
        //最少绑定两个通行证,才显示切换
        bool flag = (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() > 1);
        // The down arrow shows only when there are two or more bound passports. The up arrow
        // starts hidden because the list starts closed.
        imgArrowDown.gameObject.SetActive(flag);
        imgArrowUp.gameObject.SetActive(false);
    }
    /// <summary> 
    ///  name:SetCurrPassportInfo 
    /// description: 加载当前通行证的信息
    /// </summary> 
    public void SetCurrPassportInfo(CppMsgPassportInfo info)
    {
        txtCurrPassportInfo.text = PassportInfoMgr.TransForShow(info.passportName);
        if (guiHead != null)
        {
            guiHead.SetPassportInfo(info);
        }
    }
	/// <summary>
	/// 界面点击响应
	/// </summary>
    public void Click()
	{
        //只有1个通行证,不提供切换
        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() <= 1)
        {
            return;
        }
        if (ftPassportList != null)
        {
            ftPassportList.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            // The arrows are read back from the new list state, so they always match it. Up means
            // the list is open.
            imgArrowUp.gameObject.SetActive(ftPassportList.gameObject.activeInHierarchy);
            imgArrowDown.gameObject.SetActive(!ftPassportList.gameObject.activeInHierarchy);
            
            if (onClicked != null)
            {
                onClicked(!ftPassportList.gameObject.activeInHierarchy);
            }
        }
    }
    /// <summary>
    /// 隐藏切换通行证列表
    /// </summary>
    public void HidePassportList()
    {
        // This only calls Click when the list is visible, so the toggle always closes it and never
        // opens it.
        if (ftPassportList.gameObject.activeInHierarchy)
            Click();
    }
    #endregion
}

/*
 * Shows the current question's type label and numbered text, then resizes the text, layout element
 * and background to fit the text height. The sizing runs again on the next Update after each
 * SetTitle.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 题目
/// </summary>
public class GuiAandQItemTitle : MonoBehaviour
{
    public Text txtTitle;
    public LayoutElement leItem;
    public float fItemOffset = 60;
    public RectTransform rtfBg;
    public float fBgOffset = 30;
    public Text txtType;

    bool bNeedSetUI = false;

    public void SetTitle(NetMsg.AandQSubjectInfo info, int nIndex)
    {
        if (txtTitle != null && info!=null && txtType!=null)
        {
            NetMsg.AandQSubjectInfo.SubType type = info.unType;
            if(type==NetMsg.AandQSubjectInfo.SubType.SubType_Single)
            {
                txtType.text = ND.GET_STR(10340u);
            }
            else
            {
                txtType.text = "";
            }
            
            // The number shown is nIndex + 1, so index 0 is shown as question 1.
            txtTitle.text = string.Format(ND.GET_STR(10342u), ND.GET_STR(10341u), nIndex + 1, info.strDesc);

            SetUi();
        }

        // Requests a second sizing pass in the next Update, after the new text has been applied.
        bNeedSetUI = true;
    }

    void Update()
    {
        if (bNeedSetUI)
        {
            SetUi();
            bNeedSetUI = false;
        }
    }

    /// <summary>
    /// Example: a preferred text height of 40 gives a layout height of 100 with the default offset
    /// of 60, and a background height of 70 with the default offset of 30.
    /// </summary>
    void SetUi()
    {
        txtTitle.rectTransform.sizeDelta = new Vector2(txtTitle.rectTransform.sizeDelta.x, txtTitle.preferredHeight);
        if (leItem != null)
        {
            leItem.preferredHeight = txtTitle.rectTransform.sizeDelta.y + fItemOffset;
        }
        if (rtfBg != null)
        {
            rtfBg.sizeDelta = new Vector2(rtfBg.sizeDelta.x, txtTitle.rectTransform.sizeDelta.y + fBgOffset);
        }
    }

}

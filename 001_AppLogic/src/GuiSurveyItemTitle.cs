/*
 * Heading row for one survey subject, showing a type label and a numbered description, with the
 * row and its background sized to the wrapped text and recomputed once more on the next Update.
 */
using UnityEngine;
using NetMsg;
using UnityEngine.UI;


public class GuiSurveyItemTitle : MonoBehaviour {

    public Text txtTitle;
    public LayoutElement leItem;
    public RectTransform rtfBg;
    public Text txtType;
    public float fItemOffset = 60;
    public float fBgOffset = 30;

    private bool bNeedSetUI;
    /// <summary>
    /// 设置标题
    /// </summary>
    public void SetTitle(SurveySubjectInfo info,int nIndex)
    {
        if (txtTitle != null && info != null && txtType != null)
        {
            switch (info.unType)
            {
                case SurveySubjectInfo.SubType.SubType_Single:
                    // Only single-choice subjects get a type label; other types show none.
                    txtType.text = ND.GET_STR(10340);
                    break;
                default:
                    txtType.text = "";
                    break;
            }

            // nIndex is zero-based, so the first subject is numbered 1.
            txtTitle.text = string.Format(ND.GET_STR(10342), ND.GET_STR(10341),nIndex+1, info.strDesc);

            SetUi();
        }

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

    void SetUi()
    {
        // With the default offsets, 40 units of text give a 100-unit row and a 70-unit background.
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

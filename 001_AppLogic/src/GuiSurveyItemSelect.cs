/*
 * One answer option row for a survey subject. It shows the option text, marks itself selected when
 * the subject's stored answer equals its letter, and forwards clicks with the subject and letter
 * to delItemSelect, leaving the caller to decide which rows are highlighted.
 */
using UnityEngine;
using NetMsg;
using UnityEngine.UI;



public class GuiSurveyItemSelect : MonoBehaviour {

    public Text txtDesc;
    public Image imgUnSelect;
    public Image imgSelected;
    public LayoutElement leItem;
    public Color colorSelect;
    public Color colorUnSelect;
    public float fItemOffset = 30;
    public delegate void DelItemSelect(SurveySubjectInfo Info, string strSelectIndex);
    public DelItemSelect delItemSelect;

    private bool m_bNeedSetUI;
    private SurveySubjectInfo m_Info;
    private string m_strSelectIndex;

    public SurveySubjectInfo SubjectInfo
    {
        get { return m_Info; }
    }
    public string SelectIndex
    {
        get { return m_strSelectIndex; }
    }

    /// <summary>
    /// 点击选项
    /// </summary>
    public void BtnItemClick()
    {        
        if (delItemSelect != null)
        {
            delItemSelect(m_Info, m_strSelectIndex);
        }
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData(SurveySubjectInfo info, string strDesc, string strSelectIndex)
    {   
        m_Info = info;
        m_strSelectIndex = strSelectIndex;

        if (txtDesc != null && leItem != null && imgUnSelect != null && imgSelected != null)
        {
            txtDesc.text = strDesc;

            bool bSelect = false;
            // The initial state comes from the stored answer, e.g. strAnswer "B" selects only the
            // B row of that subject.
            if (!string.IsNullOrEmpty(info.strAnswer) && info.strAnswer == strSelectIndex)
            {
                bSelect = true;
            }

            SetSelect(bSelect);

            SetUi();

            // SetUi runs once more on the next Update.
            m_bNeedSetUI = true;
        }
    }

    private void SetUi()
    {
        // The text height follows its preferred height and the row adds fItemOffset: 48 units of
        // text give a 78-unit row with the default 30.
        txtDesc.rectTransform.sizeDelta = new Vector2(txtDesc.rectTransform.sizeDelta.x, txtDesc.preferredHeight);

        leItem.preferredHeight = txtDesc.rectTransform.sizeDelta.y + fItemOffset;
    }

    void Update()
    {
        if (m_bNeedSetUI)
        {
            SetUi();
            m_bNeedSetUI = false;
        }
    }

    /// <summary>
    /// Only imgSelected and the text colour change; imgUnSelect is left as it is.
    /// </summary>
    public void SetSelect(bool bSel)
    {
        if (bSel)
        {
            imgSelected.gameObject.SetActive(true);
            txtDesc.color = colorSelect;
        }
        else
        {
            imgSelected.gameObject.SetActive(false);
            txtDesc.color = colorUnSelect;
        }
    }
}

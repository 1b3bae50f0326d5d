/*
 * One answer option in the quiz dialog. It holds its question entry and letter, shows one of four
 * exclusive backgrounds, and forwards clicks to the dialog through a delegate. The remembered
 * result colour lets a press-and-release on a marked option return to green or red instead of
 * normal.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 选项
/// </summary>
public class GuiAandQItemSelect : MonoBehaviour
{
    public Transform tfNormalBg;
    public Transform tfCorrectBg;
    public Transform tfErroBg;
    public Transform tfClickedBg;
    public Text txtItem;

    NetMsg.AandQSubjectInfo m_info;
    string m_strSelectIndex;//选项序号 A B C D

    /// <summary>
    /// Set by the dialog when it creates the item; BtnItemClick does nothing while it is unset.
    /// </summary>
    public delegate void DelItemSelect(NetMsg.AandQSubjectInfo Info, string strSelectIndex);
    public DelItemSelect delItemSelect;

    enum CURR_BTNTYPE
    {
        Green,
        Red,
        Normal
    }
    /// <summary>
    /// The last result look. SetClicked leaves it unchanged, so the pressed look is temporary.
    /// </summary>
    CURR_BTNTYPE m_CurrBtnType = CURR_BTNTYPE.Normal;

    public NetMsg.AandQSubjectInfo subjectInfo
    {
        get
        {
            return m_info;
        }
    }

    public string selectIndex
    {
        get
        {
            return m_strSelectIndex;
        }
    }

    /// <summary>
    /// Rebinds a pooled item to a new question and option, and always resets it to the normal look.
    /// </summary>
    public void SetData(NetMsg.AandQSubjectInfo info, string strDesc, string strSelectIndex)
    {
        m_info = info;
        m_strSelectIndex = strSelectIndex;

        SetNormal();

        if (txtItem != null)
        {
            txtItem.text = strDesc;
        }
    }

    public void SetGreen()
    {
        m_CurrBtnType = CURR_BTNTYPE.Green;
        if (tfNormalBg != null)
        {
            tfNormalBg.gameObject.SetActive(false);
        }
        if (tfCorrectBg != null)
        {
            tfCorrectBg.gameObject.SetActive(true);
        }
        if (tfErroBg != null)
        {
            tfErroBg.gameObject.SetActive(false);
        }
        if (tfClickedBg != null)
        {
            tfClickedBg.gameObject.SetActive(false);
        }
    }

    public void SetRed()
    {
        m_CurrBtnType = CURR_BTNTYPE.Red;
        if (tfNormalBg != null)
        {
            tfNormalBg.gameObject.SetActive(false);
        }
        if (tfCorrectBg != null)
        {
            tfCorrectBg.gameObject.SetActive(false);
        }
        if (tfErroBg != null)
        {
            tfErroBg.gameObject.SetActive(true);
        }
        if (tfClickedBg != null)
        {
            tfClickedBg.gameObject.SetActive(false);
        }
    }

    public void SetNormal()
    {
        m_CurrBtnType = CURR_BTNTYPE.Normal;
        if (tfNormalBg != null)
        {
            tfNormalBg.gameObject.SetActive(true);
        }
        if (tfCorrectBg != null)
        {
            tfCorrectBg.gameObject.SetActive(false);
        }
        if (tfErroBg != null)
        {
            tfErroBg.gameObject.SetActive(false);
        }
        if (tfClickedBg != null)
        {
            tfClickedBg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows only the pressed background and leaves m_CurrBtnType as it was, so BtnClickUp can
    /// restore the earlier look.
    /// </summary>
    public void SetClicked()
    {
        if (tfNormalBg != null)
        {
            tfNormalBg.gameObject.SetActive(false);
        }
        if (tfCorrectBg != null)
        {
            tfCorrectBg.gameObject.SetActive(false);
        }
        if (tfErroBg != null)
        {
            tfErroBg.gameObject.SetActive(false);
        }
        if (tfClickedBg != null)
        {
            tfClickedBg.gameObject.SetActive(true);
        }
    }

    public void BtnItemClick()
    {
        if (delItemSelect != null)
        {
            delItemSelect(m_info, m_strSelectIndex);
        }
    }

    public void BtnClickDown()
    {
        SetClicked();
    }

    /// <summary>
    /// Restores the look held before the press: green, red, or normal for anything else.
    /// </summary>
    public void BtnClickUp()
    {
        switch (m_CurrBtnType)
        {
            case CURR_BTNTYPE.Green:
                SetGreen();
                break;
            case CURR_BTNTYPE.Red:
                SetRed();
                break;
            default:
                SetNormal();
                break;
        }
    }
}

/*
 * Number pad that builds a value of at most two digits and echoes it into mText as it is typed.
 * OnOk hides the pad and passes the text to setTextAction, and OnCancel hides it and calls
 * closeAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class WndBoothInput : MonoBehaviour
{
    public delegate void SetTextAction(string strText);

    StringBuilder m_StringBuilder = new StringBuilder();

    public Text mText;

    public SetTextAction setTextAction;

    public Action closeAction;
    /// <summary>
    /// Does nothing while the pad is inactive, so the entered text stays until the pad is shown
    /// again.
    /// </summary>
    public void Flush()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        mText.text = "";
        m_StringBuilder.Length = 0;
    }

    /// <summary>
    /// A zero as the first digit, or any digit past the second, is refused with message 30535 and
    /// nothing is appended.
    /// </summary>
    public void OnNumberPress(int num)
    {
        if (m_StringBuilder.Length <= 0 && num <= 0)
        {
            ND.ADD_MSG(30535u);
            return;
        }

        if (m_StringBuilder.Length >= 2)
        {
            ND.ADD_MSG(30535u);
            return;
        }

        m_StringBuilder.Append(num);

        mText.text = m_StringBuilder.ToString();

    }

    public void OnDelPress()
    {
        if (m_StringBuilder.Length > 0)
        {
            m_StringBuilder.Remove(m_StringBuilder.Length - 1, 1);
        }

        mText.text = m_StringBuilder.ToString();
    }

    public void OnOk()
    {
        gameObject.SetActive(false);
        if (setTextAction != null)
        {
            setTextAction(mText.text);
        }
    }

    public void OnCancel()
    {
        gameObject.SetActive(false);
        if (closeAction != null)
        {
            closeAction();
        }
    }
}

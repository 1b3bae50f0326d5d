/*
 * Text wrapper used by the item detail panel; each assignment also moves the text back to the top.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 设置文本后把文本位置重置到顶部
/// </summary>
public class MyText:MonoBehaviour
{
    public Text m_Text;
    public string text
    {
        set
        {
            m_Text.text = value;
            RestY();
        }
    }

    RectTransform m_txtRect ;

    private void RestY()
    {
        // The RectTransform is looked up on first use and then cached.
        if (m_txtRect == null)
        {
            m_txtRect =m_Text.GetComponent<RectTransform>();
        }
        if(m_txtRect != null)
        {
            m_txtRect.anchoredPosition = new Vector2(m_txtRect.anchoredPosition.x, 0);
        }
    }
}

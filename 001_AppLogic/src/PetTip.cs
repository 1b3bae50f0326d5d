/*
 * Shows a text tooltip for a pet. Flush fills the text from PetMgr.GetTips, OnShow activates the
 * panel and places it relative to a world position, and OnClose hides it.
 */
using UnityEngine;
using UnityEngine.UI;
public class PetTip : MonoBehaviour
{

    public Text m_Text = null;
    VerticalLayoutGroup m_Layout = null;
    public void Awake()
    {
        m_Layout = this.GetComponent<VerticalLayoutGroup>();
    }
    public void Flush(Item pItem,bool bMainPet, MonsterMergeDlg.eCheckState eState, Item pMainItem = null)
    {
        m_Text.text = GameLogic.LogicObj.PetMgr.GetTips(pItem,bMainPet,eState, pMainItem);
    }

    public void OnShow(Vector3 worldPos,bool bMove = false)
    {
        
        gameObject.SetActive(true);

        RectTransform tran = this.transform as RectTransform;
        // The offset is the panel's height upward and, when bMove is set, its width to the left.
        // It is converted to world space and added to worldPos.
        Vector2 localPos = new Vector2(0,tran.rect.size.y);
        if (bMove)
        {
            localPos.x = -GetWidth();
        }
        Vector3 pos = this.transform.TransformVector(localPos);
        transform.position = worldPos + pos;
    }
    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public float GetWidth()
    {
        float width = m_Text.preferredWidth;
        float height = m_Layout != null ? m_Layout.preferredHeight : 0f;
        if (m_Layout != null)
        {
            width = width + m_Layout.padding.left + m_Layout.padding.right;
        }
        return width;
    }
}

/*
 * Toggles three status icons for an item: it hides all three, then shows the king icon when
 * DynamicRank is 1 and each soul icon when its flag holds. Several icons can show at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndMonsterIco : MonoBehaviour
{
    public Image m_ImgKingIco;
    public Image m_ImgMainSould;
    public Image m_ImgSubSould;

    public void Flush(Item pItem)
    {
        m_ImgKingIco.gameObject.SetActive(false);
        m_ImgMainSould.gameObject.SetActive(false);
        m_ImgSubSould.gameObject.SetActive(false);
        if (pItem.DynamicRank == 1)
        {
            m_ImgKingIco.gameObject.SetActive(true);
        }
        if (pItem.IsSouldMainPet)
        {
            m_ImgMainSould.gameObject.SetActive(true);
        }
        if (pItem.IsSoulPet())
        {
            m_ImgSubSould.gameObject.SetActive(true);
        }
    }
}

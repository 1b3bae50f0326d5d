/*
 * Shows one of five element icons for a monster's damage type. All five are hidden first and the
 * object is activated. Then earth, water, fire, wind or thunder turns on its matching icon. Any
 * other damage type hides the whole object instead.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 伙伴相性
/// </summary>
public class WndXiangxing : MonoBehaviour
{
    public Image m_ImgMain1;
    public Image m_ImgMain2;
    public Image m_ImgMain3;
    public Image m_ImgMain4;
    public Image m_ImgMain5;

    public void Flush(Item pItem)
    {
        m_ImgMain1.gameObject.SetActive(false);
        m_ImgMain2.gameObject.SetActive(false);
        m_ImgMain3.gameObject.SetActive(false);
        m_ImgMain4.gameObject.SetActive(false);
        m_ImgMain5.gameObject.SetActive(false);
		gameObject.SetActive(true);
        if (pItem.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_EARTH)
        {
            m_ImgMain1.gameObject.SetActive(true);
        }else if(pItem.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_WATER){
			m_ImgMain2.gameObject.SetActive(true);
		}else if(pItem.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_FIRE){
			m_ImgMain3.gameObject.SetActive(true);
		}else if(pItem.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_WIND){
			m_ImgMain4.gameObject.SetActive(true);
		}else if(pItem.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER){
			m_ImgMain5.gameObject.SetActive(true);
		}else{
			gameObject.SetActive(false);
		}
    }
}

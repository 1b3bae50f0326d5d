/*
 * Fills five text lines with a monster's initial life, attack ranges and defences. OnShow and
 * OnClose switch the object only when its active state differs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 伙伴原始属性
/// </summary>
public class WndMonsterTipInitInfo : MonoBehaviour
{
    public Text m_TxtInitLef;
    public Text m_TxtInitAttack;
    public Text m_TxtInitMAttack;
    public Text m_TxtInitDef;
    public Text m_TxtInitMDef;

    public void OnShow()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    public void OnClose()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    public void FlushItem(Item pItem)
    {
        m_TxtInitLef.text = string.Format(ND.GET_STR(30308), pItem.GetInitLife());
        m_TxtInitAttack.text = string.Format(ND.GET_STR(30309), pItem.GetInitMinPhy(), pItem.GetInitMaxPhy());
        m_TxtInitMAttack.text = string.Format(ND.GET_STR(30310), pItem.GetInitMinMagic(), pItem.GetInitMaxMagic());
        m_TxtInitDef.text = string.Format(ND.GET_STR(30311), pItem.GetInitPhyDef());
        m_TxtInitMDef.text = string.Format(ND.GET_STR(30312), pItem.GetInitMangicDef());
    }
}

/*
 * Fills the attribute text lines for a monster item: attack ranges, defences, luck and rebirth
 * count against the maximum. The two dan-level lines are filled only when their level is positive.
 * OnShow and OnClose switch the object only when its active state differs.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 伙伴属性
/// </summary>
public class WndMonsterTipInfo : MonoBehaviour 
{
    public Text m_TxtAttack;
    public Text m_TxtMAttack;
    public Text m_TxtDef;
    public Text m_TxtMDef;
    public Text m_TxtLuck;
    public Text m_TxtBorn;
    public Text m_TxtNeiDan;
    public Text m_TxtLDan;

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
        // Physical and magic attack are each shown as a min–max pair.
        m_TxtAttack.text = string.Format(ND.GET_STR(30292), pItem.GetMonsterMinAtk(), pItem.GetMonsterMaxAtk());
        m_TxtMAttack.text = string.Format(ND.GET_STR(30293), pItem.GetMonsterMagicMinAtk(), pItem.GetMonsterMagicMaxAtk());
        m_TxtDef.text = string.Format(ND.GET_STR(30294), pItem.GetMonsterDef());
        m_TxtMDef.text = string.Format(ND.GET_STR(30295), pItem.GetMonsterMagicDef());
        m_TxtLuck.text = string.Format(ND.GET_STR(30296), pItem.GetMonsterLuck());
        m_TxtBorn.text = string.Format(ND.GET_STR(30297), pItem.MonsterReborTimes, pItem.GetMaxRebornTimes());
        // A level of 0 or less clears the line rather than showing zero.
        if (pItem.GetNeiDanLev() > 0)
        {
            m_TxtNeiDan.text = string.Format(ND.GET_STR(30298), pItem.GetNeiDanLev());
        }
        else
        {
            m_TxtNeiDan.text = "";
        }
        if (pItem.GetLianDanLev() > 0)
        {
            m_TxtLDan.text = string.Format(ND.GET_STR(30299), pItem.GetLianDanLev());
        }
        else
        {
            m_TxtLDan.text = "";
        }
    }
}

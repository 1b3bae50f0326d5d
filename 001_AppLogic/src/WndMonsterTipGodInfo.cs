/*
 * Fills the god-monster text lines from an item: level, rank title, seckill, sagacity, wisdom and
 * soul progress. Raw values are scaled before formatting. OnShow and OnClose switch the object
 * only when its active state differs.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndMonsterTipGodInfo : MonoBehaviour
{
    public Text m_TxtGodLev;        //神品等级
    public Text m_TxtGodName;      //神品名称    格式：神品排行前100名的名称类似于：神品排行XX
    public Text m_TxtGodChaoSha;   //神品秒杀
    public Text m_TxtSouhun;       //神品器魂
    public Text m_TxtLin;              //灵悟
    public Text m_TxtZhihui;       //智慧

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
        m_TxtGodLev.text = string.Format(ND.GET_STR(30300), pItem.GodMonsterLev);
        // Rank 0 gets a fixed unranked text; any other rank is formatted into the title.
        if (pItem.GodRank == 0)
        {
            m_TxtGodName.text = ND.GET_STR(30301);
        }
        else
        {
            m_TxtGodName.text = string.Format(ND.GET_STR(30302), pItem.GodRank);
        }
        // Seckill is divided by 100 and sagacity and wisdom by 1000, e.g. 250 seckill shows as
        // 2.5.
        m_TxtGodChaoSha.text = string.Format(ND.GET_STR(30303), pItem.GetSecKill() / 100.0f);
        m_TxtLin.text = string.Format(ND.GET_STR(30304), pItem.GetSagacity() / 1000.0f);
        m_TxtZhihui.text = string.Format(ND.GET_STR(30305), pItem.GetWisdom() / 1000.0f);
        // A soul value of zero or less shows a fixed text; otherwise it shows current against
        // required.
        if (pItem.GodRankSoul <= 0)
        {
            m_TxtSouhun.text = ND.GET_STR(30306);
        }
        else
        {
            m_TxtSouhun.text = string.Format(ND.GET_STR(30307),pItem.GodRankSoul, pItem.CurrentNeedGodRankSoul);
        }
    }
}

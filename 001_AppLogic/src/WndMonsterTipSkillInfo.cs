/*
 * Shows a monster's five talent slots. Awake collects the five image slots in order. FlushItem
 * reorders the talent values so normal talents come first, then 255 values, then empty zeros. Each
 * slot gets a talent icon, or the lock image when the value is 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 伙伴技能和天赋技能
/// </summary>
public class WndMonsterTipSkillInfo : MonoBehaviour
{
    List<ImageLoading> m_ListImage = new List<ImageLoading>();
    public ImageLoading m_Img1;
    public ImageLoading m_Img2;
    public ImageLoading m_Img3;
    public ImageLoading m_Img4;
    public ImageLoading m_Img5;
    const int MAX_TALENT_NUM = 5;
    const string ImgDefName = "WndTip/lock.png";
    void Awake()
    {
        m_ListImage.Add(m_Img1);
        m_ListImage.Add(m_Img2);
        m_ListImage.Add(m_Img3);
        m_ListImage.Add(m_Img4);
        m_ListImage.Add(m_Img5);
    }
    public void FlushItem(Item pItem)
    {
        uint[] Talents = new uint[MAX_TALENT_NUM] { pItem.GetMonsterTalent1(), pItem.GetMonsterTalent2(), pItem.GetMonsterTalent3(), pItem.GetMonsterTalent4(), pItem.GetMonsterTalent5() };
        List<uint> TmpTalents = new List<uint>();
        // Sorting example: talents [0,255,7,0,3] become [7,3,255,0,0]. A value above 255 matches
        // none of the three passes and is dropped, so fewer slots are set and the trailing slots
        // keep their old images.
        int i = 0;
        for(i = 0; i< MAX_TALENT_NUM; i++)
        {
            if (Talents[i] > 0 && Talents[i] < 255)
            {
                TmpTalents.Add(Talents[i]);
            }
        }
        for (i = 0; i < MAX_TALENT_NUM; i++)
        {
            if (255 == Talents[i])
            {
                TmpTalents.Add(Talents[i]);
            }
        }
        for (i = 0; i < MAX_TALENT_NUM; i++)
        {
            //补足位数
            if (Talents[i] <= 0)
            {
                TmpTalents.Add(Talents[i]);
            }
        }
        for (i = 0; i < TmpTalents.Count; i++)
        {
            // 255 counts as positive here, so it requests a talent icon rather than the lock.
            if (TmpTalents[i] > 0)
            {
                m_ListImage[i].SetPetTantleIcon(TmpTalents[i]);
            }
            else
            {
                m_ListImage[i].SetImage(ImgDefName);
            }
        }
    }
}

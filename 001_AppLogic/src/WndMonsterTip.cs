/*
 * Monster tooltip window. FlushItem shows or hides the rebirth/evolution and god sub-panels for
 * the monster, fills the initial-stats and skill panels, and sets the header texts. It then
 * rebuilds the layout and resizes the panel to the content. Clicking the window runs the close
 * callback and hides it. BtnCapture and FlushCapture support taking a share image of this window.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WndMonsterTip:MonoBehaviour,IPointerClickHandler
{
    /// <summary>
    /// Set in Awake from this object's Image; FlushCapture depends on it.
    /// </summary>
    private  UnityEngine.UI.Image imageBg;
    public UnityEngine.Events.UnityAction onCloseAction;
    public WndMonsterTipInfo      m_Info;
    public WndMonsterTipGodInfo   m_GodInfo;
    public WndMonsterTipInitInfo  m_InitInfo;
    public WndMonsterTipSkillInfo m_SkillInfo;
    public WndXiangxing           m_Xiangxing;
    public WndMonsterIco          m_MonsterIco;

	public Text               m_TxtName;
    public Text               m_TxtLev;
    public Text               m_TxtRace;
    public Text               m_TxtLife;
    public Text               m_TxtFidelity;
    public Text               m_TxtMonsterCard;
    public Text               m_TxtQualityLev;
    public Text               m_TxtSocre;
    public ImageLoading       m_ImgPet;
    public RectTransform      m_PanelInfo;
    public RectTransform      m_Panel;
    public RectTransform      m_BtnReturn;
    public RectTransform      m_PanelShare;
    /// <summary>
    /// True only while FlushItem is filling the panels.
    /// </summary>
    public bool               m_bFlush = false;
    public Text txtPlunder;


    void Awake()
    {
        imageBg = this.GetComponent<UnityEngine.UI.Image>();
    }

    
    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onCloseAction != null)
        {
            onCloseAction();
        }
        // Guards against deactivating an object that is already inactive.
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
        
    }

    public void FlushItem(Item pItem,UnityEngine.Events.UnityAction dele = null)
    {
        if (pItem != null && txtPlunder != null)
        {
            txtPlunder.gameObject.SetActive(pItem.IsPlunder());
        }
        m_bFlush = true;
        onCloseAction = dele;
        // Unlike the item tooltip, a null item runs the callback before hiding.
        if (pItem == null)
        {
            if (onCloseAction != null)
            {
                onCloseAction();
            }
            gameObject.SetActive(false);
            return;
        }
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        if (CheckIsRebornOrEvolve(pItem))
        {
            m_Info.OnShow();
            m_Info.FlushItem(pItem);
        }
        else
        {
            m_Info.OnClose();
        }

        if (pItem.IsGodMonster)
        {
            m_GodInfo.OnShow();
            m_GodInfo.FlushItem(pItem);
        }
        else
        {
            m_GodInfo.OnClose();
        }

        HeroData heroData = GameManager.Instance.heroDataPool;
        if (pItem.GetOwnerID() == heroData.HeroUserId)
        {
            m_PanelShare.gameObject.SetActive(true);
        }
        else
        {
            m_PanelShare.gameObject.SetActive(false);
        }
        m_PanelShare.gameObject.SetActive(false);
        m_InitInfo.FlushItem(pItem);
        m_SkillInfo.FlushItem(pItem);
        // FlushSize runs after every panel is filled, so the rebuilt layout measures the new
        // content.
        FlushDefault(pItem);
        m_bFlush = false;
        FlushSize();
    }

    void FlushDefault(Item pItem)
    {
        m_ImgPet.SetPetImage(pItem.m_idItemType);
        m_Xiangxing.Flush(pItem);
        m_MonsterIco.Flush(pItem);
		m_TxtName.text = pItem.MonsterName;
        // The else-if chain appends the suffix at most once, even when several conditions hold.
        if (pItem.IsNewBind())
        {
            m_TxtName.text += ND.GET_STR(30139);
        }
        else if (pItem.TestOwnMonopolyType(1) || pItem.TestOwnMonopolyType(0x01000000))
        {
            m_TxtName.text += ND.GET_STR(30139);
        }
        else if (pItem.TestOwnMonopolyType(2) || pItem.TestOwnMonopolyType(0x02000000))
        {
            m_TxtName.text += ND.GET_STR(30139);
        }

        m_TxtLev.text = string.Format(ND.GET_STR(30285), pItem.GetMonsterLev());

        // Blood-soul monsters leave the life and fidelity lines blank.
        if (pItem.IsBloodSould)
		{
			m_TxtLife.text = "";
			m_TxtFidelity.text = "";
		}
		else{
			// Current life is capped at max, e.g. 120 of 100 shows 100/100.
			m_TxtLife.text = string.Format(ND.GET_STR(30286), Math.Min(pItem.GetMonsterLife(),pItem.GetMonsterMaxLife()), pItem.GetMonsterMaxLife());
			m_TxtFidelity.text = string.Format(ND.GET_STR(30288), pItem.GetMonsterFidelity());
		}
        m_TxtRace.text = string.Format(ND.GET_STR(30287), pItem.m_ItemInfo.szName);
        m_TxtSocre.text = string.Format(ND.GET_STR(30649), pItem.QualityLev);
        // A card value of 0 clears the card line.
        if (pItem.MonsterCard == 0)
        {
            m_TxtMonsterCard.text = "";
        }
        else
        {
            m_TxtMonsterCard.text = string.Format(ND.GET_STR(30289), pItem.MonsterCard);
        }
        
        m_TxtQualityLev.text = pItem.GetMonsterQualityLevName();
    }

    bool CheckIsRebornOrEvolve(Item pItem)
    {
        if (pItem != null)
        {
            // True when the type id's last digit is non-zero or the monster has been reborn. For
            // example, type 12345 is true, while 12340 with no rebirths is false.
            if ((pItem.m_idItemType % 10 > 0) || pItem.MonsterReborTimes >0)
            {
                return true;
            }
        }
        return false;
    }

    void FlushSize()
    {
       // Forces the layout to update now so rect.height reflects the content just set, not the
       // previous frame.
       LayoutRebuilder.ForceRebuildLayoutImmediate(m_PanelInfo);

        float height = -m_PanelInfo.anchoredPosition.y;
        height += m_PanelInfo.rect.height;

        m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x, height);

        // Uses the same third-of-free-space offset as the item tooltip, clamped to 0 or below.
        float yOffset = (transform as RectTransform).rect.height - m_BtnReturn.anchoredPosition.y - height;
        yOffset = -yOffset / 3.0f;
        yOffset = Mathf.Min(0,yOffset);

        m_Panel.anchoredPosition = new Vector2(m_Panel.anchoredPosition.x,yOffset);
    }

    public void BtnCapture()
    {
        TaskShareMgr.Instance.CurrentShare = TaskShareMgr.monsterShare;
        // The coroutine runs on this component, so deactivating this object stops it.
        StartCoroutine(OffScreenRender.Instance.OnCapture(this.gameObject, ShareSdkManager.monsterFileName,true));
    }

    public void FlushCapture()
    {
        // Turns off the background image, share panel and return button on this window.
        imageBg.enabled = false;
        m_PanelShare.gameObject.SetActive(false);
        m_BtnReturn.gameObject.SetActive(false);
    }
}

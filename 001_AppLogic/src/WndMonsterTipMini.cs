/*
 * Shows a compact tip for one item: FlushItem opens the panel and fills name, level, life, race,
 * fidelity, card and quality text, while helper widgets draw the rest. The extra info section
 * m_Info is shown only for items CheckIsRebornOrEvolve accepts. Any click on the panel closes it,
 * and ShowDetail opens the full tip for the last item shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndMonsterTipMini : MonoBehaviour, IPointerClickHandler
{
    public WndMonsterTipInfo m_Info;
    public WndXiangxing m_Xiangxing;
    public WndMonsterIco m_MonsterIco;
    public GameObject infoPanel;

    public Text m_TxtName;
    public Text m_TxtLev;
    public Text m_TxtRace;
    public Text m_TxtLife;
    public Text m_TxtFidelity;
    public Text m_TxtMonsterCard;
    public Text m_TxtQualityLev;
    public ImageLoading m_ImgPet;
    public RectTransform m_PanelInfo;
    public RectTransform TopInfoPanel;
    public RectTransform m_Panel;
    /// <summary>
    /// Set by FlushItem and cleared on the next Update; nothing else in this class reads it.
    /// </summary>
    public bool m_bFlush;

    Item selectedItem;
    void Start()
    {
    }
    void Update()
    {
        if (m_bFlush)
        {
            m_bFlush = false;
        }
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
		
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    public void ShowDetail()
    {
        if (selectedItem != null)
        {
            ND.OpenTip(selectedItem, null);
        }
        
    }
    public void FlushItem(Item pItem)
    {
        m_bFlush = true;
        // A null item hides the panel and leaves selectedItem at the previous item.
        if (pItem == null)
        {
            gameObject.SetActive(false);
            return;
        }
        selectedItem = pItem;

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        if (!CheckIsRebornOrEvolve(pItem))
        {
			m_Info.OnClose();
        }
        else
        {
			m_Info.OnShow();
            m_Info.FlushItem(pItem);
        }
        
        FlushDefault(pItem);
    }
    void FlushDefault(Item pItem)
    {
        // Pet-type items show the pet image and both info panels; other items show the item image
        // with those panels hidden.
        if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
        {
            m_ImgPet.SetPetImage(pItem.m_idItemType);
            if(TopInfoPanel != null)
            {
                TopInfoPanel.gameObject.SetActive(true);
            }
            m_PanelInfo.gameObject.SetActive(true);
            
        }
        else
        {
            m_ImgPet.SetItemImage(pItem.m_idItemType);
            if (TopInfoPanel != null)
            {
                TopInfoPanel.gameObject.SetActive(false);
            }
            m_PanelInfo.gameObject.SetActive(false);
        }
        m_Xiangxing.Flush(pItem);
        m_MonsterIco.Flush(pItem);

        m_TxtName.text = pItem.MonsterName;
        // Bind state or either pair of monopoly flag tests appends the same suffix; the checks are
        // exclusive, so it is added at most once.
        if (pItem.IsNewBind())
        {
            m_TxtName.text += ND.GET_STR(30139);
        }
        else
        if (pItem.TestOwnMonopolyType(1L) || pItem.TestOwnMonopolyType(16777216L))
        {
            m_TxtName.text += ND.GET_STR(30139);
        }
        else
            if (pItem.TestOwnMonopolyType(2L) || pItem.TestOwnMonopolyType(33554432L))
            {
                m_TxtName.text += ND.GET_STR(30139);
            }
        m_TxtLev.text = string.Format(ND.GET_STR(30285), pItem.GetMonsterLev());
        // Current life is capped at the maximum, e.g. 120 of 100 is shown as 100 of 100.
        m_TxtLife.text = string.Format(ND.GET_STR(30286), System.Math.Min(pItem.GetMonsterLife(), pItem.GetMonsterMaxLife()), pItem.GetMonsterMaxLife());
        m_TxtRace.text = string.Format(ND.GET_STR(30287), pItem.m_ItemInfo.szName);
        m_TxtFidelity.text = string.Format(ND.GET_STR(30288), pItem.GetMonsterFidelity());

        // A card value of 0 shows an empty text.
        if (pItem.MonsterCard == 0)
        {
            m_TxtMonsterCard.text = "";
        }
        else
        {
            m_TxtMonsterCard.text = pItem.MonsterCard.ToString();
        }
        m_TxtQualityLev.text = pItem.GetMonsterQualityLevName();
    }
	private bool CheckIsRebornOrEvolve(Item pItem)
	{
        if (pItem != null)
        {
            // True when the last decimal digit of the item type id is not 0 or the item has been
            // reborn at least once, e.g. 10023 passes while 10020 with no rebirths does not.
            if ((pItem.m_idItemType % 10 > 0 || pItem.MonsterReborTimes > 0))
            {
                return true;
            }
        }
        return false;
	}
    void FlushSize()
    {
        // The height becomes the info panel's distance below the top plus its own height, e.g. y =
        // -40 and height 200 give 240.
        float value = -m_PanelInfo.anchoredPosition.y;
        value += m_PanelInfo.rect.height;
        m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x, value);
    }
}

/*
 * Item tooltip window. FlushItem builds the name line and a multi-line description from the item's
 * state, then shows the deadline text and resizes the panel to fit. While an item is set, Update
 * refreshes the deadline about once a second. OnClose and a click anywhere on the window both run
 * the optional close callback and then hide the window. The callback is replaced on every
 * FlushItem call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Serialization;

public class WndItemTip : MonoBehaviour, IPointerClickHandler
{
    public UnityAction     onCloseAction;
    public Text           m_TxtName;    	//道具名称
	public Text           m_TxtInfo;	    //道具说明
    public Text           m_Time;           //结束时间
    public RectTransform  m_Panel;
    public RectTransform  m_BtnReturn;
    public ImageLoading   m_ImgItem;
    public Text txtPlunder;
    /// <summary>
    /// Seconds since the last deadline refresh.
    /// </summary>
    private float  lastTime =0.0f;
    /// <summary>
    /// The item being shown; Update does nothing while this is null.
    /// </summary>
    private Item m_pItem = null;
	// Use this for initialization
	void            Start () 
	{
	}

    public void OnClose()
    {
        if (onCloseAction != null)
        {
            onCloseAction();
        }
        gameObject.SetActive(false);
    }

    void FlushSize()
    {
        RectTransform nameTF = m_TxtName.GetComponent<RectTransform>();
        RectTransform timeTF = m_Time.GetComponent<RectTransform>();

        // Panel height is the info text's offset below the panel top, plus the text's preferred
        // height, plus the height of the time line.
        float height = -m_TxtInfo.GetComponent<RectTransform>().anchoredPosition.y;
        height += m_TxtInfo.preferredHeight;
        height += timeTF.sizeDelta.y;

        m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x, height);

        // Shifts the panel down by a third of the space below it, clamped so it never moves up.
        // For example, window height 1000, button y 100 and panel height 600 give 300, so the
        // panel sits at y -100. With a 950-high panel the result is +16.7, which clamps to 0.
        float yOffset = (transform as RectTransform).rect.height - m_BtnReturn.anchoredPosition.y - height;
        yOffset = -yOffset / 3.0f;
        yOffset = Mathf.Min(0, yOffset);

        m_Panel.anchoredPosition = new Vector2(m_Panel.anchoredPosition.x, yOffset);
    }

    void FlushTime()
    {
        m_Time.text = m_pItem.GetDeadLineText();
    }

    void Update()
    {
        if (m_pItem == null)
        {
            return;
        }
        lastTime += Time.deltaTime;
        // The counter resets to zero rather than subtracting one second, so any time past one
        // second is dropped.
        if (lastTime >= 1.0f)
        {
            lastTime = 0.0f;
        }
        else
        {
            return;
        }
        FlushTime();
    }

   public void FlushItem(Item pItem,UnityAction dele = null)
    {
        if (pItem != null && txtPlunder != null)
        {
            // The plunder marker is set before the null check, so for a null item it keeps its
            // previous state.
            txtPlunder.gameObject.SetActive(pItem.TestStatus(eItemStatus._ITEM_STATUS_PLUNDER));
        }
        lastTime = 0.0f;
        m_pItem = pItem;
        onCloseAction = dele;
        // A null item hides the window. The callback is replaced but not invoked.
        if (pItem == null)
        {
            gameObject.SetActive(false);
            return;
        }
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        m_ImgItem.SetItemImage(pItem.m_idItemType);
		
		string name="";
        // Spirit items get a quality-colour wrap and their own format string. Other items use a
        // plain name format.
        if (pItem.IsSpiritItem())
        {
            name = pItem.AddSpiritQualityColor(pItem.m_ItemInfo.szName);
            name = string.Format(ND.GET_STR(40054), name);
        }
        else
        {
            name = string.Format(ND.GET_STR(30155), pItem.m_ItemInfo.szName);
        }
		// Monopoly types 1 or 0x01000000 and 2 or 0x02000000 both append the same suffix string.
		if(pItem.TestOwnMonopolyType(1) || pItem.TestOwnMonopolyType(0x01000000)){
			name+=ND.GET_STR(30139);
		}else if(pItem.TestOwnMonopolyType(2) || pItem.TestOwnMonopolyType(0x02000000)){
			name+=ND.GET_STR(30139);
		}
        m_TxtName.text = name;

        string info = "";
        if (m_pItem.IsSpiritItem())
        {
            info += ND.GET_STR(40042) + "\n";               //提高战力物品
            info += string.Format(ND.GET_STR(40043),m_pItem.GetSpiritLev()) + "\n";    //需求人物等级
            info += string.Format(ND.GET_STR(40044), m_pItem.GetAmount(), m_pItem.GetAmountLimit()) + "\n";    //物品数量
            info += ND.GET_STR(40045) + "\n";                  //使用方法双击使用
            info += string.Format(ND.GET_STR(40046),m_pItem.GetSpiritAddBattle()) + "\n";    //增加战斗力
            info += string.Format(ND.GET_STR(40047), m_pItem.GetSpiritAddPercent()) + "\n";    //增加战斗力百分比
        }
        else
        {
            if (pItem.IsMonopolyItem() || pItem.TestMonoplyItem(16))
            {
                info += ND.GET_STR(30140) + "\n"; ;   //不可交易
            }

            // The level line is skipped for items in the egg package and for items with no level
            // requirement.
            if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_EGG && pItem.GetLevelRequired() > 0)
            {
                HeroData heroData = GameManager.Instance.heroDataPool;
                string str = "{0}";
                // Demon items compare against the hero's demon level, other items against the
                // normal level. The line turns red when that level is below the requirement and
                // white otherwise.
                if ((!pItem.IsDemonItem() && heroData.HeroUserInfo.ucLevel < pItem.GetLevelRequired()) || (pItem.IsDemonItem() && heroData.HeroUserInfo.ucDemonLev < pItem.GetLevelRequired()))
                {
                    str = "<color=#ff0000ff>{0}</color>";
                }
                else
                {
                    str = "<color=#ffffffff>{0}</color>";
                }
                string txt = string.Format(ND.GET_STR(30221), pItem.GetLevelRequired());
                info += string.Format(str, txt);
                info += "\n";
            }


            if (pItem.IsNumberAble())
            {
                if (pItem.IsXoMonsterCoupons())
                {
                    // These coupons show half their stored amount, e.g. Amount 5 shows 2.5.
                    float xo = (float)pItem.Amount / 2.0f;
                    info += string.Format(ND.GET_STR(30141), xo, pItem.AmountLimit);
                    info += "\n";
                }
                else if (pItem.AmountLimit > 1)
                {
                    info += string.Format(ND.GET_STR(30141), pItem.Amount, pItem.AmountLimit);
                    info += "\n";
                }
            }
        }

        info += "\n";
        info += pItem.GetItemInfo();
        
        m_TxtInfo.text = info;
        FlushTime();

        // Sizing comes last because it reads the preferred height of the info text just assigned.
        FlushSize();
    }

    public void FlushItem(uint id)
    {
        // An id not found in the hero's pool yields null, which hides the window.
        Item pItem = GameManager.Instance.heroDataPool.GetItem(id);
        FlushItem(pItem);
    }

    #region 点击
    public void OnPointerClick(PointerEventData eventData)
    {
        if (onCloseAction != null)
        {
            onCloseAction();
        }
        gameObject.SetActive(false);
    }
    #endregion
}

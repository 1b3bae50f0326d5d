/*
 * Inventory cell that shows an item's icon, stack count, crystal data, upgrade level and a
 * deadline state panel, or an empty background. It reports clicks in two ways: WndItemCallBack is
 * called at once on each click, while WndItemCallBackEx gets long-press, release and short-click
 * events that Update works out from the pointer timing. Update also rechecks the deadline state
 * about once a second while the cell holds an item.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndItemGrid : MonoBehaviour, IPointerDownHandler, IPointerUpHandler,IPointerClickHandler
{
    public Image ItemSelectBg;
    public Image ItemNoneBg;
    public Image ItemBg;
    public ImageLoading ItemImg;
    public GameObject numObj;
    public Text m_txtNum;
    public Text m_txtData;
    public Text m_txtLev;
    public Text m_txtState;
    public GameObject TxtStatePanel;
    /// <summary>
    /// Each FlushItem overload stores only its own callback, so the other one keeps any value
    /// stored earlier.
    /// </summary>
    WndItemCallBack wndItemCallback;
    WndItemCallBackEx wndItemCallbackEx;

    private int mIndex;
    public int Index
    {
        get
        {
            return mIndex;
        }
    }

    public enum eItemEvenType
    {
        EVENT_DOWN = 0,
        EVENT_UP = 1,
        EVENT_Click = 2,
    }

    public delegate void WndItemCallBack(int nSelectIndex, WndItemGrid seletWndItemGrid);
    public delegate void WndItemCallBackEx(int nSelectIndex, WndItemGrid seletWndItemGrid,eItemEvenType eType);

    /// <summary>
    /// lastTime is reset so that the once-a-second deadline check restarts whenever the cell is
    /// refilled.
    /// </summary>
    public void Clear()
    {
        ItemSelectBg.gameObject.SetActive(false);
        ItemNoneBg.gameObject.SetActive(false);
        ItemBg.gameObject.SetActive(false);
        ItemImg.gameObject.SetActive(false);

        numObj.gameObject.SetActive(false);
        m_txtNum.text = "";
        m_txtData.text = "";
        m_txtLev.text = "";
        TxtStatePanel.SetActive(false);
        lastTime = 0f ;
    }

    public void Awake()
    {

    }

    public void SetSelect(bool bSelect)
    {
        ItemSelectBg.gameObject.SetActive(bSelect);
    }
    public void FlushItem(Item pItem, int nIndex, WndItemCallBackEx callBackEx)
    {
        wndItemCallbackEx = callBackEx;
        FlushItem(pItem, nIndex);
    }

    public void FlushItem(Item pItem, int nIndex, WndItemCallBack callBack)
    {
        wndItemCallback = callBack;
        FlushItem(pItem, nIndex);
    }
    /// <summary>
    /// Clears the cell, then stores the index and item used by later clicks and by Update; the
    /// deadline panel is checked at once so it shows without waiting a second.
    /// </summary>
    public void FlushItem(Item pItem,int nIndex)
    {
        Clear();
        mIndex = nIndex;
        m_pItem = pItem;
        if (pItem != null)
        {
            FlushTime();
            if (pItem.m_ItemInfo != null)
            {
                ItemBg.gameObject.SetActive(true);
                ItemImg.gameObject.SetActive(true);

                ItemImg.SetItemImage(pItem.m_idItemType);
                // Amounts are not shown for items in the pet package.
                if (pItem.IsNumberAble() && pItem.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    if (pItem.IsXoMonsterCoupons())
                    {
                        // Coupons show half their stored amount, so 5 shows as 2.5.
                        float amount = (float)pItem.Amount / 2;
                        numObj.gameObject.SetActive(true);
                        m_txtNum.text = amount.ToString();
                    }
                    else
                    {
                        // Other items show a count only when they can stack and hold more than
                        // one, so a single item shows no number.
                        if (pItem.AmountLimit > 1 && pItem.Amount > 1)
                        {
                            numObj.gameObject.SetActive(true);
                            m_txtNum.text = pItem.Amount.ToString();
                        }
                    }
                }
                if (pItem.IsExpCrystal())
                {
                    if (pItem.Data > 0)
                    {
                        m_txtData.text = pItem.Data.ToString();
                    }
                }
                if (pItem.IsEquipment())
                {
                    if (!pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT) && pItem.GetAddition() > 0)
                    {
                        m_txtLev.text = string.Format("+{0}", pItem.GetAddition());
                    }
                }
            }
            else
            {
                // Without item info the background and image object are shown, but no image is
                // set.
                ItemBg.gameObject.SetActive(true);
                ItemImg.gameObject.SetActive(true);
            }
        }
        else
        {
            ItemNoneBg.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// -1 means no press is being timed.
    /// </summary>
    float m_fCurrentTime = -1;

    /// <summary>
    /// Press timing runs only when an extended callback is set; clicks for the plain callback need
    /// none of it.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if(wndItemCallbackEx != null)
        {
            m_bDown = true;
            m_bUp = false;
            m_bClick = false;
            m_fCurrentTime = Time.realtimeSinceStartup;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (wndItemCallbackEx != null)
        {
            m_bDown = false;
            m_bUp = true;
        }
    }

    private bool m_bDown = false;
    private bool m_bUp = false;
    private bool m_bClick = false;
    float lastTime = 0f;
    private Item m_pItem;
    public void OnPointerClick(PointerEventData eventData)
    {
        if(wndItemCallbackEx != null)
        {
            m_bClick = true;
        }
        if(wndItemCallback!=null)
        {
            wndItemCallback(mIndex, this);
        }
    }

    /// <summary>
    /// A press held past 0.3 s sends EVENT_DOWN once and sets the start time to -1, so the later
    /// release sends EVENT_UP but no click, because the elapsed time is then above 0.3 s.
    /// </summary>
    public void Update()
    {
        if (m_bDown)
        {
            if (Time.realtimeSinceStartup - m_fCurrentTime > 0.3f)
            {
                m_bDown = false;
                m_fCurrentTime = -1;
                if (wndItemCallbackEx != null)
                {
                    wndItemCallbackEx(mIndex, this, eItemEvenType.EVENT_DOWN);
                }
            }
        }else if(m_bUp){
            // A release within 0.3 s that also got a click sends EVENT_UP and then EVENT_Click;
            // after that, all flags and the start time are reset.
            if (wndItemCallbackEx != null)
            {
                wndItemCallbackEx(mIndex, this, eItemEvenType.EVENT_UP);
                if (Time.realtimeSinceStartup - m_fCurrentTime <= 0.3f)
                {
                    if (m_bClick)
                    {
                        if (wndItemCallbackEx != null)
                        {
                            wndItemCallbackEx(mIndex, this, eItemEvenType.EVENT_Click);
                        }
                    }
                }
            }

            m_bUp = false;
            m_bClick = false;
            m_fCurrentTime = -1;
        }

        if (m_pItem == null)
        {
            return;
        }
        // Adds up frame time and lets FlushTime run only when a full second has passed, then
        // starts counting again from zero.
        lastTime += Time.deltaTime;
        if( lastTime >= 1f )
        {
            lastTime = 0;
        }else{
            return;
        }
        FlushTime();
    }

    /// <summary>
    /// Turns the state panel on when the deadline status is invalid and off otherwise, and changes
    /// it only when it is in the other state.
    /// </summary>
    private void FlushTime()
    {
        if (m_pItem.GetDeadLineStatus() == ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE)
        {
            if (TxtStatePanel.activeSelf == false)
            {
                TxtStatePanel.SetActive(true);
                return;
            }
        }
        else
        {
            if (TxtStatePanel.activeSelf == true)
            {
                TxtStatePanel.SetActive(false);
                return;
            }
        }
    }
}

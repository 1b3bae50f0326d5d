/*
 * Shows one slot of an item grid as an item, an empty slot or a locked slot, and turns raw pointer
 * events into long-press, release and click notices sent to one registered callback. Parent
 * windows fill it through FlushItem, FlushNone or FlushLock and mark it with SetSelect and Hatch.
 * The pointer handlers only set flags; Update decides which notices to send, and none is sent
 * until FlushItem has stored a callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WndEggGrid : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{

    public Image m_ImgSeletBg;
    public Image m_ImgItemNoneBg;
    public Image ItemBg;

    public ImageLoading ItemImage;
    public ImageLoading PetItemImage;
    public Image ImgLock;
    public Image ImgGreenIco;
    Item m_Item;
    public enum EGG_GRID_PARENT
    {
        EGG_GRID_PARENT_WNDBROOD,
        EGG_GRID_PARENT_WNDBATCHBROOD
    }

    /// <summary>
    /// Press flags set by the pointer handlers and consumed by Update.
    /// </summary>
    bool m_bDown = false;
	bool m_bUp = false;
	bool m_bClick = false;
    /// <summary>
    /// realtimeSinceStartup at the last press, or -1 once a long press or a release has been
    /// handled.
    /// </summary>
    float m_fCurrentTime = -1.0f;

    public enum ePetItemEvenType
	{
		EVENT_DOWN,
		EVENT_UP,
		EVENT_Click
	}
	public delegate void ViewCellClick(Item pItem, WndEggGrid wndEggGrid, ePetItemEvenType eType);
	private ViewCellClick mClick;
    private EGG_GRID_PARENT mState;
    /// <summary>
    /// Hides every layer including the selection background, so each Flush call starts blank and
    /// drops any highlight.
    /// </summary>
    void ClearImg()
    {
        m_ImgSeletBg.gameObject.SetActive(false);
        m_ImgItemNoneBg.gameObject.SetActive(false);
        ItemBg.gameObject.SetActive(false);
        ItemImage.gameObject.SetActive(false);
        ImgLock.gameObject.SetActive(false);
        ImgGreenIco.gameObject.SetActive(false);
        if(PetItemImage != null)
        {
            PetItemImage.gameObject.SetActive(false);
        }
        
    }

    public void FlushNone()
    {
        ClearImg();
        m_ImgItemNoneBg.gameObject.SetActive(true);
        // With m_Item null, presses on this cell report a null item to the callback.
        m_Item = null;
    }

    public void FlushLock()
    {
        ClearImg();
        ImgLock.gameObject.SetActive(true);
        m_Item = null;
    }

    public void FlushItem(Item pItem, ViewCellClick callBack, EGG_GRID_PARENT eState, bool bHatch = false)
    {
        mState = eState;
        // The first non-null callback is kept; later ones, null included, are ignored, so a cell
        // cannot be rebound to another handler.
        if(mClick == null)
        {
            mClick = callBack;
        }
        
        m_Item = pItem;
        if(pItem != null)
        {
            ClearImg();
            // A WNDBROOD parent always shows the item image; a WNDBATCHBROOD parent shows pet-type
            // items with PetItemImage, skipped if the cell has none, and other items with the item
            // image.
            if (mState == EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD)
            {
                ItemBg.gameObject.SetActive(true);
                ItemImage.gameObject.SetActive(true);
                ItemImage.SetItemImage(pItem.m_idItemType);
            }
            else if (mState == EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD)
            {
                if(pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                {
                    if(PetItemImage != null)
                    {
                        PetItemImage.gameObject.SetActive(true);
                        PetItemImage.SetPetImage(pItem.m_idItemType);
                    }
                    
                }
                else
                {
                    ItemBg.gameObject.SetActive(true);
                    ItemImage.gameObject.SetActive(true);
                    ItemImage.SetItemImage(pItem.m_idItemType);
                }
            }

            Hatch(bHatch);
        }
        else
        {
            FlushNone();
        }
    }



    public void SetSelect()
    {
        if (m_ImgSeletBg.gameObject.activeSelf == false || m_Item == null)
        {
            m_ImgSeletBg.gameObject.SetActive(true);
        }
    }


    public void SetNoneSelect()
    {
        if (m_ImgSeletBg.gameObject.activeSelf)
        {
            m_ImgSeletBg.gameObject.SetActive(false);
        }
    }


    public void Hatch(bool bHatch)
    {
        // For a batch-brood parent the green icon is always hidden, whatever bHatch says.
        if(mState == EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD)
        {
            ImgGreenIco.gameObject.SetActive(false);
            return;
        }
        
        if (bHatch)
        {
            if(ImgGreenIco.gameObject.activeSelf == false)
            {
                ImgGreenIco.gameObject.SetActive(true);
            }
        }
        else
        {
            if(ImgGreenIco.gameObject.activeSelf)
            {
                ImgGreenIco.gameObject.SetActive(false);
            }
        }
    }

	public void OnPointerDown(PointerEventData eventData)
	{
		if(mClick != null)
		{
			m_bDown = true;
			m_bUp = false;
			m_bClick = false;
			m_fCurrentTime = Time.realtimeSinceStartup;
		}
	}

    public void OnPointerUp(PointerEventData eventData)
    {
        if (mClick != null)
        {
            m_bDown = false;
            m_bUp = true;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (mClick != null)
        {
            m_bClick = true;
        }
    }

	public void Update()
	{
		if (m_bDown)
		{
			// Holding longer than 0.3 s sends DOWN once and resets the press time to -1.
			if (Time.realtimeSinceStartup - m_fCurrentTime > 0.3f)
			{
				m_bDown = false;
				m_fCurrentTime = -1.0f;
				
				if(mClick != null)
				{
					mClick(m_Item, this, ePetItemEvenType.EVENT_DOWN);
				}
			}
		}
		else
        if (m_bUp)
		{
			// On release UP is always sent; Click follows only for a press under 0.3 s that the
			// event system also reported as a click. Pressing at 10.0 and releasing at 10.2 gives
			// UP then Click; after a long press the stored time is -1, the elapsed time is far
			// over 0.3 and only UP is sent.
			if(mClick != null)
			{
				mClick(m_Item, this, ePetItemEvenType.EVENT_UP);
			

				//判断点击事件
				if (Time.realtimeSinceStartup - m_fCurrentTime <= 0.3f && m_bClick)
				{
					if(mClick != null)
					{
						mClick(m_Item, this, ePetItemEvenType.EVENT_Click);
					}
				}
			}
			m_bUp = false;
			m_bClick = false;
			m_fCurrentTime = -1.0f;
		}
		
	}
}

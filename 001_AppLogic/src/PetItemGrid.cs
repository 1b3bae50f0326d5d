/*
 * Draws one pet cell and turns pointer input into callbacks for its owning list. Each fill method
 * starts from ClearImg, then shows the star count and face, the king and soul icons, and a grey
 * mask. The MonsterMergeDlg overload of FlushItem sets the mask from PetMgr's check methods
 * according to the flush state. The backpack FlushItem and FlushItemNew mask pets whose
 * MonsterLife is zero or below. The pointer handlers only set flags and timestamps. Update reads
 * them each frame and calls the stored callback with EVENT_DOWN after a hold longer than 0.3 s and
 * EVENT_UP on release. It adds EVENT_Click for a quick release on an occupied cell that is neither
 * main nor sub.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class PetItemGrid : MonoBehaviour, IPointerDownHandler,IPointerUpHandler,IPointerClickHandler
{

    public Image m_ImgSeletBg;
    public Image m_ImgItemNoneBg;
    public ImageLoading ItemImage;
    public Image KingIco;

    public Image ImgStarBg;           //星级背景
    public Text TextStar;            // 几星
    public Image ImgStateBg;          //状态背景
    public Text TextState;           // 状态文本

    public Image PanelMask;                //是否显示lock
    public Image ImgFeed;             //是否可被喂食置灰
    public Image ImgSoul;             //是不是守护宠
    /// <summary>
    /// Position of this cell in its owning list; it is passed back in every callback.
    /// </summary>
    private int m_nIndex;

    /// <summary>
    /// Pointer flags set by the event handlers and consumed by Update, which turns them into
    /// callbacks.
    /// </summary>
    bool m_bDown = false;
    bool m_bUp   = false;
    bool m_bClick = false;
    MonsterMergeDlg.eFlushState m_eFlushState;
    GameMonsterPackageMain.eFlushState m_eFlushStateBackpack;
    public delegate void PetItemCallBack(int nIndex, ePetItemEvenType eType);
    PetItemCallBack petItemCallback = null;
    /// <summary>
    /// Set by the owner before FlushItem. Either one marks the cell as selected, shows a state
    /// label and blocks the click event.
    /// </summary>
    public bool m_bMainItem { get;set; }
    public bool m_bSubItem { get; set; }

    bool m_bMask = false;
    public bool Mask { get { return m_bMask; } }
    public enum ePetItemEvenType
    {
        EVENT_DOWN = 0,
        EVENT_UP,
        EVENT_Click
    }
    /// <summary>
    /// Real time of the last press, or -1 when no press is pending.
    /// </summary>
    private float m_fCurrentTime = -1.0f;

    Item m_pItem = null;

    public bool IsNull { get { return m_pItem == null; } }


    bool m_bSelect = false;
    MonsterMergeDlg m_Parent = null;

    public void Start()
    {
    }

    /// <summary>
    /// Hides every overlay so that each flush starts blank and nothing from a previous item stays
    /// visible.
    /// </summary>
    void ClearImg()
    {
        m_ImgSeletBg.gameObject.SetActive(false);
        m_ImgItemNoneBg.gameObject.SetActive(false);
        ItemImage.gameObject.SetActive(false);
        KingIco.gameObject.SetActive(false);

        ImgStarBg.gameObject.SetActive(false);
        TextStar.gameObject.SetActive(false);
        ImgStateBg.gameObject.SetActive(false);
        TextState.gameObject.SetActive(false);
        PanelMask.gameObject.SetActive(false);
        ImgFeed.gameObject.SetActive(false);
        ImgSoul.gameObject.SetActive(false); 
    }

    public void Init()
    { 
    }
    /// <summary>
    /// Clearing m_pItem makes IsNull true and stops Update and OnGuideFunction from raising clicks
    /// for this cell.
    /// </summary>
    public void FlushNone()
    {
        m_pItem = null;
        ClearImg();
        m_ImgItemNoneBg.gameObject.SetActive(true); 
    }

    /// <summary>
    /// Fills the cell for MonsterMergeDlg. pItem must not be null, and for the three named flush
    /// states pParent must not be null either, since both are read without checks.
    /// </summary>
    public void FlushItem(Item pItem, int nIndex, PetItemCallBack callBack, MonsterMergeDlg.eFlushState flushState, MonsterMergeDlg pParent)
    {
        ClearImg(); 

        m_Parent = pParent;
        m_nIndex = nIndex;
        petItemCallback = callBack;
        m_pItem = pItem;
        m_eFlushState = flushState;

        // Items with info show stars and a pet face. Without info, the star text is set to the raw
        // type id and the image is cleared.
        if (pItem.m_ItemInfo!=null )
        {
            int nStar = pItem.GetStarLev();
            TextStar.gameObject.SetActive(true);
            ImgStarBg.gameObject.SetActive(true);            
            TextStar.text = string.Format(ND.GET_STR(30110), nStar);
            string strPath = string.Format("Textures/petface/round/face{0}.png", pItem.m_idItemType);
            ItemImage.gameObject.SetActive(true);
            m_ImgItemNoneBg.gameObject.SetActive(true);
            ItemImage.SetPetImage(pItem.m_idItemType);
        }
        else
        {
            TextStar.text = pItem.m_idItemType.ToString();
            ItemImage.SetNull();
        }


        m_bMask = false;
        m_bSelect = false;
        
        // Main takes precedence over sub when both flags are set.
        if (m_bMainItem)
        {
            m_ImgSeletBg.gameObject.SetActive(true);
            TextState.gameObject.SetActive(true);
            ImgStateBg.gameObject.SetActive(true);
            TextState.text = ND.GET_STR(30089);
            m_bSelect = true;
        }
        else if (m_bSubItem)
        {
            m_ImgSeletBg.gameObject.SetActive(true);
            TextState.gameObject.SetActive(true);
            ImgStateBg.gameObject.SetActive(true);
            TextState.text = ND.GET_STR(30090);
            m_bSelect = true;
        }

        bool bFeed = false; 
        GameManager gameMgr = Singleton<GameManager>.Instance;
        // The mask is the negation of PetMgr's check, so a cell is greyed when the pet fails it.
        // The check also sets bFeed through ref, and bFeed drives ImgFeed.
        switch (flushState)
        {
            case MonsterMergeDlg.eFlushState.FLUSH_GRID_NONE:
                {
                    // bPet is true only when the parent's check state is CHECK_GOD; under
                    // CHECK_PET the god-soul variant of the check is used instead.
                    bool bPet = (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_GOD);
                    if (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_PET)
                    {
                        m_bMask = !GameLogic.LogicObj.PetMgr.CheckMainStateByGodSoul(pItem, ref bFeed, false);
                    }
                    else
                    {
                        m_bMask = !GameLogic.LogicObj.PetMgr.CheckMainState(pItem, ref bFeed, false, bPet);
                    }
                }
                break;
            case MonsterMergeDlg.eFlushState.FLUSH_GRID_MAIN:
                {
                    // The condition list is indexed up to 3, so it needs at least four entries or
                    // this throws.
                    List<long> condition = gameMgr.petMgr.PetRebuildCondition;
                    int lvAboveIndex = 0;
                    int protectLvIndex = 1;
                    int maxSubPetIndex = 1;
                    int protectRollNumIndex = 3;
                    long needpetlv = condition[lvAboveIndex];
                    long needMaxPetNum = condition[maxSubPetIndex];
                    long needSafeLevel = condition[protectLvIndex];
                    long needSafeRollNum = condition[protectRollNumIndex];
                    bool bPet = (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_GOD);
                    if (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_PET)
                    {
                        // Candidates are checked against the parent's current main pet.
                        m_bMask = !GameLogic.LogicObj.PetMgr.CheckSubStateByGodSoul(pItem, m_Parent.m_MainPet, ref bFeed, false);
                    }
                    else
                    {
                        m_bMask = !GameLogic.LogicObj.PetMgr.CheckSubState(pItem, m_Parent.m_MainPet, ref bFeed, false, bPet);
                    }

                }
                break;
            case MonsterMergeDlg.eFlushState.FLUSH_GRID_SUB:
                {
                    List<long> condition = gameMgr.petMgr.PetRebuildCondition;
                    int lvAboveIndex = 0;
                    int protectLvIndex = 1;
                    int maxSubPetIndex = 1;
                    int protectRollNumIndex = 3;
                    long needpetlv = condition[lvAboveIndex];
                    long needMaxPetNum = condition[maxSubPetIndex];
                    long needSafeLevel = condition[protectLvIndex];
                    long needSafeRollNum = condition[protectRollNumIndex];
                    bool bPet = (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_GOD);
                    if (pParent.m_eCheckState == MonsterMergeDlg.eCheckState.CHECK_PET)
                    {
                        m_bMask = !GameLogic.LogicObj.PetMgr.CheckSubStateByGodSoul(pItem, m_Parent.m_MainPet, ref bFeed, false);
                    }
                    else
                    {
                        m_bMask = !GameLogic.LogicObj.PetMgr.CheckSubState(pItem, m_Parent.m_MainPet, ref bFeed, false, bPet);
                    }
                }
                break;
            default:
                break;
        };

        ImgFeed.gameObject.SetActive(bFeed);
        PanelMask.gameObject.SetActive(m_bMask);
        if (m_bSelect)//对选中的那一个取消mask
        {
            PanelMask.gameObject.SetActive(false);
        }
        // A dynamic rank of exactly 1 shows the king icon.
        if (m_pItem.DynamicRank == 1)
        {
            KingIco.gameObject.SetActive(true);
        }
        if (m_pItem.IsSouldMainPet)
        {
            ImgSoul.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Backpack variant with no parent and no selection labels. The cell is masked only when
    /// MonsterLife is zero or below, and the image type depends on which container the item belongs
    /// to.
    /// </summary>
    public void FlushItem(Item pItem, int nIndex, PetItemCallBack callBack, GameMonsterPackageMain.eFlushState flushState)
    {
        ClearImg(); 

        m_nIndex = nIndex;
        petItemCallback = callBack;
        m_pItem = pItem;
        m_eFlushStateBackpack = flushState;


        if (pItem.m_ItemInfo != null)
        {
            int nStar = pItem.GetStarLev();
            TextStar.gameObject.SetActive(true);
            ImgStarBg.gameObject.SetActive(true);
            TextStar.text = string.Format(ND.GET_STR(30110), nStar);
            string strPath = string.Format("Textures/petface/round/face{0}.png", pItem.m_idItemType);
            ItemImage.gameObject.SetActive(true);
            m_ImgItemNoneBg.gameObject.SetActive(true);
            // Items from the pet container use the pet face; any other item uses the item image.
            if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                ItemImage.SetPetImage(pItem.m_idItemType);
            else
                ItemImage.SetItemImage(pItem.m_idItemType);
        }
        else
        {
            TextStar.text = pItem.m_idItemType.ToString();
            ItemImage.SetNull();
        }


        m_bMask = false;
         
        ImgFeed.gameObject.SetActive(false);
        if (m_pItem.MonsterLife <= 0)
        { 
            m_bMask = true;  
        } 
        PanelMask.gameObject.SetActive(m_bMask);
        if (m_pItem.DynamicRank == 1)
        {
            KingIco.gameObject.SetActive(true);
        }
        if (m_pItem.IsSouldMainPet)
        {
            ImgSoul.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Always returns false.
    /// </summary>
    public bool CheckState()
    {
        bool bMask = false;
        Item pItem = m_pItem ;

        return bMask;
    }

    /// <summary>
    /// Events are recorded only while a callback is set, so input is ignored until a flush has
    /// supplied one.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (petItemCallback != null)
        {
            m_bDown = true;
            m_bUp = false;
            m_bClick = false;
            m_fCurrentTime = Time.realtimeSinceStartup;
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (petItemCallback != null)
        {
            m_bDown = false;
            m_bUp = true;
        }
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (petItemCallback != null)
        {
            m_bClick = true;
        }
    }
    /// <summary>
    /// Example: press at 10.0 s and release at 10.2 s. OnPointerUp clears m_bDown before the hold
    /// threshold, so no EVENT_DOWN fires. EVENT_UP fires, and 0.2 ≤ 0.3 lets EVENT_Click fire if
    /// OnPointerClick set m_bClick, the cell holds an item and it is neither main nor sub.
    /// </summary>
    public void Update()
    {
        if (m_bDown)
        {
            // Holding past 0.3 s raises EVENT_DOWN once and sets the press time to -1. On release
            // the elapsed time is then at least 1 s, so no click follows a long press.
            if (Time.realtimeSinceStartup - m_fCurrentTime > 0.3f)
            {
                m_bDown = false;
                m_fCurrentTime = -1;
                if (petItemCallback != null)
                {
                    petItemCallback(m_nIndex, ePetItemEvenType.EVENT_DOWN);
                }
            }
        }
        else if (m_bUp)
        {
            if (petItemCallback != null)
            {
                petItemCallback(m_nIndex, ePetItemEvenType.EVENT_UP);
                if (Time.realtimeSinceStartup - m_fCurrentTime <= 0.3f)
                {
                    if (m_bClick && m_pItem != null && !m_bMainItem && !m_bSubItem)
                    {
                        petItemCallback(m_nIndex, ePetItemEvenType.EVENT_Click);
                    }
                }
            }
            // The flags are reset after one pass, so each release produces at most one EVENT_UP.
            m_bUp = false;
            m_bClick = false;
            m_fCurrentTime = -1;
        }
    }

    /// <summary>
    /// Raises a click directly, skipping the pointer timing, under the same item and main/sub
    /// conditions as Update.
    /// </summary>
    public void OnGuideFunction()
    {
        if (m_pItem != null && !m_bMainItem && !m_bSubItem)
        {
            petItemCallback(m_nIndex, ePetItemEvenType.EVENT_Click);
        }
    }

    /// <summary>
    /// The selected and empty backgrounds are always shown opposite to each other.
    /// </summary>
    public void SetSelectState(bool flag)
    {
        m_ImgSeletBg.gameObject.SetActive(flag);
        m_ImgItemNoneBg.gameObject.SetActive((!flag));
    }


    /// <summary>
    /// Used by the pet package list. A null item shows an empty slot through FlushNone; otherwise
    /// this matches the backpack FlushItem but stores no flush state.
    /// </summary>
    public void FlushItemNew(Item pItem, int nIndex, PetItemGrid.PetItemCallBack callBack)
    {
        if (pItem == null)
        {
            FlushNone();
            return;
        }
        ClearImg();

        m_nIndex = nIndex;
        petItemCallback = callBack;
        m_pItem = pItem;


        if (pItem.m_ItemInfo != null)
        {
            int nStar = pItem.GetStarLev();
            TextStar.gameObject.SetActive(true);
            ImgStarBg.gameObject.SetActive(true);
            TextStar.text = string.Format(ND.GET_STR(30110), nStar);
            string strPath = string.Format("Textures/petface/round/face{0}.png", pItem.m_idItemType);
            ItemImage.gameObject.SetActive(true);
            m_ImgItemNoneBg.gameObject.SetActive(true);
            if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                ItemImage.SetPetImage(pItem.m_idItemType);
            else
                ItemImage.SetItemImage(pItem.m_idItemType);
        }
        else
        {
            TextStar.text = pItem.m_idItemType.ToString();
            ItemImage.SetNull();
        }


        m_bMask = false;

        ImgFeed.gameObject.SetActive(false);
        if (m_pItem.MonsterLife <= 0)
        {
            m_bMask = true;
        }
        PanelMask.gameObject.SetActive(m_bMask);
        if (m_pItem.DynamicRank == 1)
        {
            KingIco.gameObject.SetActive(true);
        }
        if (m_pItem.IsSouldMainPet)
        {
            ImgSoul.gameObject.SetActive(true);
        }
    }
};

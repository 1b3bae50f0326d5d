/*
 * Shows the hero's bag container as a grid of pooled WndItemGrid cells and tracks which item is
 * selected. Awake loads the cell prefab and subscribes FlushNetwork to the bag message. A type-0
 * message, or a direct call to Flush, clears the selection, resizes the cells with FitSize and
 * rebuilds them in FlushPackage. Each cell is given SelectCallBack, which moves the highlight and
 * stores the current item. It also opens a tip on press-and-hold and raises onSelectAction on
 * click.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogic;

public class MyItemPackage : MonoBehaviour
{
    public GameObject   m_ScrollView;
    public UnityEngine.UI.GridLayoutGroup m_Group;
    GameObject          petItemGridPre;
    WndItemGrid         selectChildGrid;
    Item                m_pCurrentItem = null;
	public UnityEngine.Events.UnityAction onSelectAction;

    void Awake()
    {
        string szPath = "Prefab/GUI/Package/WndItemGrid.prefab"; 
        petItemGridPre = ResManager.LoadAsset<GameObject>(szPath);
        // The listener lets bag updates refresh the grid through FlushNetwork, and OnDestroy
        // removes the same delegate so the message system stops calling a destroyed component.
        MessageHelper.AddListener<int>(MessageName.BGPACKAGEEx, FlushNetwork);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.BGPACKAGEEx, FlushNetwork);
    }

    public ItemContainer GetItemContainer()
    {
        return Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
    }

    public Item GetCurrentItem()
    {
        return m_pCurrentItem;
    }


    public void Flush()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        // The selection is cleared before rebuilding so that FlushPackage can choose the first
        // occupied cell again; if slot 0 is empty, no cell stays selected.
        selectChildGrid = null; 
        m_pCurrentItem = null;
        FitSize();
        FlushPackage();
    }
     
    public void FitSize()
    {
        RectTransform scrollTran = m_ScrollView.transform as RectTransform;
        Vector2 localPos = new Vector2(scrollTran.rect.width, scrollTran.rect.height); ;
        Vector3 loadPos = scrollTran.TransformVector(localPos);


         
        Vector2 localSize = new Vector2(scrollTran.rect.width, scrollTran.rect.height);
        Vector2 localMax = new Vector2(scrollTran.rect.xMax, scrollTran.rect.yMax);
        Vector3 screenMax = scrollTran.TransformVector(localMax);
        Vector2 size = RectTransformUtility.WorldToScreenPoint(Camera.main, screenMax);

        int constraintCount = m_Group.constraintCount;
        // Cells are square and fill the scroll view's width: (width - left and right padding -
        // spacing.x × (columns - 1)) / columns. For example, width 500, padding 10+10, spacing 5
        // and 4 columns gives 465 / 4 = 116.25. The constraint count must be above zero.
        float fSpaceSize = localSize.x - m_Group.padding.left - m_Group.padding.right - (m_Group.spacing.x) * (constraintCount - 1);
        fSpaceSize /= constraintCount;
        RectTransform rTran = m_Group.transform as RectTransform;
        // Setting the content's y offset to zero scrolls the grid back to the top on each refresh.
        rTran.anchoredPosition = new Vector2(rTran.anchoredPosition.x, 0);
        m_Group.cellSize = new Vector2(fSpaceSize, fSpaceSize);
    }

    public void SelectCallBack(int nSelectIndex, WndItemGrid seletWndItemGrid , WndItemGrid.eItemEvenType eType)
    {
        Transform containerTran = m_Group.transform;
        // The old highlight is removed even when the container lookup below returns early.
        if (selectChildGrid != null)
        {
            selectChildGrid.SetSelect(false);
        }
        WndItemGrid wndItemGrid = seletWndItemGrid;
        if ( wndItemGrid!= null)
        {
            GameManager gameMgr =  Singleton<GameManager>.Instance;
            ItemContainer itemContainer = GetItemContainer();
            if(itemContainer == null)
            {
                return ;
            }
            Item item = itemContainer.GetItemByIndex(nSelectIndex);
            // An empty slot still becomes selectChildGrid but gets no highlight, and
            // m_pCurrentItem becomes null.
            if (item != null)
            {
                wndItemGrid.SetSelect(true);
            }
            selectChildGrid = wndItemGrid;
            m_pCurrentItem = item;
        }
        // Press-and-hold opens the tip for the selected item and a click raises onSelectAction;
        // other event types only change the selection.
        if (eType == WndItemGrid.eItemEvenType.EVENT_DOWN)
        {
            if (m_pCurrentItem != null)
            {
				ND.OpenTip(m_pCurrentItem, null);
            }
        }
		else if( eType == WndItemGrid.eItemEvenType.EVENT_Click )
		{
			if( onSelectAction != null )
				onSelectAction();
		}

    }

    void FlushPackage()
    {
        ItemContainer c = GetItemContainer(); 
        c.SortItem();
        // Taking the larger of capacity and item count gives every item a cell even when the bag
        // holds more than its capacity. For example, capacity 20 with 23 items makes 23 cells, and
        // pooled cells past that are hidden, not destroyed.
        int nSize = Mathf.Max(c.ContainerSize, c.GetItemAmount());
        for (int i = nSize; i < m_ItemGridList.Count; ++i)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < nSize; ++i)
        {
            Item item = c.GetItemByIndex(i);
            WndItemGrid wndItemGrid = null;
            if (i < m_ItemGridList.Count)
                wndItemGrid = m_ItemGridList[i];
            else
            {
                wndItemGrid = (GameObject.Instantiate(petItemGridPre) as GameObject).GetComponent<WndItemGrid>();
                wndItemGrid.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(wndItemGrid);
            }
            if (!wndItemGrid.gameObject.activeSelf)
            {
                wndItemGrid.gameObject.SetActive(true);
            }
            wndItemGrid.FlushItem(item, i, SelectCallBack);
            if (item != null && i == 0)
            {
                wndItemGrid.SetSelect(true);
                selectChildGrid = wndItemGrid;
                m_pCurrentItem = item;
            }
            else
            {
                wndItemGrid.SetSelect(false);
            }
        }
    }

    public void FlushNetwork(int nType)
    {

        if (!gameObject.activeSelf)
        {
            return;
        }
        if (nType == 0)
        {
			Flush();
        }
    }



    List<WndItemGrid> m_ItemGridList = new List<WndItemGrid>();
}

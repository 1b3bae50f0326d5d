/*
 * Hosts a pet window with three tabs: the pet backpack grid, a single brooder panel and a batch
 * brooder panel. The toggle handlers set m_eCheckState and call InitInfo, which activates only the
 * matching panel. In the backpack tab, FlushPackage sizes square cells to the scroll view, reuses
 * or creates slot views, and fills them from the pet container; when the hero has a bloodline item
 * it goes in slot 0 and every container index shifts by one. Slot events come back through
 * ChildCallBack, which uses the same index mapping to open a tip, close it, or move the selection
 * and update the mini tip. Server notices arrive at FlushNetwork and are handled here or forwarded
 * to the active brooder panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CppMsg;
using Network.StructMsg;
using Network;
using MyGUI.CommonDlg;

public class MonsterBackpack : GUIBaseWindow
{
	/// <summary>
	/// Selects which of the three panels InitInfo shows; CheckMain, CheckGod and CheckBatch each
	/// set one value.
	/// </summary>
	public enum eCheckState
	{
		CHECK_BACKPACK = 0,
		CHECK_HATCHING = 1,
		CHECK_HATCHING_BATCH = 2
	}

	public GridLayoutGroup m_Group;
	public PetTip m_PetTips;
	public ToggleGroup m_Toggles;
	public Toggle m_TogMain;
	public Toggle m_TogGodMain;
	public Toggle m_TogBatch;

	private List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();
	private GameObject petItemGridPre = null;

	public Item m_MainPet;

	public GameObject m_ScrollView;

	public WndMonsterTipMini tipMini;

	public Text backpackSizeText;
	/// <summary>
	/// Passed to every slot's FlushItem; InitInfo resets it to FLUSH_GRID_NONE and FlushMainInfo
	/// sets FLUSH_GRID_MAIN once a main pet is chosen.
	/// </summary>
	private GameMonsterPackageMain.eFlushState m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_NONE;

	public eCheckState m_eCheckState = eCheckState.CHECK_BACKPACK;

	/// <summary>
	/// Slot that currently shows the selection highlight, kept so it can be unhighlighted when
	/// another slot is selected.
	/// </summary>
	private PetItemGrid lastSelected;

	public GameObject m_MonsterPackage;
	public WndBrooder m_WndBrooder;
	public WndBrooderBatch m_WndBrooderBatch;

	void Awake()
	{
		// Loaded here so that FlushPackage can instantiate slot views on demand.
		petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterMerge/PetItemGrid.prefab");
		m_TogMain.isOn = true;
		m_TogGodMain.isOn = false;
		m_TogBatch.isOn = false;
	}

	/// <summary>
	/// Every open returns to the backpack tab, whichever tab was showing before, rebuilds it and
	/// hides any open tip.
	/// </summary>
	public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
	{
		m_TogMain.isOn = true;
		m_TogGodMain.isOn = false;
		m_TogBatch.isOn = false;

		m_eCheckState = eCheckState.CHECK_BACKPACK;
		InitInfo();
		CloseTip();
		DoWhenStart();
	}

	private void DoWhenStart()
	{
	}
	//处理细节问题，开始无初始化好的图片数据，防止加载其他图片时，跳动
	private void ClearImg()
	{
		tipMini.FlushItem(null);
	}

	/// <summary>
	/// Shows exactly one of the three panels for the current state. The backpack branch also drops
	/// the main pet and rebuilds the grid, while the brooder branches leave opening and refreshing
	/// to their own panel.
	/// </summary>
	public void InitInfo()
	{

		if (m_eCheckState == eCheckState.CHECK_BACKPACK)
		{
			m_MainPet = null;

			m_MonsterPackage.gameObject.SetActive(true);
			m_WndBrooder.gameObject.SetActive(false);
			m_WndBrooderBatch.gameObject.SetActive(false);
			m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_NONE;
			ClearImg();
			FlushInfo();
			FlushPackage();
			return;
		}
		else if (m_eCheckState == eCheckState.CHECK_HATCHING)
		{
			m_MonsterPackage.gameObject.SetActive(false);
			m_WndBrooder.gameObject.SetActive(true);
			m_WndBrooderBatch.gameObject.SetActive(false);
			m_WndBrooder.OpenDialog();
			m_WndBrooder.Flush();
			return;
		}
		else if (m_eCheckState == eCheckState.CHECK_HATCHING_BATCH)
		{
			m_MonsterPackage.gameObject.SetActive(false);
			m_WndBrooder.gameObject.SetActive(false);
			m_WndBrooderBatch.gameObject.SetActive(true);
			m_WndBrooderBatch.OpenDialog();
			m_WndBrooderBatch.Flush();
			return;
		}
	}


	private void FlushInfo()
	{
	}

	/// <summary>
	/// Clears the merge data on every call, but redraws the grid only when a main pet is set.
	/// </summary>
	private void FlushMainInfo()
	{
		//主动变异mergedata清空
		GameManager.Instance.petMgr.m_MonsterMergeData.Clear();
		if (m_MainPet != null)
		{
			m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_MAIN;
			ClearImg();
			FlushInfo();
			FlushPackage();
		}
	}

	private void ShowTip(Item pItem, RectTransform destRect, bool bRight = false)
	{
		m_PetTips.OnClose();

		ND.OpenTip(pItem, null);
	}
	private void CloseTip()
	{
		m_PetTips.OnClose();
	}

	/// <summary>
	/// Maps a slot index to its item the same way FlushPackage placed it: with a bloodline item
	/// present, slot 0 is that item and slot n shows container index n-1. An empty slot only closes
	/// any open tip.
	/// </summary>
	private void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
	{
		GameManager gameManager = GameManager.Instance;
		ItemContainer container = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
		Item item = null;
		if (gameManager.heroDataPool.GetBloodSoul() != null)
		{
			if (nIndex == 0)
			{
				item = gameManager.heroDataPool.GetBloodSoul();
			}
			else
			{
				item = container.GetItemByIndex(nIndex - 1);
			}
		}
		else
		{
			item = container.GetItemByIndex(nIndex);
		}

		if (item == null)
		{
			CloseTip();
			return;
		}


		if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
		{
			RectTransform destRect = m_ItemGridList[nIndex].GetComponent<RectTransform>();

			int horizontalCount = m_Group.constraintCount;
			horizontalCount = Mathf.Max(1, horizontalCount);
			// True for the last column: with 4 columns, index 3 gives (3+1)%4 == 0. The Max above
			// keeps a zero constraint count from dividing by zero.
			bool bRight = (((nIndex + 1) % horizontalCount) == 0);

			ShowTip(item, destRect, bRight);
		}
		else if (eType == PetItemGrid.ePetItemEvenType.EVENT_UP)
		{
			CloseTip();
		}
		else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
		{
			if (lastSelected != null)
			{
				lastSelected.SetSelectState(false);
			}

			// A click moves the highlight to this slot and shows its item in the mini tip.
			lastSelected = m_ItemGridList[nIndex];

			lastSelected.SetSelectState(true);

			tipMini.FlushItem(item);


		}
	}

	private void FlushPackage()
	{
		RectTransform rectTransform = m_ScrollView.transform as RectTransform;
		Vector2 rectSize = new Vector2(rectTransform.rect.width, rectTransform.rect.height);
		rectSize = rectTransform.TransformVector(rectSize);

		Vector2 rectSize2 = new Vector2(rectTransform.rect.width, rectTransform.rect.height);
		Debug.Log(rectSize2);
		Vector2 pos = new Vector2(rectTransform.rect.xMax, rectTransform.rect.yMax);
		Vector3 worldPos = rectTransform.TransformVector(pos);
		Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, worldPos);

		int horizontalCount = m_Group.constraintCount;
		// Spreads the view width over the columns: width 500, padding 10+10, spacing 5 and 4
		// columns give (500-20-15)/4 = 116.25. The same value is used for width and height, so
		// cells stay square.
		float maxSpace = rectSize2.x - m_Group.padding.left - m_Group.padding.right - m_Group.spacing.x * (horizontalCount - 1);
		maxSpace /= horizontalCount;

		RectTransform childRectTransform = m_Group.transform as RectTransform;
		// Scrolls the grid back to the top before it is refilled.
		childRectTransform.anchoredPosition = new Vector2(childRectTransform.anchoredPosition.x, 0);

		m_Group.cellSize = new Vector2(maxSpace, maxSpace);


		//清空
		for (int i = 0; i < m_ItemGridList.Count; i++)
		{
			// All pooled slots are hidden first and the loop below reactivates only as many as are
			// needed, so leftovers from a longer earlier list stay hidden.
			m_ItemGridList[i].gameObject.SetActive(false);
		}


		GameManager gameManager = GameManager.Instance;
		ItemContainer container = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
		container.SortPet();
		// Shows at least the container capacity, or more slots if the amount exceeds it: capacity
		// 20 with 22 items gives 22 slots, and a bloodline item adds one more.
		int nMinSize = Mathf.Max(container.ContainerSize, container.GetItemAmount());

		int nOffset = 0;

		if (gameManager.heroDataPool.GetBloodSoul() != null)
		{
			nMinSize++;//有血统跳过此界面,背包增加血统图标
			nOffset = 1;
		}

		for (int i = 0; i < nMinSize; i++)
		{
			Item item = null;
			if (gameManager.heroDataPool.GetBloodSoul() != null)
			{
				if (i == 0)
				{
					item = gameManager.heroDataPool.GetBloodSoul();
				}
				else
				{
					item = container.GetItemByIndex(i - 1);
				}
			}
			else
			{
				item = container.GetItemByIndex(i);
			}

			PetItemGrid grid = null;
			if (i < m_ItemGridList.Count)
			{
				grid = m_ItemGridList[i];
			}
			else
			{
				// New slot views are created only when the pool is shorter than the required
				// count; they are then kept for reuse.
				grid = GameObject.Instantiate(petItemGridPre).GetComponent<PetItemGrid>();
				grid.transform.SetParent(m_Group.transform, false);
				m_ItemGridList.Add(grid);
			}

			grid.gameObject.SetActive(true);


			if (item != null)
			{
				// The object casts force a reference comparison, so only the exact instance chosen
				// as main pet is marked.
				grid.m_bMainItem = ((object)m_MainPet == (object)item);
				grid.FlushItem(item, i, ChildCallBack, m_eFlushState);

				// When slot 0 holds an item it is selected automatically, so the mini tip shows
				// something after every rebuild.
				if (i == 0)
				{
					if (lastSelected != null)
					{
						lastSelected.SetSelectState(false);
					}

					lastSelected = grid;

					lastSelected.SetSelectState(true);

					tipMini.FlushItem(item);
				}
			}
			else
			{
				grid.FlushNone();
			}
		}






		// Both counts include the bloodline slot, so 18 of 20 pets plus a bloodline item reads 19
		// and 21. The red colour compares only the raw container counts.
		backpackSizeText.text = string.Format(ND.GET_STR(30161), container.GetItemAmount() + nOffset, container.ContainerSize + nOffset);
		backpackSizeText.color = (container.GetItemAmount() >= container.ContainerSize ? Color.red : Color.white);
	}

	public void CheckMain(bool bCheck)
	{
		// Acts only when the toggle turns on and the tab really changes, so the previous toggle's
		// off event and repeated on events do not rebuild the panel.
		if (bCheck == true && (m_eCheckState != eCheckState.CHECK_BACKPACK))
		{
			m_eCheckState = eCheckState.CHECK_BACKPACK;
			InitInfo();
		}
	}

	public void CheckGod(bool bCheck)
	{
		if (bCheck == true && m_eCheckState != eCheckState.CHECK_HATCHING)
		{
			m_eCheckState = eCheckState.CHECK_HATCHING;
			InitInfo();
		}
	}

	public void CheckBatch(bool bCheck)
	{
		if (bCheck == true && (m_eCheckState != eCheckState.CHECK_HATCHING_BATCH))
		{
			m_eCheckState = eCheckState.CHECK_HATCHING_BATCH;
			InitInfo();
		}
	}

	public void FlushNetwork(GameMonsterPackageMain.NoticeInfo noticeInfo)
	{
		// In the backpack tab a notice is handled only while this window is active; in a brooder
		// tab it is passed unchanged to that panel.
		if (m_eCheckState == eCheckState.CHECK_BACKPACK)
		{
			if (gameObject.activeSelf == false)
				return;

			if (noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_PetPackage)
			{
				FlushInfo();
				FlushPackage();
			}
			else if (noticeInfo.nType == GameMonsterPackageMain.FlushType.FLush_Init)
			{
				InitInfo();
			}

		}
		else if (m_eCheckState == eCheckState.CHECK_HATCHING)
		{
			m_WndBrooder.FlushNetwork(noticeInfo);
		}
		else if (m_eCheckState == eCheckState.CHECK_HATCHING_BATCH)
		{
			m_WndBrooderBatch.FlushNetwork(noticeInfo);
		}
	}

	public override void Leave()
	{
		ND.CloseTips();
	}
}

/*
 * Manages the brooder panel: two fixed six-slot grids for the brood and egg containers, and a
 * detail area for one selected item with its label, remaining hatch time and a check-in or
 * check-out button. Flush resets the state to brood. FlushPackage then sizes the cells, fills both
 * grids, and picks the first brood item or else the first egg as the selection held in m_Item and
 * m_PackageState, which the detail and button methods read. While something is selected, Update
 * refreshes the hatch markers and the time once per second. The check-in and check-out methods
 * test capacity locally before sending requests through MsgEudPackage, and FlushNetwork rebuilds
 * the panel when brood or egg notices arrive.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CppMsg;
using Network.StructMsg;
using Network;
using MyGUI.CommonDlg;
public class WndBrooder : GUIBaseWindow
{
	/// <summary>
	/// Pooled slot views for the brood and egg containers. LoadGrid fills each to PackageMaxSize
	/// once; after that they are only refreshed.
	/// </summary>
	private readonly List<WndEggGrid> broodList = new List<WndEggGrid>();
	private readonly List<WndEggGrid> eggList = new List<WndEggGrid>();

	public GridLayoutGroup m_BroodGroup;
	public GridLayoutGroup m_EggGroup;
	public GameObject m_BroodScrollView;
	public GameObject m_EggScrollView;

	public Text m_TextName;
	public Text m_TextLable;
	public Text m_TextTime;

	public WndEggGrid m_EggGridSelect;

	public Button m_BtnCheckIn;
	public Button m_BtnCheckOut;

	public Text m_TextBroodSize;
	public Text m_TextEggSize;

	/// <summary>
	/// Item shown in the detail area. Null means nothing is selected, which also stops Update from
	/// ticking.
	/// </summary>
	public Item m_Item;

	/// <summary>
	/// Both grids have exactly this many slots, and the fill methods populate them only when the
	/// matching container reports the same capacity.
	/// </summary>
	private const int PackageMaxSize = 6;

	/// <summary>
	/// Seconds accumulated toward the next once-per-second refresh in Update.
	/// </summary>
	private float lastTime = 0;

	public enum PACKAGE_STATE
	{
		PACKAGE_BROOD,
		PACKAGE_EGG,
	}

	/// <summary>
	/// Records which container m_Item came from; it decides the label text, the time shown and
	/// which of the two buttons appears.
	/// </summary>
	private PACKAGE_STATE m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;

	private GameObject petItemGridPre = null;
	void Awake()
	{
		petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterBackpackAndRepository/WndEggGrid.prefab");
		LoadGrid();

	}

	/// <summary>
	/// The Count checks make this idempotent: once Awake has filled both lists, the call from
	/// FlushPackage creates nothing.
	/// </summary>
	void LoadGrid()
	{
		if (broodList.Count <= 0)
		{
			for (int i = 0; i < PackageMaxSize; i++)
			{
				WndEggGrid grid = GameObject.Instantiate(petItemGridPre).GetComponent<WndEggGrid>();
				grid.transform.SetParent(m_BroodGroup.transform, false);
				broodList.Add(grid);
			}
		}

		if (eggList.Count <= 0)
		{
			for (int i = 0; i < PackageMaxSize; i++)
			{
				WndEggGrid grid = GameObject.Instantiate(petItemGridPre).GetComponent<WndEggGrid>();
				grid.transform.SetParent(m_EggGroup.transform, false);
				eggList.Add(grid);
			}
		}
	}

	public void OpenDialog()
	{
		GameManager.Instance.heroDataPool.OpenEudBrood(false);
	}

	/// <summary>
	/// Defaults the state to brood before FlushPackage picks the selection.
	/// </summary>
	public override void Flush()
	{
		m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;

		FlushPackage();
	}

	/// <summary>
	/// Uses the same square-cell sizing as the backpack grid: view width minus padding and
	/// inter-column spacing, divided by the column count.
	/// </summary>
	public void AdpterSize(GameObject ScrollView, GridLayoutGroup gridLayout)
	{
		RectTransform rectTransform = ScrollView.transform as RectTransform;
		Vector2 rectSize = new Vector2(rectTransform.rect.width, rectTransform.rect.height);
		rectSize = rectTransform.TransformVector(rectSize);

		Vector2 rectSize2 = new Vector2(rectTransform.rect.width, rectTransform.rect.height);
		Debug.Log(rectSize2);
		Vector2 pos = new Vector2(rectTransform.rect.xMax, rectTransform.rect.yMax);
		Vector3 worldPos = rectTransform.TransformVector(pos);
		Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, worldPos);

		int horizontalCount = gridLayout.constraintCount;
		float maxSpace = rectSize2.x - gridLayout.padding.left - gridLayout.padding.right - gridLayout.spacing.x * (horizontalCount - 1);
		maxSpace /= horizontalCount;

		RectTransform childRectTransform = gridLayout.transform as RectTransform;
		childRectTransform.anchoredPosition = new Vector2(childRectTransform.anchoredPosition.x, 0);

		gridLayout.cellSize = new Vector2(maxSpace, maxSpace);
	}

	private void FlushPackage()
	{
		AdpterSize(m_BroodScrollView, m_BroodGroup);
		// The egg grid copies the brood cell size instead of measuring its own view, so both grids
		// always match.
		m_EggGroup.cellSize = m_BroodGroup.cellSize;

		m_Item = null;

		LoadGrid();

		FlushBroodPackage();

		FlushEggPackage();

		GameManager gameManager = GameManager.Instance;

		ItemContainer broodPackage = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
		// The selection falls back in order: first brood item, else first egg, else none. The
		// chosen slot is highlighted and the state follows its source container.
		if (broodPackage.GetItemAmount() > 0)
		{
			m_Item = broodPackage.GetItemByIndex(0);
			if (broodList.Count > 0)
			{
				broodList[0].SetSelect();
				m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
			}
		}

		if (m_Item == null)
		{
			ItemContainer eggContainer = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
			if (eggContainer.GetItemAmount() > 0)
			{
				m_Item = eggContainer.GetItemByIndex(0);
				if (eggList.Count > 0)
				{
					eggList[0].SetSelect();
					m_PackageState = PACKAGE_STATE.PACKAGE_EGG;
				}
			}
		}




		// FlushSelectItem and FlushBtnState both read m_Item and m_PackageState, so they run only
		// after the selection above is settled.
		FlushSelectItem();

		FlushBtnState();

	}


	void FlushTime()
	{
		if (m_Item == null)
		{
			return;
		}


		int remainTime = m_Item.GetEggHatchTime();

		if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
		{
			remainTime = 3600;
		}

		// Splits seconds into hours, minutes and seconds: 3725 gives 1, 2 and 5. Items in the egg
		// container always show 3600, which reads as 1:00:00.
		int hour = remainTime / 3600;
		int min = (remainTime % 3600) / 60;
		int second = (remainTime % 3600) % 60;

		// Above 24 hours the text is left as it was, which after FlushSelectItem is empty.
		if (hour <= 24)
		{
			string str = string.Format(ND.GET_STR(30400), hour, min, second);

			m_TextTime.text = str;
		}

		if (m_EggGridSelect != null)
		{
			if (m_PackageState == PACKAGE_STATE.PACKAGE_BROOD)
			{
				m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD, m_Item.IsBeenHatch());
			}
			else if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
			{
				m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD, false);
			}
		}
	}


	/// <summary>
	/// Runs only while an item is selected. The accumulator resets to zero instead of subtracting
	/// one second, so ticks land at least one second apart.
	/// </summary>
	void Update()
	{
		if (m_Item == null)
		{
			return;
		}

		lastTime += Time.deltaTime;

		if (lastTime >= 1.0f)
		{
			lastTime = 0;
		}
		else
		{
			return;
		}

		ItemContainer broodContainer = GameManager.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
		if (broodContainer != null)
		{
			for (int i = 0; i < broodContainer.GetItemAmount(); i++)
			{
				Item item = broodContainer.GetItemByIndex(i);
				if (item != null)
				{
					// Slot i mirrors container index i and shows as hatched once its item's
					// remaining time is zero or less. This relies on the amount staying within the
					// six slots LoadGrid created.
					if (item.GetEggHatchTime() > 0)
					{
						broodList[i].Hatch(false);
					}
					else
					{
						broodList[i].Hatch(true);
					}
				}
				else
				{
					broodList[i].Hatch(false);
				}
			}
		}

		FlushTime();
	}

	void FlushSelectItem()
	{
		m_TextName.text = "";
		m_TextLable.text = "";
		m_TextTime.text = "";
		if (m_Item != null)
		{
			m_TextName.text = m_Item.GetMonsterName();
			// Either pair of monopoly types appends the same string to the name.
			if (m_Item.TestOwnMonopolyType(1) == true || m_Item.TestOwnMonopolyType(16777216) == true)
			{
				m_TextName.text += ND.GET_STR(30139);
			}
			else if (m_Item.TestOwnMonopolyType(2) == true || m_Item.TestOwnMonopolyType(33554432) == true)
			{
				m_TextName.text += ND.GET_STR(30139);
			}

			if (m_PackageState == PACKAGE_STATE.PACKAGE_BROOD)
			{
				// The last argument marks a brooding item as hatched once its time reaches zero;
				// items from the egg container are never shown hatched.
				m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD, (m_Item.GetEggHatchTime() <= 0));
				m_TextLable.text = ND.GET_STR(30401);
			}
			else if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
			{
				m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD, false);
				m_TextLable.text = ND.GET_STR(30402);
			}

			FlushTime();
		}
		else
		{
			m_EggGridSelect.FlushNone();
		}
	}

	/// <summary>
	/// Both buttons are hidden first, so with no selection neither shows. Otherwise a brood item
	/// offers check-out and an egg offers check-in.
	/// </summary>
	void FlushBtnState()
	{
		m_BtnCheckIn.gameObject.SetActive(false);
		m_BtnCheckOut.gameObject.SetActive(false);

		if (m_Item != null)
		{
			if (m_PackageState == PACKAGE_STATE.PACKAGE_BROOD)
			{
				m_BtnCheckOut.gameObject.SetActive(true);
			}
			else if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
			{
				m_BtnCheckIn.gameObject.SetActive(true);
			}
		}
	}


	void FlushBroodPackage()
	{
		if (broodList.Count != PackageMaxSize)
		{
			m_TextBroodSize.text = "";
			return;
		}

		GameManager gameManager = GameManager.Instance;
		ItemContainer package = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
		// Fills the slots in three passes sharing one index: items up to the amount, empty slots
		// up to the unlocked brood size, then locked slots up to capacity. For example, 2 items,
		// unlocked size 4 and capacity 6 give slots 0-1 filled, 2-3 empty and 4-5 locked.
		if (PackageMaxSize == package.ContainerSize)
		{
			int i = 0;
			for (; i < package.GetItemAmount(); i++)
			{
				Item item = package.GetItemByIndex(i);
				if (item != null)
				{
					broodList[i].FlushItem(item, ChildCallBack, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD, item.GetEggHatchTime() <= 0);
				}
			}

			for (; i < gameManager.heroDataPool.GetEudBroodPackSize(); i++)
			{
				broodList[i].FlushNone();
			}

			for (; i < package.ContainerSize; i++)
			{
				broodList[i].FlushLock();
			}
		}

		// The size text switches to a second string once the brooder holds PackageMaxSize or more
		// items.
		uint strId = 30450;
		if (package.GetItemAmount() >= PackageMaxSize)
		{
			strId = 30512;
		}

		m_TextBroodSize.text = string.Format(ND.GET_STR(strId), package.GetItemAmount(), PackageMaxSize);
	}

	void FlushEggPackage()
	{
		if (eggList.Count != PackageMaxSize)
		{
			m_TextEggSize.text = "";
			return;
		}

		GameManager gameManager = GameManager.Instance;
		ItemContainer package = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
		if (PackageMaxSize == package.ContainerSize)
		{
			int i = 0;
			for (; i < package.GetItemAmount(); i++)
			{
				Item item = package.GetItemByIndex(i);
				if (item != null)
				{
					eggList[i].FlushItem(item, ChildCallBack, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBROOD, false);
				}
			}

			// The egg grid has no locked slots; every slot after the items is shown empty.
			for (; i < package.ContainerSize; i++)
			{
				eggList[i].FlushNone();
			}
		}

		uint strId = 30451;
		if (package.GetItemAmount() >= PackageMaxSize)
		{
			strId = 30513;
		}

		m_TextEggSize.text = string.Format(ND.GET_STR(strId), package.GetItemAmount(), PackageMaxSize);
	}

	/// <summary>
	/// Ignored while the panel is inactive. Either a brood or an egg notice rebuilds everything and
	/// resets the selection to the first item.
	/// </summary>
	public void FlushNetwork(GameMonsterPackageMain.NoticeInfo noticeInfo)
	{
		if (gameObject.activeSelf == false)
			return;

		if (noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_WndBrood ||
			noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_WndEgg)
		{
			Flush();
		}
	}

	/// <summary>
	/// Clicks and presses both select. The state starts at brood and becomes egg only if the grid
	/// is found in eggList, and every slot in both lists is unhighlighted before the chosen one is
	/// highlighted.
	/// </summary>
	public void ChildCallBack(Item pItem, WndEggGrid wndEggGrid, WndEggGrid.ePetItemEvenType eType)
	{
		if (pItem == null)
		{
			return;
		}


		if (eType == WndEggGrid.ePetItemEvenType.EVENT_Click || eType == WndEggGrid.ePetItemEvenType.EVENT_DOWN)
		{
			m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;

			for (int i = 0; i < broodList.Count; i++)
			{
				if ((object)broodList[i] == (object)wndEggGrid)
				{
					m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
				}
				broodList[i].SetNoneSelect();
			}

			for (int i = 0; i < eggList.Count; i++)
			{
				if ((object)eggList[i] == (object)wndEggGrid)
				{
					m_PackageState = PACKAGE_STATE.PACKAGE_EGG;
				}
				eggList[i].SetNoneSelect();
			}


			m_Item = pItem;

			if (pItem != null)
			{
				wndEggGrid.SetSelect();
			}

			FlushSelectItem();

			FlushBtnState();
		}
	}

	/// <summary>
	/// Refuses locally when the brooder already holds as many items as its unlocked size; otherwise
	/// it sends the request and leaves the refresh to the server's notice.
	/// </summary>
	public void CheckInEudItem()
	{
		if (m_Item != null)
		{
			HeroData heroDataPool = GameManager.Instance.heroDataPool;
			if (heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE).GetItemAmount() >= heroDataPool.GetEudBroodPackSize())
			{
				ND.ADD_MSG(30403);
				return;
			}

			MsgEudPackage.CheckInEudItem(70, (uint)heroDataPool.HeroUserId, m_Item.m_id);
		}
	}

	public void CheckOutEudItem()
	{
		if (m_Item != null)
		{
			// Taking out an item that is still hatching needs confirmation first; in that case
			// OnCheckOut sends the request.
			if (m_Item.GetEggHatchTime() > 0)
			{
				GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(30404), OnCheckOut, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
				return;
			}

			HeroData heroDataPool = GameManager.Instance.heroDataPool;
			ItemContainer itemContainer = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
			if (itemContainer.GetItemAmount() >= itemContainer.ContainerSize)
			{
				ND.ADD_MSG(30405);
				return;
			}

			MsgEudPackage.CheckOutEudItem(70, (uint)heroDataPool.HeroUserId, m_Item.m_id);
		}
	}

	public void CheckInEudItemAll()
	{
		HeroData heroDataPool = GameManager.Instance.heroDataPool;
		ItemContainer broodPackage = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
		// Free brooder slots are the unlocked size minus the items already inside: size 4 with 1
		// item gives 3, and with 5 eggs the Min below sends 3 requests, for eggs 0 to 2.
		int broodPackageSize = (int)heroDataPool.GetEudBroodPackSize() - broodPackage.GetItemAmount();

		ItemContainer eggPackage = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
		int eggSize = eggPackage.GetItemAmount();

		// When both apply, the no-eggs message takes priority over the brooder-full one.
		if (eggSize <= 0)
		{
			ND.ADD_MSG(30406);
			return;
		}

		if (broodPackageSize <= 0)
		{
			ND.ADD_MSG(30403);
			return;
		}

		broodPackageSize = Mathf.Min(broodPackageSize, eggSize);

		for (int i = 0; i < broodPackageSize; i++)
		{
			MsgEudPackage.CheckInEudItem(70, (uint)heroDataPool.HeroUserId, eggPackage.GetItemByIndex(i).m_id);
		}
	}

	/// <summary>
	/// Collects only items whose hatch time has run out. Items still hatching are skipped and
	/// marked unhatched, and no confirmation is asked.
	/// </summary>
	public void CheckOutEudItemAll()
	{
		List<Item> itemList = new List<Item>();
		GameManager gameManager = GameManager.Instance;
		ItemContainer broodContainer = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
		if (broodContainer != null)
		{
			for (int i = 0; i < broodContainer.GetItemAmount(); i++)
			{
				Item item = broodContainer.GetItemByIndex(i);
				if (item != null)
				{
					if (item.GetEggHatchTime() > 0)
					{
						broodList[i].Hatch(false);
					}
					else
					{
						itemList.Add(item);
					}
				}
			}
		}

		if (itemList.Count <= 0)
		{
			ND.ADD_MSG(30407);
			return;
		}

		ItemContainer eggContainer = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
		if (eggContainer.GetItemAmount() >= eggContainer.ContainerSize)
		{
			ND.ADD_MSG(30405);
			return;
		}


		// The number of requests is capped by free pet-package space: capacity 30 with 28 pets and
		// 5 hatched items sends 2, for the first two items collected.
		int size = eggContainer.ContainerSize - eggContainer.GetItemAmount();
		size = Mathf.Min(size, itemList.Count);

		for (int i = 0; i < size; i++)
		{
			MsgEudPackage.CheckOutEudItem(70, (uint)gameManager.heroDataPool.HeroUserId, itemList[i].m_id);
		}
	}




	/// <summary>
	/// Acts only on Ok. It checks the egg container, not the pet package, for room before sending
	/// the check-out request for the current m_Item.
	/// </summary>
	private void OnCheckOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
	{
		if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
		{
			HeroData heroDataPool = GameManager.Instance.heroDataPool;
			ItemContainer itemContainer = heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
			if (itemContainer.GetItemAmount() >= itemContainer.ContainerSize)
			{
				ND.ADD_MSG(30408);
				return;
			}

			MsgEudPackage.CheckOutEudItem(70, (uint)heroDataPool.HeroUserId, m_Item.m_id);
		}
	}
}

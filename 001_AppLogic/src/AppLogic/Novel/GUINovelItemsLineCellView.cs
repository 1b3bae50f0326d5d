/*
 * Lays out one row of novel cells in a scroller, two per row in the normal view and three in the
 * small view. Cells are created from a prefab loaded once and kept in cellList, so later SetData
 * calls reuse them by index. Missing positions are filled with blank cells, and cell clicks are
 * forwarded through onItemClicked.
 */
namespace AppLogic.Novel
{
	using UnityEngine;
	using UnityEngine.UI;

	using System.Collections.Generic;

	using EnhancedUI.EnhancedScroller;

	using AppLogic.MainScene.Novel;

	public class GUINovelItemsLineCellView : EnhancedScrollerCellView
	{
		public delegate void OnItemClickDele(NovelTitle itemInfo);
		public OnItemClickDele onItemClicked;

		public HorizontalLayoutGroup layoutGroup;

		GameObject cellPrefab;
		List<GUINovelItemCellView> cellList;

		public void SetData(List<NovelTitle> listItems, bool bSmallerView)
		{
			if (cellPrefab == null)
			{
				cellPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Novel/NovelItem.prefab");
			}

			for (int i = 0; i < listItems.Count; ++i)
			{
				if (cellList == null)
				{
					cellList = new List<GUINovelItemCellView>();
				}

				GUINovelItemCellView itemView;
				// A new cell is created only when the list has no cell at index i yet.
				if (cellList.Count < (i + 1))
				{
					GameObject cell = (GameObject)GameObject.Instantiate(cellPrefab);
					RectTransform cellTransform = cell.GetComponent<RectTransform>();
					cellTransform.SetParent(this.gameObject.transform);
					cellTransform.localScale = Vector3.one;
					itemView = cell.GetComponent<GUINovelItemCellView>();
					cellList.Add(itemView);
				}
				else
				{
					itemView = cellList[i];
				}

				itemView.SetData(listItems[i], bSmallerView);
				itemView.onClicked = OnClickHandler;
				itemView.gameObject.SetActive(true);
			}

			if (cellList == null)
			{
				cellList = new List<GUINovelItemCellView>();
			}

			// Pads the row with blank cells up to the line count; for example, the small view with
			// two items fills cells 0 and 1 and blanks cell 2.
			int nLineCount = bSmallerView ? 3 : 2;
			for (int j = listItems.Count; j < nLineCount; ++j)
			{
				if (j < cellList.Count)
				{
					cellList[j].SetData(null, bSmallerView);
				}
				else
				{
					GameObject cell = (GameObject)GameObject.Instantiate(cellPrefab);
					RectTransform cellTransform = cell.GetComponent<RectTransform>();
					cellTransform.SetParent(this.gameObject.transform);
					cellTransform.localScale = Vector3.one;
					GUINovelItemCellView itemView = cell.GetComponent<GUINovelItemCellView>();
					cellList.Add(itemView);
					itemView.SetData(null, bSmallerView);
					itemView.gameObject.SetActive(true);
				}
			}
		}

		void OnClickHandler(NovelTitle itemInfo)
		{
			if (onItemClicked != null)
				onItemClicked(itemInfo);
		}

		public void ResetUI()
		{
			for (int i = 0; i < cellList.Count; ++i)
			{
				cellList[i].ResetUI();
			}
		}
	}
}

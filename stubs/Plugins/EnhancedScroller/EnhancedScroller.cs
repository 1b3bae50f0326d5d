// Stand-in for the EnhancedScroller Unity plugin's scroller (the repo holds its delegates and EnhancedScrollerCellView).
// It asks its Delegate for the cells, stacks them top-down under its ScrollRect's content with spacing between them,
// and recycles them through GetCellView. The stand-in has no screen to clip to, so every cell is shown.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
	public class EnhancedScroller : MonoBehaviour
	{
		public float spacing;

		public IEnhancedScrollerDelegate Delegate;

		public ScrollerScrolledDelegate scrollerScrolled;

		public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;

		private ScrollRect m_ScrollRect;
		private readonly List<EnhancedScrollerCellView> m_ActiveCells = new List<EnhancedScrollerCellView>();
		private readonly List<EnhancedScrollerCellView> m_RecycledCells = new List<EnhancedScrollerCellView>();

		/// <summary>
		/// The ScrollRect on this object.
		/// </summary>
		public ScrollRect ScrollRect
		{
			get
			{
				if (m_ScrollRect == null)
				{
					m_ScrollRect = GetComponent<ScrollRect>();
					m_ScrollRect.onValueChanged.AddListener(OnScrolled);
				}
				return m_ScrollRect;
			}
		}

		/// <summary>
		/// Recycles the shown cells, asks the Delegate for every cell again and scrolls to the top.
		/// </summary>
		public void ReloadData()
		{
			RectTransform content = ScrollRect.content;
			foreach (EnhancedScrollerCellView cell in m_ActiveCells)
			{
				cell.active = false;
				cell.gameObject.SetActive(false);
				if (cellViewVisibilityChanged != null)
					cellViewVisibilityChanged(cell);
				m_RecycledCells.Add(cell);
			}
			m_ActiveCells.Clear();

			int count = Delegate == null ? 0 : Delegate.GetNumberOfCells(this);
			float offset = 0;
			for (int i = 0; i < count; i++)
			{
				float size = Delegate.GetCellViewSize(this, i);
				EnhancedScrollerCellView cell = Delegate.GetCellView(this, i, i);
				RectTransform rt = cell.GetComponent<RectTransform>();
				rt.SetParent(content, false);
				rt.SetAsLastSibling();
				rt.anchorMin = new Vector2(0, 1);
				rt.anchorMax = new Vector2(1, 1);
				rt.pivot = new Vector2(0.5f, 1);
				rt.anchoredPosition = new Vector2(0, -offset);
				rt.sizeDelta = new Vector2(0, size);
				cell.dataIndex = i;
				cell.cellIndex = i;
				cell.active = true;
				cell.gameObject.SetActive(true);
				m_ActiveCells.Add(cell);
				if (cellViewVisibilityChanged != null)
					cellViewVisibilityChanged(cell);
				offset += size + spacing;
			}
			content.anchorMin = new Vector2(0, 1);
			content.anchorMax = new Vector2(1, 1);
			content.pivot = new Vector2(0.5f, 1);
			content.sizeDelta = new Vector2(0, count > 0 ? offset - spacing : 0);
			ScrollRect.verticalNormalizedPosition = 1;
		}

		/// <summary>
		/// A recycled cell made from the same prefab (same cellIdentifier), or a new copy of cellPrefab.
		/// </summary>
		public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
		{
			EnhancedScrollerCellView cell = m_RecycledCells.Find(c => c != null && c.cellIdentifier == cellPrefab.cellIdentifier);
			if (cell != null)
			{
				m_RecycledCells.Remove(cell);
				return cell;
			}
			cell = Instantiate(cellPrefab.gameObject).GetComponent<EnhancedScrollerCellView>();
			cell.transform.SetParent(ScrollRect.content, false);
			return cell;
		}

		/// <summary>
		/// Reports the scroll position: how far the top of the view is below the top of the content.
		/// </summary>
		private void OnScrolled(Vector2 val)
		{
			float position = Mathf.Max(0, ScrollRect.content.anchoredPosition.y);
			if (scrollerScrolled != null)
				scrollerScrolled(this, val, position);
		}
	}
}

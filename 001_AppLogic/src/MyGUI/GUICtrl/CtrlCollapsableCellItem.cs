/*
 * Builds a collapsible entry: a header row plus a content area holding one sub-item view per data
 * element, and also serves as an EnhancedScroller delegate over the same list. SetData must run
 * first, with non-null itemData and listData. It stores the shared ItemData, reuses or
 * instantiates child views under rtfContentInner by index, hides leftover children, and computes
 * the expanded content height as sub-item height times count. DoCollapse, called from SetData and
 * BtnCollapseClick, sizes leContent to 0 or that height and writes the total back into ItemData
 * for whoever holds it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace MyGUI.GUICtrl
{
	/// <summary>
	/// 可折叠的列表项控件, 展开时显示子项列表.
	/// </summary>
	public partial class CtrlCollapsableCellItem : MonoBehaviour, IEnhancedScrollerDelegate
	{
		public Text collapseBtnText;
		public LayoutElement leTop;
		public LayoutElement leContent;

		//SubItem 会被实例化到这个 Transform 下面, 所以它的 sizeDelta.y
		//要足够大, 不然 PreferredHeight 一样会被压缩掉 .
		public RectTransform rtfContentInner;

		List<ISubItemData> m_ListData;
		SubItemView m_subItemPrefeb;

		float m_FItemHeight = 0;
		float m_FScrollViewHeight = 0;
		ItemData m_ItemData = null;

		OnItemClickDele m_SubItemClickDel;

		public void SetData(ItemData itemData, Color titleColor, List<ISubItemData> listData, SubItemView subItemPrefeb, OnItemClickDele onClicked)
		{
			m_ItemData = itemData;

			if(collapseBtnText != null)
			{
				collapseBtnText.text = m_ItemData.strCollapseBtnTitle;
				collapseBtnText.color = titleColor;
			}

			m_ListData = listData;
			m_subItemPrefeb = subItemPrefeb;
			m_SubItemClickDel = onClicked;
			// Kept when no prefab is given or the prefab has no RectTransform; with no prefab the
			// existing children are left untouched, but the content height is still this value
			// times the list count.
			m_FItemHeight = 10;	//default height

			if(m_subItemPrefeb != null)
			{
				//init size data
				RectTransform rtfSubItem = m_subItemPrefeb.gameObject.GetComponent<RectTransform>();
				if(rtfSubItem != null)
				{
					// Every sub-item is taken to have the prefab's height; GetCellViewSize returns
					// this same value for each index.
					m_FItemHeight = rtfSubItem.sizeDelta.y;
				}

				//init data
				for(int i=0;i<listData.Count;++i)
				{
					//get item game object
					Transform tfSubItem = null;

					// Existing children are reused by position, so the i-th child always shows
					// listData[i] and repeated SetData calls create no extra views.
					if(i < rtfContentInner.gameObject.transform.childCount)
					{
						tfSubItem = rtfContentInner.gameObject.transform.GetChild(i);
					}

					if(tfSubItem == null)
					{
						GameObject goSubItem = GameObject.Instantiate(m_subItemPrefeb.gameObject);
						if(goSubItem != null)
						{
							RectTransform rtfNewSubItem = goSubItem.GetComponent<RectTransform>();
							rtfNewSubItem.SetParent(rtfContentInner.gameObject.transform);
							rtfNewSubItem.localScale = Vector3.one;
							rtfNewSubItem.anchoredPosition = new Vector2(0.0f, 0.0f);
							rtfNewSubItem.gameObject.SetActive(true);
							rtfNewSubItem.sizeDelta = new Vector2(0, 0);

							tfSubItem = goSubItem.transform;
						}
					}

					if(tfSubItem != null)
					{
						tfSubItem.gameObject.GetComponent<SubItemView>().SetData(listData[i], onClicked);
						tfSubItem.gameObject.SetActive(true);
					}
				}

				//hide other useless item
				for(int i=listData.Count;i<rtfContentInner.gameObject.transform.childCount;++i)
				{
					Transform tfSubItem = rtfContentInner.gameObject.transform.GetChild(i);
					if(tfSubItem != null)
					{
						tfSubItem.gameObject.SetActive(false);
					}
				}
			}

			// Example: a 40-unit prefab and 3 entries give 120; with leTop.preferredHeight 50 the
			// row is 170 expanded and 50 collapsed.
			m_FScrollViewHeight = m_FItemHeight * m_ListData.Count;
			DoCollapse(m_ItemData.isCollapse);
		}

		public float GetHeightWhenCollapse()
		{
			if(leTop != null)
			{
				return leTop.preferredHeight;
			}

			return 0.0f;
		}

		public float GetHeightWhenExtend()
		{
			if(leTop != null && m_ListData != null)
			{
				return leTop.preferredHeight + m_FItemHeight * m_ListData.Count;
			}

			return 0.0f;
		}

		public void BtnCollapseClick()
		{
			DoCollapse(!(m_ItemData.isCollapse));
		}

		private void DoCollapse(bool bCollaspe)
		{
			if(bCollaspe)
			{
				leContent.preferredHeight = 0;
			}
			else
			{
				leContent.preferredHeight = m_FScrollViewHeight;
			}

			// Written back so the owner of this ItemData can size the outer row; it uses leTop's
			// preferredHeight at the moment of the call.
			m_ItemData.fItemHeight = leTop.preferredHeight + leContent.preferredHeight;
			m_ItemData.isCollapse = bCollaspe;

			// Hides the sub-item views themselves in addition to zeroing leContent's height.
			rtfContentInner.gameObject.SetActive(!bCollaspe);
		}

		#region IEnhancedScroller Interface Implemented
		
		public int GetNumberOfCells (EnhancedScroller scroller)
		{
			if(m_ListData != null)
			{
				return m_ListData.Count;
			}

			return 0;
		}

		public float GetCellViewSize (EnhancedScroller scroller, int dataIndex)
		{
			return m_FItemHeight;
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex)
		{
			// Asks the scroller for a recycled or new view of the prefab's type; if the result is
			// not a SubItemView, null is returned without binding data.
			var cellView = scroller.GetCellView(m_subItemPrefeb) as SubItemView;
			ISubItemData subItemInfo = m_ListData[dataIndex];
			if (cellView != null)
			{
				cellView.SetData(subItemInfo, m_SubItemClickDel);
			}

			return cellView;
		}
		#endregion

		#region public interface

		public class ItemData
		{
			public bool isCollapse;
			public string strCollapseBtnTitle;
			public float fItemHeight;
		}

		public delegate void OnItemClickDele(ISubItemData subItemInfo);

		public abstract class SubItemView : EnhancedScrollerCellView
		{
			public abstract void SetData(ISubItemData itemData, OnItemClickDele onClicked);
		}

		#endregion
	}
}

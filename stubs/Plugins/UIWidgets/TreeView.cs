// Stand-in for the TreeView of the "New UI Widgets" Unity asset (the repo holds its enums, interfaces and TreeItemInfo):
// TreeView, TreeViewItem, TreeNode<TItem> and ObservableList<T>, as ButtonManager and TreeViewMask use them.
// The view shows each visible node as a copy of the "DefaultItem" row under ScrollRect/Viewport/List, and shows the
// rows again whenever a node changes.
using System.Collections.ObjectModel;
using UnityEngine;
using UnityEngine.UI;

namespace UIWidgets
{
	/// <summary>
	/// A list that raises OnChange when it changes, and, when observeItems is set, when an item raises its own OnChange.
	/// </summary>
	public class ObservableList<T> : Collection<T>, IObservable
	{
		public event OnChange OnChange;

		private readonly bool m_ObserveItems;

		public ObservableList(bool observeItems)
		{
			m_ObserveItems = observeItems;
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			Observe(item, true);
			Changed();
		}

		protected override void SetItem(int index, T item)
		{
			Observe(this[index], false);
			base.SetItem(index, item);
			Observe(item, true);
			Changed();
		}

		protected override void RemoveItem(int index)
		{
			Observe(this[index], false);
			base.RemoveItem(index);
			Changed();
		}

		protected override void ClearItems()
		{
			foreach (T item in this)
				Observe(item, false);
			base.ClearItems();
			Changed();
		}

		private void Observe(T item, bool observe)
		{
			IObservable observable = item as IObservable;
			if (!m_ObserveItems || observable == null)
				return;
			if (observe)
				observable.OnChange += Changed;
			else
				observable.OnChange -= Changed;
		}

		private void Changed()
		{
			if (OnChange != null)
				OnChange();
		}
	}

	public class TreeNode<TItem> : IObservable
	{
		public event OnChange OnChange;

		public TItem Item;

		public bool IsVisible;

		private bool m_IsExpanded;

		public ObservableList<TreeNode<TItem>> Nodes { get; private set; }

		public TreeNode<TItem> Parent { get; private set; }

		public bool IsExpanded
		{
			get { return m_IsExpanded; }
			set
			{
				m_IsExpanded = value;
				Changed();
			}
		}

		public TreeNode(TItem item, ObservableList<TreeNode<TItem>> nodes = null, bool isExpanded = false, bool isVisible = true)
		{
			Item = item;
			Nodes = nodes ?? new ObservableList<TreeNode<TItem>>(true);
			m_IsExpanded = isExpanded;
			IsVisible = isVisible;
			Nodes.OnChange += () =>
			{
				foreach (TreeNode<TItem> node in Nodes)
					node.Parent = this;
				Changed();
			};
		}

		private void Changed()
		{
			if (OnChange != null)
				OnChange();
		}
	}

	public class TreeViewItem
	{
		public string Name;

		public Sprite Icon;

		public TreeViewItem(string name, Sprite icon = null)
		{
			Name = name;
			Icon = icon;
		}
	}

	public class TreeView : MonoBehaviour
	{
		public Color DefaultColor = Color.white;

		public Color HighlightedBackgroundColor = Color.gray;

		private ObservableList<TreeNode<TreeViewItem>> m_Nodes;

		private readonly System.Collections.Generic.List<GameObject> m_Rows = new System.Collections.Generic.List<GameObject>();

		public ObservableList<TreeNode<TreeViewItem>> Nodes
		{
			get { return m_Nodes; }
			set
			{
				if (m_Nodes != null)
					m_Nodes.OnChange -= ShowRows;
				m_Nodes = value;
				m_Nodes.OnChange += ShowRows;
				ShowRows();
			}
		}

		private void ShowRows()
		{
			Transform list = transform.Find("ScrollRect/Viewport/List");
			GameObject template = list.Find("DefaultItem").gameObject;
			template.SetActive(false);
			foreach (GameObject row in m_Rows)
				Destroy(row);
			m_Rows.Clear();
			AddRows(list, template, m_Nodes);
		}

		private void AddRows(Transform list, GameObject template, ObservableList<TreeNode<TreeViewItem>> nodes)
		{
			foreach (TreeNode<TreeViewItem> node in nodes)
			{
				if (!node.IsVisible)
					continue;
				GameObject row = Instantiate(template);
				row.transform.SetParent(list, false);
				row.SetActive(true);
				row.transform.Find("Text").GetComponent<Text>().text = node.Item.Name;
				row.transform.Find("Icon").GetComponent<Image>().sprite = node.Item.Icon;
				row.transform.Find("Toggle").gameObject.SetActive(node.Nodes.Count > 0);
				m_Rows.Add(row);
				if (node.IsExpanded)
					AddRows(list, template, node.Nodes);
			}
		}
	}
}

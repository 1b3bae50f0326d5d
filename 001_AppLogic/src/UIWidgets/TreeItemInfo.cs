using System;
using UnityEngine;

namespace UIWidgets
{
	/// <summary>
	/// Tree view item info.
	/// </summary>
	[Serializable]
	public class TreeItemInfo {
		/// <summary>
		/// Depth of the item.
		/// </summary>
		[SerializeField]
		public int Depth;

		/// <summary>
		/// Exended/Shown subitems.
		/// true => subitems will be shown.
		/// false => subitems will be hidden.
		/// </summary>
		[SerializeField]
		public bool IsExpanded;

		/// <summary>
		/// Is visible?
		/// </summary>
		[SerializeField]
		public bool IsVisible = true;

		/// <summary>
		/// Icon.
		/// </summary>
		[SerializeField]
		public Sprite Icon;

		/// <summary>
		/// Name.
		/// </summary>
		[SerializeField]
		public string Name;

        /// <summary>
		/// Default item height.
		/// </summary>
        public int DefaultItemHeight = 36;

        public bool isToggle = false;

        /// <summary>
        /// Starts true, unlike isToggle, so an underline must be cleared explicitly where unwanted.
        /// </summary>
        public bool isUnderLine = true;

        public ItemType itemtype;

        public Sprite secIcon = null;

        public string secText;

        /// <summary>
        /// Initializes a new instance of the <see cref="UIWidgets.TreeItemInfo"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="depth">Depth.</param>
        /// <param name="isExpand">Is expanded.</param>
        public TreeItemInfo(string name, int depth = 0, bool isExpand = true) {
			Name = name;
			Depth = depth;
			// Items start expanded unless told otherwise; IsVisible, DefaultItemHeight and the
			// remaining settings keep their field defaults, since the constructor leaves them
			// untouched.
			IsExpanded = isExpand;
		}
	}
}

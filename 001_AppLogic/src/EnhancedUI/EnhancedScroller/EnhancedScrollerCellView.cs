using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
	/// <summary>
	/// This is the view that will be recycled within the scroll view.  Think of it
	/// like a row that is reused.
	/// </summary>
	/// <remarks>
	/// This is a base class and should be extended and the virtual methods overridden
	/// for each type of cell for this scroller.  Add this component to the object
	/// you would like to recycle.
	/// </remarks>
	public class EnhancedScrollerCellView : MonoBehaviour
	{
		#region Inspector Variables

		/// <summary>
		/// The cell identifier. This allows for multiple types
		/// of cells. You can have different sized cells, different prefabs, etc. You
		/// just need to set the type as a string using this field.
		/// </summary>
		public string cellIdentifier;

		#endregion

		#region Public Variables

		/// <summary>
		/// This is the index of the cell in the inner recycling system of the scroll view.
		/// It would be 0-14 if there are 15 cells visible in the scroller at one time.
		/// You do not need to set this. It is set by the scroller automatically.
		/// </summary>
		[System.NonSerialized]
		public int cellIndex;

		/// <summary>
		/// This is the index of the backing data with no relation to the rendering, sizing,
		/// or positioning. It is just a reference back to the data in the event the view needs it.
		/// You do not need to set this. It is set by the scroller automatically.
		/// </summary>
		[System.NonSerialized]
		public int dataIndex;

		/// <summary>
		/// This is whether this cell is active or not.
		/// </summary>
		[System.NonSerialized]
		public bool active;

		#endregion
		
		/// <summary>
		/// This is called by the EnhancedScroller to let you know
		/// a cell is about to be shown. This is where you can update the view with the data
		/// from the cell data.
		/// </summary>
		public virtual void RefreshCellView()
		{

		}
	}
}

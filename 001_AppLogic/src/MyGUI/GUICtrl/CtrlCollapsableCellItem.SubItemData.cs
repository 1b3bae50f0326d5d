namespace MyGUI.GUICtrl
{
	public partial class CtrlCollapsableCellItem
	{
		/// <summary>
		/// A sub item's data; the list's owner casts it back to its own type.
		/// </summary>
		public interface ISubItemData
		{
		}
	}
}

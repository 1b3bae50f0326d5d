namespace UIWidgets
{
	/// <summary>
	/// ListView direction.
	/// </summary>
	public enum ListViewDirection
	{
		/// <summary>
		/// Horizontal.
		/// </summary>
		Horizontal,

		/// <summary>
		/// Vertical.
		/// </summary>
		Vertical,
	}
}

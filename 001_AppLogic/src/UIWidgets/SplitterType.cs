namespace UIWidgets
{
	/// <summary>
	/// Splitter type.
	/// </summary>
	public enum SplitterType
	{
		/// <summary>
		/// The splitter will control horizontal resize.
		/// </summary>
		Horizontal,

		/// <summary>
		/// The splitter will control vertical resize.
		/// </summary>
		Vertical,
	}
}

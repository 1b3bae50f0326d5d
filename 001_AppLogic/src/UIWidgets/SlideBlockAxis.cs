namespace UIWidgets
{
	/// <summary>
	/// SlideBlockAxis.
	/// </summary>
	public enum SlideBlockAxis
	{
		/// <summary>
		/// From left to right.
		/// </summary>
		LeftToRight,

		/// <summary>
		/// From top to bottom.
		/// </summary>
		TopToBottom,

		/// <summary>
		/// From right to left.
		/// </summary>
		RightToLeft,

		/// <summary>
		/// From bottom to top.
		/// </summary>
		BottomToTop,
	}
}

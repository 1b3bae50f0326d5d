namespace UIWidgets
{
	/// <summary>
	/// Switch direction.
	/// </summary>
	public enum SwitchDirection
	{
		/// <summary>
		/// Left to right.
		/// </summary>
		LeftToRight,

		/// <summary>
		/// Right to left.
		/// </summary>
		RightToLeft,

		/// <summary>
		/// Bottom to top.
		/// </summary>
		BottomToTop,

		/// <summary>
		/// Top to bottom.
		/// </summary>
		TopToBottom,
	}
}

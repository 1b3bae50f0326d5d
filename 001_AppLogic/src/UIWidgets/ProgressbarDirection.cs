namespace UIWidgets
{
	/// <summary>
	/// Progressbar direction.
	/// </summary>
	public enum ProgressbarDirection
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

namespace UIWidgets
{
	/// <summary>
	/// Paginator direction.
	/// </summary>
	public enum PaginatorDirection
	{
		/// <summary>
		/// Automatic.
		/// </summary>
		Auto,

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

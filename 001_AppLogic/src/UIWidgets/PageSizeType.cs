namespace UIWidgets
{
	/// <summary>
	/// Page size type.
	/// </summary>
	public enum PageSizeType
	{
		/// <summary>
		/// Auto size.
		/// </summary>
		Auto,

		/// <summary>
		/// Fixed size.
		/// </summary>
		Fixed,
	}
}

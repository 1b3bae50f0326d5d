namespace UIWidgets
{
	/// <summary>
	/// Progressbar text types.
	/// </summary>
	public enum ProgressbarTextTypes
	{
		/// <summary>
		/// No text.
		/// </summary>
		None,

		/// <summary>
		/// Percent.
		/// </summary>
		Percent,

		/// <summary>
		/// Range.
		/// </summary>
		Range,
	}
}

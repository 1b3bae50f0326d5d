namespace UIWidgets
{
	/// <summary>
	/// Progressbar types.
	/// </summary>
	public enum ProgressbarTypes
	{
		/// <summary>
		/// Determinate.
		/// </summary>
		Determinate,

		/// <summary>
		/// Indeterminate.
		/// </summary>
		Indeterminate,
	}
}

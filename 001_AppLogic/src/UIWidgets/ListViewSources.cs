namespace UIWidgets
{
	/// <summary>
	/// ListView sources.
	/// </summary>
	public enum ListViewSources
	{
		/// <summary>
		/// List.
		/// </summary>
		List,
		
		/// <summary>
		/// File.
		/// </summary>
		File,
	}
}

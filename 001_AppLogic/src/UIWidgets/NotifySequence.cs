namespace UIWidgets
{
	/// <summary>
	/// NotifySequence.
	/// </summary>
	public enum NotifySequence
	{
		/// <summary>
		/// None.
		/// </summary>
		None,

		/// <summary>
		/// First.
		/// </summary>
		First,

		/// <summary>
		/// Last.
		/// </summary>
		Last,
	}
}

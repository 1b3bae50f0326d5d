namespace UIWidgets
{
	/// <summary>
	/// Spinner validation.
	/// </summary>
	public enum SpinnerValidation
	{
		/// <summary>
		/// On key down validation.
		/// </summary>
		OnKeyDown,
		
		/// <summary>
		/// On end input validation.
		/// </summary>
		OnEndInput,
	}
}

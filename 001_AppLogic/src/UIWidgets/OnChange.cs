namespace UIWidgets
{
	/// <summary>
	/// OnChange.
	/// Will be invoked on onValueChange callback of toggle, spinner, etc.
	/// </summary>
	public delegate void OnChange();
}

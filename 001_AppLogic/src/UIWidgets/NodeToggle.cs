namespace UIWidgets
{
	/// <summary>
	/// Node toggle function.
	/// </summary>
	public enum NodeToggle
	{
		/// <summary>
		/// Rotate toggle.
		/// </summary>
		Rotate,

		/// <summary>
		/// Change sprite.
		/// </summary>
		ChangeSprite,
	}
}

namespace UIWidgets
{
	/// <summary>
	/// TreeView item type.
	/// </summary>
	public enum ItemType
	{
		/// <summary>
		/// Type: text.
		/// </summary>
		typeName,

		/// <summary>
		/// Type: icon+text.
		/// </summary>
		typeSprTxt,

		/// <summary>
		/// Type: Text+icon+text.
		/// </summary>
		typeSprTxtSpr,

		/// <summary>
		/// Type: resizable icon+text.
		/// </summary>
		typeChangeHeight,

		/// <summary>
		/// Type: line.
		/// </summary>
		typeNormal,

		/// <summary>
		/// Type: underline.
		/// </summary>
		typeUnderLine,

		/// <summary>
		/// Type: empty image.
		/// </summary>
		typeNull,
	}
}

namespace UIWidgets
{
	/// <summary>
	/// ITemplatable.
	/// </summary>
	public interface ITemplatable
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance is template.
		/// </summary>
		/// <value><c>true</c> if this instance is template; otherwise, <c>false</c>.</value>
		bool IsTemplate { get; set; }

		/// <summary>
		/// Gets or sets the name of the template.
		/// </summary>
		/// <value>The name of the template.</value>
		string TemplateName { get; set; }
	}
}

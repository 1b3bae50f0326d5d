namespace XMLParse
{
	/// <summary>
	/// One name=value pair of a tag. The value is kept as written, quotes included, and is
	/// written back the same way.
	/// </summary>
	public class XMLAttribute
	{
		public string name;
		public string value = "";

		/// <summary>
		/// An attribute with a name only, as in "&lt;tag flag&gt;".
		/// </summary>
		public XMLAttribute(string attrName) { name = attrName; }
		public XMLAttribute(string attrName, string attrValue) { name = attrName; value = attrValue; }

		public XMLAttribute copy() { return new XMLAttribute(name, value); }

		public override bool Equals(object o)
		{
			XMLAttribute a = o as XMLAttribute;
			return a != null && a.name == name && a.value == value;
		}

		public override int GetHashCode() { return (name + "=" + value).GetHashCode(); }

		public override string ToString()
		{
			if (string.IsNullOrEmpty(value)) return name;
			return name + "=" + value;
		}
	}
}

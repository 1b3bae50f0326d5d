using System.Collections.Generic;

namespace XMLParse
{
	#region extension method(s)

	// usage: pass in a string in the form of: "<mytag test="one two three" value="five">this is content!</mytag>"
	// returns: XMLTag class that contains all information from the parsed prosed string
	// Content may be: Root Tag, multiple tags inside root tag, etc.
	public static class XML {
		/// <summary>
		/// One top-level tag is returned as is. Several tags, or none, are wrapped in a tag named
		/// "string".
		/// </summary>
		public static XMLTag parseAsXML(this string x, bool sortInside)  {
			List<XMLTag> xmlTagList = XML.parseXmlList (x, sortInside);

			if (xmlTagList == null) return null;

			if (xmlTagList.Count == 1)
				return xmlTagList[0];

			return new XMLTag ("string") {
				insideTags = xmlTagList	
			};
		}

		public static XMLTag parseAsXML(this string x) { return parseAsXML (x, false); }

		// usage: pass in a string in the form of: "<mytag test="one two three" value="five">this is content!</mytag>"
		// returns: XMLTag class that contains all information from the parsed prosed string
		// Cannot be used for text that has multiple tags next to each other on the same tag hierarchy level
		// use instead: parseXmlList (for those cases)
		public static XMLTag parseXmlString (string x, bool sortInside) {
			TinyXmlReader reader = new TinyXmlReader(x);

			// Stays an empty tag when the text has no tag or starts with a closing or short tag.
			// Only the first top-level tag is parsed.
			XMLTag tag = new XMLTag(sortInside);

			if (reader.Read()) {
				if (reader.isOpeningTag) {
					tag = parseTag (ref reader, sortInside);
				}
			}
			
			return tag;
		}

		public static XMLTag parseXmlString (string x) { return parseXmlString (x, false); }

		// usage: pass in a string in the form of: "<mytag test="one two three" value="five">this is content!</mytag>"
		// returns: A list of XMLTag, which is parsed in the input string on hierachy 1
		public static List<XMLTag> parseXmlList(string x, bool sortInside) {
			TinyXmlReader reader = new TinyXmlReader(x);

			List<XMLTag> tagList = new List<XMLTag> ();

			while (reader.Read()) {
				// Top-level closing tags are skipped.
				if (reader.isOpeningTag || reader.isShortTag) {
					XMLTag tag = reader.isShortTag ? 
						parseShortTag(ref reader, sortInside) : parseTag (ref reader, sortInside);
					if (sortInside) {
						// Keeps the list ordered by XMLTag's default comparison. ~idx is the
						// insertion point when no equal tag exists, and an equal tag goes in at
						// the found index.
						int idx = tagList.BinarySearch (tag);

						if (idx < 0) 
							tagList.Insert (~idx, tag);
						else
							tagList.Insert (idx, tag);
					} else {
						tagList.Add (tag);
					}
					
				}
			}

			return tagList;
		}
			
		public static List<XMLTag> parseXmlList(string x) { return parseXmlList (x, false); }
		public static List<XMLTag> parseXmlResource(string filePath) { return parseXmlResource (filePath, false); }

		public static List<XMLTag> parseXmlResource(string filePath, bool sortInside) {
			UnityEngine.TextAsset data = ResManager.LoadAsset<UnityEngine.TextAsset>(filePath);
			// Null when the resource cannot be loaded, and the callers pass it on.
			if (data == null) {
				return null;
			}
			return XML.parseXmlList (data.text, sortInside);
		}

		public static XMLTag parseXmlResourceTag (string filePath, bool sortInside) {
			List<XMLTag> xmlTags = XML.parseXmlResource (filePath, sortInside);

			if (xmlTags == null) return null;

			if (xmlTags.Count == 1)
				return xmlTags [0];

			// The wrapper takes the file name after the last '/', so "Data/enemies" gives
			// "enemies". Without a '/', LastIndexOf gives -1, so the whole path is used.
			return new XMLTag (filePath.Substring (filePath.LastIndexOf ('/') + 1)) {
				isSorted = sortInside,
				insideTags = xmlTags 
			};
		}

		public static XMLTag parseXmlResourceTag (string filePath) { return parseXmlResourceTag (filePath, false); }

		#endregion
		#region utility functions(s)

		// start parsing from the "<" in "<tag>" for which you wanna parse the content
		// Returns the parsed main Tag with all information inside as a XMLTag
		private static XMLTag parseTag(ref TinyXmlReader reader) { return parseTag (ref reader, false); }
		/// <summary>
		/// Call right after the reader returned an opening tag. Consumes input up to that tag's
		/// closing tag, or to the end of the text.
		/// </summary>
		private static XMLTag parseTag(ref TinyXmlReader reader, bool sortInside) {
			XMLTag mainTag = new XMLTag (reader.tagName, reader.content, reader.attributes, sortInside);
		
			// Saved because each Read overwrites reader.tagName. A nested tag with the same name
			// consumes its own closing tag, so this loop does not stop early.
			string name = reader.tagName;
			// parse sub-tags until the tag ends
			while (reader.Read(name)) {
				if (reader.isOpeningTag) {
					mainTag.insert (parseTag (ref reader, sortInside));
				} else if (reader.isShortTag) {
					mainTag.insert (parseShortTag (ref reader, sortInside));
				}
			}

			return mainTag;
		}

		private static XMLTag parseShortTag(ref TinyXmlReader reader, bool sortInside) {
			// Content is empty because reader.content still holds the text of an earlier tag.
			return new XMLTag (reader.tagName, "", reader.attributes, sortInside);
		}

		#endregion
	}
}

/*
 * Scans an XML-like string forward, one tag per Read call, and exposes the tag's name, opening or
 * short status, attributes and trimmed following text through public fields that each call
 * overwrites. idx is the cursor shared by all reads. Read(endingTag) reports false at the matching
 * closing tag, which lets a caller parse children recursively from the same reader.
 */
using System.Collections.Generic;

namespace XMLParse
{
	public class TinyXmlReader
	{
		private int idx = 0;
		private string xmlString = "";
		private bool ignoreComment = true;

		public bool isOpeningTag;
		public bool isShortTag;

		public string tagName = "";
		public string content = "";

		public List<XMLAttribute> attributes = new List<XMLAttribute>(); 

		public TinyXmlReader(string newXmlString)
		{
			xmlString = newXmlString;
			idx = 0;
		}

		private int IndexOf(char _c, int _i) { return xmlString.IndexOf(_c, _i); }

		public bool processAttributes(string s)
		{
			s = s.Trim();
			if (string.IsNullOrEmpty(s)) {
				return false;
			}

			bool shortTag = false;

			int idx = 0;

			// Tokens are split on single spaces; a lone "/" marks a short tag only when it is the
			// last token.
			string[] attrAr = s.Split (' ');
			for (int i = 0; i < attrAr.Length; i++) {
				string el = attrAr [i];
				if (el == "/") {
					shortTag = (i == attrAr.Length-1);
					continue;
				}

				// A token splits at its first '=', or at ':' if there is none, so a=1 gives name a
				// and value 1; a token with neither becomes a name-only attribute.
				idx = el.IndexOf ('=');
				if (idx < 0) {
					idx = el.IndexOf (':');
				}

				if (idx < 0) {
					attributes.Add (new XMLAttribute (el));
				} else {
					attributes.Add (new XMLAttribute (el.Substring (0, idx), el.Substring (idx + 1)));
				}
			}
				
			return shortTag;
		}

		public bool Read()
		{
			if (idx > -1) {
				idx = IndexOf('<', idx);
			}
			if (idx == -1) {
				return false;
			}
			idx += 1;

			if (ignoreComment) {
				// Tags starting with '?' or '!' are skipped by recursing to the next '<'.
				if (xmlString[idx] == '?' || xmlString[idx] == '!') {
					return Read();
				}
			}

			int idx_close = IndexOf('>', idx);
			// For <br/> idx_end points at the '/', so idx_end differs from idx_close and the tag
			// counts as short.
			int idx_end = (idx_close > idx && xmlString[idx_close - 1] == '/') ? idx_close - 1 : idx_close;
			int idx_space = IndexOf(' ', idx);

			// The name ends at the first space or at '>' (or "/>"), whichever comes first.
			if (idx_space == -1 || idx_end < idx_space) {
				idx_space = idx_end;
			}

			// process attributes
			isShortTag = (idx_end != idx_close);
			attributes = new List<XMLAttribute>();
			if (idx_end - idx_space > 1) {
				isShortTag = processAttributes (xmlString.Substring (idx_space+1, idx_end-idx_space-1)) || isShortTag;
			}

			// process tagname

			if (idx_close == -1) {
				return false;
			}

			tagName = xmlString.Substring(idx, idx_space - idx);
			idx = idx_close;

			if (tagName.StartsWith("/")) {
				isOpeningTag = false;
				tagName = tagName.Remove(0, 1);
			} else if (isShortTag) {
				isOpeningTag = false;
			} else {
				isOpeningTag = true;
				int idx_tag_open2 = IndexOf('<', idx);

				if (idx_tag_open2 == -1) {
					return false;
				}

				// Content is the text between this tag's '>' and the next '<', so <a>hi<b/></a>
				// gives "hi".
				content = xmlString.Substring (idx + 1, idx_tag_open2 - idx - 1);

				content = content.Trim ();
			}

			return true;
		}

		public bool Read(string endingTag)
		{
			if (!Read()) return false;
			// The closing tag named endingTag returns false, ending the caller's child loop.
			if (tagName == endingTag && !isOpeningTag) return false;
			return true;
		}
	}
}

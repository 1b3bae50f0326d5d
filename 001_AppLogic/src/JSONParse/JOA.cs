/*
 * Holds a named list of child nodes and renders it either as JSON array text or as an XMLParse tag
 * tree. JSONObject children are written through ToStringWithoutName, and other children recurse
 * through ToString, toXMLTag or toXMLTags.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace JSONParse
{
	public class JOA {
		public string 				name 		= null;
		public List<JOA>			inside 		= new List<JOA>();

		public JOA() {}
		public JOA (string n) { name = n; }

		public override string ToString () {
			return ToString (false);
		}

		public virtual string ToString(bool surroundingTags) {
			StringBuilder sb = new StringBuilder ();
			if (surroundingTags)
				sb.Append ('{');

			// With no name the output opens with a bare '['; otherwise it opens as "name":[ .
			if (string.IsNullOrEmpty (name)) {
				sb.Append ('[');
			} else {
				sb.Append ('"');
				sb.Append (name);
				sb.Append ("\":[");
			}

			if (inside != null && inside.Count > 0) {
				for (int i = 0; i < inside.Count; i++) {
					if (i > 0) sb.Append (',');
					if (inside [i] is JSONObject) {
						JSONObject o = inside [i] as JSONObject;
						sb.Append (o.ToStringWithoutName());
					} else
						sb.Append (inside [i].ToString ());
				}
			} else {
				// An empty or null list prints as [null], not [].
				sb.Append ("null");
			}

			sb.Append (']');

			if (surroundingTags)
				sb.Append ('}');

			return sb.ToString ();
		}

		public virtual XMLParse.XMLTag toXMLTag () {
			return new XMLParse.XMLTag ("JSONArray") {
				insideTags = toXMLTags()
			};
		}

		public List<XMLParse.XMLTag> toXMLTags() {
			List<XMLParse.XMLTag> tagList = new List<XMLParse.XMLTag>();
			foreach(var t in inside) {
				// Each element gets its own tag named after this array, so an array named a with
				// three items yields three a tags.
				XMLParse.XMLTag tag = new XMLParse.XMLTag (name);
				// JSONObject children and one-element children nest as a single tag; other
				// children have their element tags spliced flat into this tag.
				if (t is JSONObject || t.inside.Count == 1) {
					tag.insideTags.Add (t.toXMLTag ());
				} else {
					tag.insideTags.AddRange (t.toXMLTags ());
				}
				tagList.Add (tag);
			}

			return tagList;
		}
	}
}

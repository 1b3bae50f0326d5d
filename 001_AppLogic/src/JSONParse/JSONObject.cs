/*
 * Converts XMLTag trees into a JSON-style object tree and back, and renders that tree as JSON
 * text. fromXMLTag turns each tag into a JSONObject: each attribute becomes a child named with an
 * "@" prefix, and each run of adjacent same-named child tags is grouped under one JOA container.
 * toXMLTag reverses this. Children named with "@" that have content become attributes again, and
 * the children of a container are added back as sibling tags. ToString writes "name":value pairs,
 * and text content sits under "#text" once the object has children.
 */
using System;
using System.Text;

using XMLParse;

namespace JSONParse
{
    public class JSONObject : JOA
    {
        /// <summary>
        /// Text value. It is written between quotes as given, with no escaping.
        /// </summary>
        public string content;

        public JSONObject() { }

        public JSONObject(string n, string c) { name = n; content = c; }

        public JSONObject(string n) { name = n; }

        public override string ToString() { return ToString(false); }

        /// <summary>
        /// With outerTag true, the pair is wrapped in braces, so "a" with content "x" gives
        /// {"a":"x"}. An empty or null name still writes a "" key.
        /// </summary>
        public override string ToString(bool outerTag)
        {
            StringBuilder sb = new StringBuilder();
            if (outerTag) sb.Append('{');

            if (String.IsNullOrEmpty(name))
                sb.Append("\"\":");
            else
            {
                sb.Append('"');
                sb.Append(name);
                sb.Append('"');
                sb.Append(':');
            }

            sb.Append(ToStringWithoutName());

            if (outerTag) sb.Append('}');

            return sb.ToString();
        }

        /// <summary>
        /// With no children, the value is the quoted content, or null when content is empty. With
        /// children, it is an object: "#text" comes first if content is present, then each child's
        /// own ToString, separated by commas.
        /// </summary>
        public string ToStringWithoutName()
        {
            StringBuilder sb = new StringBuilder();
            if (inside == null || inside.Count <= 0)
            {
                if (String.IsNullOrEmpty(content))
                    sb.Append("null");
                else
                {
                    sb.Append('"');
                    sb.Append(content);
                    sb.Append('"');
                }
            }
            else
            {
                sb.Append('{');
                if (!String.IsNullOrEmpty(content))
                {
                    sb.Append("\"#text\":");
                    sb.Append('"');
                    sb.Append(content);
                    sb.Append('"');
                    sb.Append(',');
                }
                for (int i = 0; i < inside.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    sb.Append(inside[i].ToString());
                }
                sb.Append('}');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Recursive. Attributes are added before child tags, so the "@" entries come first in the
        /// output.
        /// </summary>
        public static JSONObject fromXMLTag(XMLTag t)
        {
            JSONObject o = new JSONObject(t.name,t.content);
            foreach (XMLAttribute a in t.attributes)
                o.inside.Add(new JSONObject("@" + a.name, a.value));

            // properly account for array tags in xml files
            int last = t.insideTags.Count - 1;
            // Only adjacent repeats are grouped. For child names a,a,a,b, index 0 starts a
            // container holding 0 and 1. The while loop adds 2 and stops at b with j=2. i+=j plus
            // the loop increment then resumes at b. An a that appears again later starts a new
            // entry.
            for (int i = 0; i < t.insideTags.Count; i++) {
                if (i < last && t.insideTags[i].name == t.insideTags[i + 1].name) {
                    JOA array = new JOA(t.insideTags[i].name);
                    array.inside.Add(fromXMLTag(t.insideTags[i]));
                    array.inside.Add(fromXMLTag(t.insideTags[i + 1]));
                    int j = 1;
                    // The bound i+j<last keeps i+j+1 within the list.
                    while (i + j < last && t.insideTags[i].name == t.insideTags[i + j + 1].name) {
                        array.inside.Add(fromXMLTag(t.insideTags[i + j + 1]));
                        j++;
                    }
                    o.inside.Add(array);
                    i += j;
                } else
                    o.inside.Add(fromXMLTag(t.insideTags[i]));
            }
            return o;
        }

        public override XMLTag toXMLTag()
        {
            XMLTag t = new XMLTag(name);
            if (!String.IsNullOrEmpty(content))
                t.content = content;
            foreach (JOA o in inside) {
                if (o is JSONObject) {
                    // An "@" child with empty content is not turned back into an attribute. It
                    // falls through and becomes a child tag whose name keeps the "@".
                    if (o.name[0] == '@' && !String.IsNullOrEmpty((o as JSONObject).content))
                        t.attributes.Add(new XMLAttribute(o.name.Substring(1), (o as JSONObject).content));
                    else
                        t.insideTags.Add(o.toXMLTag());
                } else
                    foreach (JOA o2 in o.inside) {
                        t.insideTags.Add(o2.toXMLTag());
                    }
            }
            return t;
        }
    }
}

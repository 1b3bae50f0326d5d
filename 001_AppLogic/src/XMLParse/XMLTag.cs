/*
 * Holds one XML element: its name, text content, attributes, child tags and a link to its parent.
 * It also provides lookup, ordering, indented text output and deep copy. When sorted mode is on,
 * children are kept in name order using CompareTo, so insert, IndexOf and allInside can use binary
 * search. Otherwise children stay in insertion order and are scanned linearly. insert sets each
 * child's parent, which depth and copy read.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace XMLParse
{
    public class XMLTag : IComparable
    {
        public string name;
        public string content = "";
        public XMLTag parent;
        public List<XMLAttribute> attributes = new List<XMLAttribute>();
        public List<XMLTag> insideTags = new List<XMLTag>();
        /// <summary>
        /// Sorted-mode flag. Only the isSorted setter sorts existing children. The bool constructor
        /// sets the flag directly.
        /// </summary>
        protected bool iss;

        /// <summary>
        /// Uses float.Parse, so the result depends on the current culture and it throws on
        /// non-numeric content.
        /// </summary>
        public float contentToFloat { get { return float.Parse(content); } }
        public bool isSorted  { get { return iss; } 
            // Sorting happens only on a false-to-true change. Turning the flag off keeps the
            // current order, and later inserts append.
            set { if (value && !iss) insideTags.Sort(); iss = value; } }

        public bool IsEmpty { get { return string.IsNullOrEmpty(name); } }
        public bool IsParentEmpty { get { return parent == null || parent.IsEmpty; } }

        /// <summary>
        /// Counts ancestors up to the first null or unnamed parent. A root is 0, and so is a tag
        /// whose parent has an empty name.
        /// </summary>
        public int depth
        {
            get
            {
                if (!IsParentEmpty)
                    return parent.depth + 1;
                return 0;
            }
        }

        public XMLTag() { }
        public XMLTag(bool sortInside) { iss = sortInside; }
        public XMLTag(string tagName) { name = tagName; }
        public XMLTag(string tagName, bool sortInside) { name = tagName; isSorted = sortInside;  }

        public XMLTag(string tagName, string insideContent) : this(tagName) { content = insideContent; }
        public XMLTag(string tagName, string insideContent, bool sortInside) : this(tagName,sortInside) { content = insideContent;  }

        public XMLTag(string tagName, string insideContent, XMLAttribute att)
            : this(tagName, insideContent) {
            attributes.Add(att);
        }

        public XMLTag(string tagName, string insideContent, XMLAttribute att, bool sortInside)
            : this(tagName,insideContent,sortInside)
        {
            attributes.Add(att);
        }

        /// <summary>
        /// The list is assigned by reference, so the caller and this tag share it.
        /// </summary>
        public XMLTag(string tagName, string insideContent, List<XMLAttribute> atts)
            : this(tagName, insideContent)
        {
            attributes = atts;
        }

        public XMLTag(string tagName, string insideContent, List<XMLAttribute> atts, bool sortInside)
            :this(tagName,insideContent,sortInside)
        {
            attributes = atts;
        }

        /// <summary>
        /// BinarySearch returns a match index, or the complement of the insertion point. With
        /// children [a,c], inserting b gives ~1 = -2, and ~(-2) = 1 places it between them.
        /// </summary>
        public void insert(XMLTag xtag)
        {
            xtag.parent = this;
            if (iss) {
                int i = insideTags.BinarySearch(xtag);
                insideTags.Insert(i < 0 ? ~i : i, xtag);
            } else insideTags.Add(xtag);
        }

        public bool removeInnerTag(XMLTag x) { return insideTags.Remove(x); }

        public void removeInnerTag(int x) { insideTags.RemoveAt(x); }

        public void addAttribute(XMLAttribute xa) { attributes.Add(xa); }

        public bool removeAttribute(XMLAttribute xa) { return attributes.Remove(xa); }

        public void removeAttribute(int position) { attributes.RemoveAt(position); }

        /// <summary>
        /// In sorted mode, a miss returns a negative complement rather than -1. With duplicate
        /// names, any one of the equal entries may be returned.
        /// </summary>
        public int IndexOf(string tagName) {
            if (iss)
                return insideTags.BinarySearch(new XMLTag(tagName));
            for (int i = 0; i < insideTags.Count; i++) if (tagName == insideTags[i].name) return i;
            return -1;
        }

        public XMLTag inside(string tagName)
        {
            int i = IndexOf(tagName);
            if (i >= 0) return insideTags[i];
            return null;
        }

        /// <summary>
        /// Depth-first, in pre-order. Each child's name is checked before searching below it, and
        /// the first match wins.
        /// </summary>
        public XMLTag inside(string tagName, bool recursive)
        {
            if (insideTags.Count == 0) return null;
            if (!recursive) return inside(tagName);
            XMLTag xt;
            foreach (XMLTag tag in insideTags)
            {
                if (tag.name == tagName) return tag;
                xt = tag.inside(tagName,recursive);
                if (xt != null) return xt;
            }
            return null;
        }

        /// <summary>
        /// Sorted branch: it finds one match, then walks left and then right while names stay
        /// equal. For names [a,b,b,b,c] with a hit at 2, the result order is 2,1,3, which is not
        /// document order.
        /// </summary>
        public List<XMLTag> allInside(string tagName)
        {
            List<XMLTag> result = new List<XMLTag>();
            if (iss)
            {
                int n = insideTags.BinarySearch(new XMLTag(tagName));
                if (n >= 0)
                {
                    result.Add(insideTags[n]);
                    int i = n;
                    while (i > 0 && insideTags[--i].name == tagName) result.Add(insideTags[i]);
                    i = n;
                    while (i < insideTags.Count - 1 && insideTags[++i].name == tagName) result.Add(insideTags[i]);
                }
            }
            else
            {

                foreach (XMLTag tag in insideTags) if (tag.name == tagName) result.Add(tag);
            }
            return result;
        }

        /// <summary>
        /// Collects matches at every depth in pre-order and ignores sorted mode.
        /// </summary>
        public List<XMLTag> allInside(string tagName, bool recursive)
        {
            if (!recursive) return allInside(tagName);
            List<XMLTag> result = new List<XMLTag>();
            foreach (XMLTag tag in insideTags) {
                if (tag.name == tagName) result.Add(tag);
                result.AddRange(tag.allInside(tagName, true));
            }
            return result;
        }



        /// <summary>
        /// Returns the first matching attribute's value, or null when none matches.
        /// </summary>
        public string attributeValue(string name, bool caseInsensitive)
        {
            foreach (XMLAttribute attr in attributes)
                if (string.Equals(attr.name,name,caseInsensitive ? 
                    StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
                    return attr.value;
            return null;
        }

        public string attributeValue(string name) { return attributeValue(name, true); }

        /// <summary>
        /// Always matches case-insensitively.
        /// </summary>
        public int attributeIndex(string name)
        {
            for (int i = 0; i < attributes.Count; i++)
                if (string.Equals(attributes[i].name, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public List<string> allAttributeValues()
        {
            List<string> o = new List<string>();
            foreach (XMLAttribute a in attributes) o.Add(a.value);
            return o;
        }

        public int CompareTo(object o)
        {
            if (o is XMLTag) return CompareTo((XMLTag)o);
            return -2; // "comparing apples to pears" comparison, which is not allowed
        }

        /// <summary>
        /// Culture-sensitive string comparison of names. This is the order that Sort and
        /// BinarySearch rely on.
        /// </summary>
        public int CompareTo(XMLTag other) { return name.CompareTo(other.name); }

        /// <summary>
        /// Order-sensitive: attributes and children must match position by position, and children
        /// are compared recursively. Parent and sorted flag are ignored.
        /// </summary>
        public bool perfectlyEquals(XMLTag other)
        {
            if (!name.Equals(other.name)) return false;
            if (!content.Equals(other.content)) return false;
            if (attributes.Count != other.attributes.Count) return false;
            if (insideTags.Count != other.insideTags.Count) return false;
            for (int i = 0; i < attributes.Count; i++)
                if (!attributes[i].Equals(other.attributes[i])) return false;
            for (int i = 0; i < insideTags.Count; i++)
                if (!insideTags[i].perfectlyEquals(other.insideTags[i])) return false;
            return true;
        }

        public override string ToString() { return ToString(0); }

        /// <summary>
        /// Each tag gets a line prefixed with tabs, content follows the open tag directly, and
        /// lines end in CRLF. Tag a with content t and child b gives "&lt;a&gt;t", then
        /// "\t&lt;b&gt;&lt;/b&gt;", then "&lt;/a&gt;". The closing tag is only indented when
        /// children exist.
        /// </summary>
        protected string ToString(int tabs)
        {
            StringBuilder sb = new StringBuilder();
            string outtabs = tabsFromInt(tabs);

            sb.Append(outtabs);
            sb.Append('<');
            sb.Append(name);

            foreach (XMLAttribute a in attributes)
            {
                sb.Append(' ');
                sb.Append(a.ToString());
            }

            sb.Append('>');
            sb.Append(content);

            if (insideTags.Count > 0)
            {
                sb.Append("\r\n");
                foreach (XMLTag t in insideTags)
                {
                    sb.Append(t.ToString(tabs + 1));
                }
                sb.Append(outtabs);
            }

            sb.Append('<');
            sb.Append('/');
            sb.Append(name);
            sb.Append('>');
            sb.Append("\r\n");

            return sb.ToString();
        }

        protected string tabsFromInt(int t) { return new string('\t', t); }

        /// <summary>
        /// Deep-copies attributes and children, and each child copy's parent becomes the new copy.
        /// The copy keeps a reference to the same parent, but it is not added to that parent's
        /// children.
        /// </summary>
        public XMLTag copy()
        {
            XMLTag c = new XMLTag(name, content, isSorted);
            c.content = content;
            if (!IsParentEmpty) c.parent = parent;
            c.isSorted = isSorted;
            foreach (XMLAttribute a in attributes) c.attributes.Add(a.copy());
            foreach (XMLTag t in insideTags) c.insert(t.copy());
            return c;
        }
    }
}

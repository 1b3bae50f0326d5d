// Stand-in for the TextRich Unity plugin, a Text with links (<a href=NAME>text</a>) and position marks
// (<pos=DATA/>): the base of NdTextRich, with the members NdTextRich, testHref and GUIChatNormalChannelView use.
// Setting text builds the output text and the link and mark lists (GetOutputText), places each mark at its character,
// and tells UpdateCustomPos and UpdateCustomPosChange. A click lands on the character at its position (the host's
// `click PATH TEXT`), else on the text's first link, or on onNoneHrefClick when it has none.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TextRich : Text, IPointerClickHandler
{
    public class HrefInfo
    {
        /// <summary>
        /// Vertex indices (four a character) of the link's first and last character in the output text.
        /// </summary>
        public int startIndex;
        public int endIndex;
        public string name;
    }

    public class PosIndexInfo
    {
        public int startIndex;
        public string data;
        public Vector3 pos;
    }

    public class MatchCompare : IComparer<MatchCompare>
    {
        public enum MacthType
        {
            link,
            pos,
        }

        public MacthType type;
        public Match match;

        public int Compare(MatchCompare a, MatchCompare b)
        {
            return a.match.Index.CompareTo(b.match.Index);
        }
    }

    public class HrefClickEvent : UnityEvent<string> { }

    public class NoneHrefClickEvent : UnityEvent<Vector2> { }

    protected static readonly StringBuilder s_TextBuilder = new StringBuilder();
    protected static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
    protected static readonly Regex s_RegexCustomPos = new Regex(@"<pos=(.*?)/>", RegexOptions.Singleline);

    protected readonly List<Image> m_ImagesPool = new List<Image>();
    protected readonly List<HrefInfo> m_HrefInfos = new List<HrefInfo>();
    protected readonly List<PosIndexInfo> m_PosIndexInfos = new List<PosIndexInfo>();

    public HrefClickEvent onHrefClick = new HrefClickEvent();
    public NoneHrefClickEvent onNoneHrefClick = new NoneHrefClickEvent();

    public Action UpdateCustomPos;
    public Action UpdateCustomPosChange;

    public List<PosIndexInfo> PosIndexInfos { get { return m_PosIndexInfos; } }

    /// <summary>
    /// Where the emotion images go.
    /// </summary>
    public Transform ImageParentTF { get { return transform; } }

    public override string text
    {
        get { return base.text; }
        set
        {
            base.text = value;
            GetOutputText();
            IList<UICharInfo> characters = cachedTextGenerator.characters;
            foreach (PosIndexInfo info in m_PosIndexInfos)
            {
                int i = Math.Min(info.startIndex / 4, characters.Count - 1);
                info.pos = i < 0 ? Vector3.zero : (Vector3)characters[i].cursorPos;
            }
            if (UpdateCustomPos != null)
                UpdateCustomPos();
            if (UpdateCustomPosChange != null)
                UpdateCustomPosChange();
        }
    }

    /// <summary>
    /// The text to show: text with its links replaced by their text, each recorded in m_HrefInfos.
    /// </summary>
    protected virtual string GetOutputText()
    {
        s_TextBuilder.Length = 0;
        m_HrefInfos.Clear();
        m_PosIndexInfos.Clear();
        int index = 0;
        foreach (Match match in s_HrefRegex.Matches(text))
        {
            s_TextBuilder.Append(text, index, match.Index - index);
            m_HrefInfos.Add(new HrefInfo
            {
                startIndex = s_TextBuilder.Length * 4,
                endIndex = (s_TextBuilder.Length + match.Groups[2].Length - 1) * 4 + 3,
                name = match.Groups[1].Value,
            });
            s_TextBuilder.Append(match.Groups[2].Value);
            index = match.Index + match.Length;
        }
        s_TextBuilder.Append(text, index, text.Length - index);
        string output = s_TextBuilder.ToString();
        s_TextBuilder.Length = 0;
        return output;
    }

    /// <summary>
    /// Shows the emotion keyName in image; subclasses animate it.
    /// </summary>
    public virtual void EmotionAni(Image image, string keyName)
    {
    }

    /// <summary>
    /// A click at a character (the host's `click PATH TEXT`) goes to the link laid out there, or to onNoneHrefClick
    /// beside the links; a click with no position goes to the first link.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        int at = -1;
        IList<UICharInfo> characters = cachedTextGenerator.characters;
        for (int i = 0; eventData.position.magnitude > 0 && i < characters.Count && at < 0; i++)
            if (((Vector2)rectTransform.position + characters[i].cursorPos - eventData.position).magnitude < 0.5f)
                at = i;
        int link = at < 0 ? 0 : -1;
        MatchCollection links = s_HrefRegex.Matches(text);
        for (int i = 0; at >= 0 && i < links.Count; i++)
            if (at >= links[i].Index && at < links[i].Index + links[i].Length)
                link = i;
        if (link >= 0 && link < m_HrefInfos.Count)
            onHrefClick.Invoke(m_HrefInfos[link].name);
        else
            onNoneHrefClick.Invoke(eventData.position);
    }
}

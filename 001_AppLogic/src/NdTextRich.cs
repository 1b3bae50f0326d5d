  /*
   * Extends the rich text component with emoticon support. GetOutputText first turns link markup
   * into blue text while recording each link's character range, and removes custom position
   * markers while recording where they stood. It then replaces each '#' plus two digits code with
   * placeholder characters and records where each placeholder ends, while ShiftIndices keeps the
   * recorded link and marker indices in step with the changed length. AddEmotionImg flags Update,
   * which hides every pooled image, waits two frames and places one image per emoticon at its
   * placeholder character as reported by cachedTextGenerator, animated through EmotionAni when
   * IsEmotionAni is set.
   */
  using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class NdTextRich : TextRich
{
    //存储处理完后的超链接信息
    private List<TextLinkIndexInfo> m_LinkInfos = new List<TextLinkIndexInfo>();
    //存储处理完后的表情信息
    private List<TextEmotionIndexInfo> m_EmotionInfos = new List<TextEmotionIndexInfo>();
    /// <summary>
    /// Emoticons found by the latest GetOutputText, in text order; Update pairs entry i with pooled
    /// image i.
    /// </summary>
    private List<TextEmotionIndexInfo2> m_EmotionInfos2 = new List<TextEmotionIndexInfo2>();

    public bool IsEmotionAni = false;
    public List<TextLinkIndexInfo> LinkInfos
    {
        get { return m_LinkInfos;}
        set { m_LinkInfos = value; }
    }

    public List<TextEmotionIndexInfo> EmotionInfos
    {
        get { return m_EmotionInfos; }
        set { m_EmotionInfos = value; }
    }

    public List<TextEmotionIndexInfo2> EmotionInfos2
    {
        get { return m_EmotionInfos2; }
        set { m_EmotionInfos2 = value; }
    }

    private bool m_BNeedAddEmotionImg = false;
    private bool m_BNeedHideImgPool = false;
    /// <summary>
    /// Frames still to skip before images are placed; counted down in Update.
    /// </summary>
    private int m_NWaitFrameCount = 0;

    //处理过程中分析出来的所有超链接信息
    public class TextLinkIndexInfo
    {
        public int startIndexPos = 0;
        public int endIndexPos = 0;

        public GameGlobalDefine.LinkType lineType;
        public int chatItemLinkIndex;
        public string stringData = string.Empty;
        public long longData = 0;
    }


    //所有物品链接信息
    public class TextLinkIndexInfo_Item : TextLinkIndexInfo
    {
        public PigeonMsgInfoType itemtype = 0;
        public string strOwner;
        public UInt32 unItemId;                // 物品ID
        public string strItemName;
    }

    public enum PigeonMsgInfoType : short
    {
        Item = 0,                          // 物品信息
        Monster = 1,                          // 怪物信息
        Booth = 2,						   // 市场出售物品
        Enemy = 3,						   // 追杀任务
        BegFlower = 4,                        // 乞讨鲜花
        Syn = 5,                          //族寄语

    };

    //处理过程中分析出来的所有表情信息
    public class  TextEmotionIndexInfo
    {
        public int startIndexPos = 0;
        public string emotionName;
    }

    //处理过程中分析出来的所有表情信息
    public class TextEmotionIndexInfo2
    {
        /// <summary>
        /// Index, in the returned string, of the last placeholder character; Update reads that
        /// character's cursor position.
        /// </summary>
        public int placeholdIndex = 0;
        public string emotionName;
        public int emotionSize = 0;
    }

    /// <summary>
    /// Matches any number of digits after '#', but GetOutputText replaces only three-character
    /// matches.
    /// </summary>
    private static readonly Regex s_EmotionRegex = new Regex(@"#\d+");
    /// <summary>
    /// Requests image placement: the pool is hidden on the next Update and the images are placed on
    /// the third.
    /// </summary>
    public void AddEmotionImg()
    {
        m_BNeedAddEmotionImg = true;
        m_NWaitFrameCount = 2;
        m_BNeedHideImgPool = true;
    }

    /// <summary>
    /// Clears the link and emotion lists but not EmotionInfos2, which GetOutputText resets itself.
    /// </summary>
    public void ClearTextInfos()
    {
        m_LinkInfos.Clear();
        m_EmotionInfos.Clear();
    }

    private Vector2 m_VectEmotionPivot = new Vector2(0.5f, 0);
    /// <summary>
    /// After the base handling, and only when IsEmotionAni is set, attaches or reuses an ImageAni
    /// on the image and loads its frames by the number after the first character of keyName; for
    /// '#12' that is 12. The first frame is shown at once when any frames exist.
    /// </summary>
    public override void EmotionAni(Image image, string keyName)
    {   
        base.EmotionAni(image, keyName);
        if (image == null)
        {
            return;
        }
        if (IsEmotionAni)
        {
            ImageAni ImageAni = image.gameObject.GetComponent<ImageAni>();
            if (ImageAni == null)
            {
                ImageAni = image.gameObject.AddComponent<ImageAni>();
            }
            ImageAni.spriteList = EmotionResource.GetInstance().GetEmotionAni(Convert.ToInt32(keyName.Substring(1)));
            if (ImageAni.spriteList.Count > 0)
            {
                image.sprite = ImageAni.spriteList[0];
            }
        }
    }

    /// <summary>
    /// Builds the displayed string in two passes over s_TextBuilder, which is why the builder is
    /// emptied at the start and again between the passes.
    /// </summary>
    protected override string GetOutputText()
    {
        s_TextBuilder.Length = 0;
        
        //重置储存数据
        m_HrefInfos.Clear();
        m_PosIndexInfos.Clear();

        int index = 0;
        List<MatchCompare> href_pos_matchs = new List<MatchCompare>();

        MatchCollection href_matches = s_HrefRegex.Matches(text);
        for (int i = 0; i < href_matches.Count; i++)
        {
            MatchCompare matchCompare = new MatchCompare();
            matchCompare.match = href_matches[i];
            matchCompare.type = MatchCompare.MacthType.link;
            href_pos_matchs.Add(matchCompare);
        }

        MatchCollection pos_matches = s_RegexCustomPos.Matches(text);
        for (int i = 0; i < pos_matches.Count; i++)
        {
            MatchCompare matchCompare = new MatchCompare();
            matchCompare.match = pos_matches[i];
            matchCompare.type = MatchCompare.MacthType.pos;
            href_pos_matchs.Add(matchCompare);
        }

        // The walk below copies the text between the previous match end and each match, so the
        // combined list has to come out in position order.
        href_pos_matchs.Sort(new MatchCompare());

        for (int i = 0; i < href_pos_matchs.Count; i++)
        {
            MatchCompare matchCompare = href_pos_matchs[i];
            if (matchCompare != null)
            {
                Match match = matchCompare.match;
                if (matchCompare.type == MatchCompare.MacthType.link)
                {
                    s_TextBuilder.Append(text.Substring(index, match.Index - index));
                    s_TextBuilder.Append("<color=blue>");
                    
                    // Group 1 becomes the link name and group 2 the text that is shown.
                    Group matchGroup = match.Groups[1];
                    // Indices are builder lengths times four, so character n spans 4n to 4n + 3,
                    // and they count the color tag already appended. Example: with 10 characters
                    // built and shown text 'abc', start is 40 and end is (10 + 3 - 1) * 4 + 3 =
                    // 51.
                    HrefInfo hrefInfo = new HrefInfo
                    {
                        startIndex = s_TextBuilder.Length * 4,
                        endIndex = (s_TextBuilder.Length + match.Groups[2].Length - 1) *
                        4 + 3,
                        name = matchGroup.Value,
                    };
                    m_HrefInfos.Add(hrefInfo);
                    
                    s_TextBuilder.Append(match.Groups[2].Value);
                    s_TextBuilder.Append("</color>");
                    // Everything up to the end of the match, closing markup included, is consumed.
                    index = match.Index + match.Length;
                }

                if (matchCompare.type == MatchCompare.MacthType.pos)
                {
                    s_TextBuilder.Append(text.Substring(index, match.Index - index));
                    Group matchGroup = match.Groups[1];

                    // The marker text itself is dropped; only its output position and its group 1
                    // value are kept.
                    PosIndexInfo posIndexInfo = new PosIndexInfo
                    {
                        startIndex = s_TextBuilder.Length * 4,
                        data = matchGroup.Value,
                    };

                    m_PosIndexInfos.Add(posIndexInfo);
                    index = match.Index + match.Length;
                }
            }
        }

        s_TextBuilder.Append(text.Substring(index, text.Length - index));

        string a_output_str = s_TextBuilder.ToString();
        s_TextBuilder.Length = 0;

        int j = 0;
        MatchCollection emotion_matches = s_EmotionRegex.Matches(a_output_str);

        EmotionInfos2.Clear();
        for (int i = 0; i < emotion_matches.Count; i++)
        {
            // Only '#' plus exactly two digits counts as an emoticon; other matches are copied
            // through unchanged.
            if (emotion_matches[i].Length == 3)
            {
                s_TextBuilder.Append(a_output_str.Substring(j, emotion_matches[i].Index - j));
                j = emotion_matches[i].Index + emotion_matches[i].Length;
                // One space right after the code is swallowed too, unless it is the last character
                // of the string.
                if (j < a_output_str.Length - 1 && a_output_str[j] == ' ')
                {
                    j++;
                }
                string placeholder = MyGUI.Chat.TextStandard.Instance == null ? "　　" : MyGUI.Chat.TextStandard.Instance.GetSbcCase();
                // consumed is 3, or 4 with the swallowed space.
                int consumed = j - emotion_matches[i].Index;
                // Indices at or past the end of the removed text, in output coordinates, move by
                // the length change; a two-character placeholder replacing '#12 ' gives a delta of
                // -2, so a link starting at character 10 moves to 8.
                ShiftIndices(s_TextBuilder.Length + consumed, placeholder.Length - consumed);
                s_TextBuilder.Append(placeholder);
                TextEmotionIndexInfo2 emotionInfo = new TextEmotionIndexInfo2
                {
                    placeholdIndex = s_TextBuilder.Length - 1,
                    emotionName = emotion_matches[i].Value,
                    emotionSize = 32,
                };

                EmotionInfos2.Add(emotionInfo);
            }
        }
        s_TextBuilder.Append(a_output_str.Substring(j, a_output_str.Length - j));
        // Each call re-requests image placement for the new emoticon list.
        AddEmotionImg();

        return s_TextBuilder.ToString();
    }

    /// <summary>
    /// Stored indices are in units of four per character, so they are divided by four to compare
    /// with fromChar and shifted by delta times four. Start and end are tested separately, so a
    /// range that begins before fromChar keeps its start and only its end moves.
    /// </summary>
    private void ShiftIndices(int fromChar, int delta)
    {
        for (int k = 0; k < m_HrefInfos.Count; k++)
        {
            HrefInfo info = m_HrefInfos[k];
            if (info.startIndex / 4 >= fromChar) info.startIndex += delta * 4;
            if (info.endIndex / 4 >= fromChar) info.endIndex += delta * 4;
            m_HrefInfos[k] = info;
        }
        for (int k = 0; k < m_PosIndexInfos.Count; k++)
        {
            PosIndexInfo info = m_PosIndexInfos[k];
            if (info.startIndex / 4 >= fromChar) info.startIndex += delta * 4;
            m_PosIndexInfos[k] = info;
        }
    }

    private void Update()
    {
        // Every pooled image is hidden first, so images left over from longer earlier texts stay
        // hidden.
        if (m_BNeedHideImgPool)
        {
            foreach (Image img in m_ImagesPool)
            {
                img.enabled = false;
                img.gameObject.SetActive(false);
            }
            m_BNeedHideImgPool = false;
        }

        // Returns until the counter drops below zero, so cachedTextGenerator is read a couple of
        // frames after the text changed.
        if (m_BNeedAddEmotionImg)
        {
            m_NWaitFrameCount--;
            if (m_NWaitFrameCount >= 0)
            {
                return;
            }

            for (int i = 0; i < m_EmotionInfos2.Count; i++)
            {
                // The pool grows by one default UI Image per missing slot, parented under
                // ImageParentTF and pivoted at its bottom centre.
                if (i >= m_ImagesPool.Count)
                {
                    DefaultControls.Resources resources = new DefaultControls.Resources();
                    GameObject imgGo = DefaultControls.CreateImage(resources);
                    imgGo.layer = this.gameObject.layer;

                    RectTransform rt = imgGo.transform as RectTransform;
                    if (rt)
                    {
                        rt.SetParent(ImageParentTF);
                        rt.localPosition = Vector3.zero;
                        rt.localRotation = Quaternion.identity;
                        rt.localScale = Vector3.one;
                        rt.pivot = m_VectEmotionPivot;
                    }
                    
                    m_ImagesPool.Add(imgGo.GetComponent<Image>());
                }

                EmotionAni(m_ImagesPool[i], m_EmotionInfos2[i].emotionName);
                m_ImagesPool[i].rectTransform.sizeDelta = new Vector2(m_EmotionInfos2[i].emotionSize, m_EmotionInfos2[i].emotionSize);

                // The position is the placeholder character's cursor divided by the canvas scale
                // factor, lowered by the font height for fontSize; a placeholder past the
                // generated characters leaves the image where it was.
                if (m_EmotionInfos2[i].placeholdIndex < cachedTextGenerator.characters.Count)
                {
                    m_ImagesPool[i].rectTransform.anchoredPosition = new Vector2(
                    cachedTextGenerator.characters[m_EmotionInfos2[i].placeholdIndex].cursorPos.x / m_ImagesPool[i].canvas.scaleFactor,
                    cachedTextGenerator.characters[m_EmotionInfos2[i].placeholdIndex].cursorPos.y / m_ImagesPool[i].canvas.scaleFactor
                    - MyGUI.Chat.TextStandard.GetFontHeight_s(fontSize));
                }
                m_ImagesPool[i].enabled = true;
                m_ImagesPool[i].gameObject.SetActive(true);
            }
            m_BNeedAddEmotionImg = false;
        }
    }

  }

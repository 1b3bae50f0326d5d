/*
 * Holds the reader settings as a singleton with defaults: brightness, theme colour, font colour,
 * font size and the Wi-Fi-only download flag. It persists them as XML in a per-account Setting.xml
 * under the persistent data path. LoadFromFile overwrites only the values whose tags are present,
 * and SaveToFile writes every value back in the same text formats. GetFontColorStr turns the font
 * colour into a cached RRGGBBAA hex string, which the FontColor setter invalidates.
 */
using System.Text;
using XMLParse;
using System.IO;
using UnityEngine;
using Base;

namespace AppLogic.MainScene.Novel
{
    public class NovelSettingMgr : Singleton<NovelSettingMgr>
    {
        public enum SettingType
        {
            All,
            Bright,
            ThemeColor,
            FontSize,
            DownLoadWifiOnly,
        }

        float m_FBrightPercent = 0.5f;
        public float BrightPercent
        {
            get { return m_FBrightPercent; }
            set { m_FBrightPercent = value; }
        }

        Color m_ThemeColor = Color.blue;
        public Color ThemeColor
        {
            get { return m_ThemeColor; }
            set { m_ThemeColor = value; }
        }

        Color m_FontColor = Color.black;
        public Color FontColor
        {
            get { return m_FontColor; }
            set 
            { 
                // Clearing the cached string makes GetFontColorStr rebuild it from the new colour.
                m_FontColor = value;
                m_StrFontColor = string.Empty;
            }
        }

        int m_NFontSize = 32;
        public int FontSize
        {
            get { return m_NFontSize; }
            set { m_NFontSize = value; }
        }

        bool m_BDownLoadWifiOnly = true;
        public bool DownLoadWifiOnly
        {
            get { return m_BDownLoadWifiOnly; }
            set { m_BDownLoadWifiOnly = value; }
        }

        private string GetFilePath()
        {
            // The path is {persistent}/{account}/Novel/Setting.xml. The directory is ensured on
            // every call, so even loading may create it.
            string path = string.Format("{0}/{1}/Novel", PahtUtils.PersistentDataPath(), CppInterface.CppInfoGetter.GetCurrBoxAccount());

            FileUtils.CheckTargetDirectory(path);

            return path + "/Setting.xml";
        }

        string m_rootTag = "root";
        string m_BrightPercentTag = "bright";
        string m_ThemeColorTag = "themecolor";
        string m_FontColorTag = "fontcolor";
        string m_FontSizeTag = "fontsize";
        string m_DownLoadWifiOnlyTag = "wifionly";

        public bool LoadFromFile()
        {
            string filePath = GetFilePath();
            // Returns false only when the file is absent. A file with a different root tag still
            // returns true but changes nothing.
            if(FileUtils.IsFileExist(filePath) == false)
            {
                return false;
            }

            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader sr = new StreamReader(fs);

            StringBuilder builder = new StringBuilder();
            int unCharCode = sr.Read();
            while (unCharCode != (-1)) //读到文件结尾为止
            {
                builder.Append(System.Convert.ToChar(unCharCode));
                unCharCode = sr.Read();
            }
            sr.Close();
            fs.Close();
            XMLTag rootTag = XML.parseAsXML(builder.ToString());
            if(string.Equals(rootTag.name, m_rootTag, System.StringComparison.OrdinalIgnoreCase) == true)
            {
                XMLTag brightTag = rootTag.inside(m_BrightPercentTag);
                if(null != brightTag)
                {
                    // float.TryParse writes 0 on failure, so an unreadable value sets brightness
                    // to 0 instead of keeping the previous value.
                    float.TryParse(brightTag.content, out m_FBrightPercent);
                }

                XMLTag themeColorTag = rootTag.inside(m_ThemeColorTag);
                if (null != themeColorTag)
                {
                    // The colour is stored as four space-separated floats, and missing parts
                    // default to 0 for r, g and b and to 1 for alpha; for example, "1 0.5" gives
                    // (1, 0.5, 0, 1).
                    string[] colors = themeColorTag.content.Split(' ');
                    if(colors != null)
                    {
                        float r, g, b, a;
                        float.TryParse((colors.Length > 0) ? colors[0] : "0.0", out r);
                        float.TryParse((colors.Length > 1) ? colors[1] : "0.0", out g);
                        float.TryParse((colors.Length > 2) ? colors[2] : "0.0", out b);
                        float.TryParse((colors.Length > 3) ? colors[3] : "1.0", out a);
                        m_ThemeColor = new Color(r, g, b, a);
                    }
                }

                XMLTag fontColorTag = rootTag.inside(m_FontColorTag);
                if (null != fontColorTag)
                {
                    string[] colors = fontColorTag.content.Split(' ');
                    if (colors != null)
                    {
                        float r, g, b, a;
                        float.TryParse((colors.Length > 0) ? colors[0] : "0.0", out r);
                        float.TryParse((colors.Length > 1) ? colors[1] : "0.0", out g);
                        float.TryParse((colors.Length > 2) ? colors[2] : "0.0", out b);
                        float.TryParse((colors.Length > 3) ? colors[3] : "1.0", out a);
                        m_FontColor = new Color(r, g, b, a);
                    }
                }

                var fontSizeTag = rootTag.inside(m_FontSizeTag);
                if (null != fontSizeTag)
                {
                    // As with brightness, an unreadable size becomes 0.
                    int.TryParse(fontSizeTag.content, out m_NFontSize);
                }

                var downloadWifiOnly = rootTag.inside(m_DownLoadWifiOnlyTag);
                if (null != downloadWifiOnly)
                {
                    int iData = 0;
                    int.TryParse(downloadWifiOnly.content, out iData);
                    // Only the text 1 enables Wi-Fi-only; any other value, including unparsable
                    // text, disables it.
                    m_BDownLoadWifiOnly = iData == 1;
                }
            }

            return true;
        }

        public void SaveToFile()
        {
            string filePath = GetFilePath();

            XMLTag rootTag = new XMLTag(m_rootTag);

            XMLTag brightTag = new XMLTag(m_BrightPercentTag, string.Format("{0}", m_FBrightPercent));
            rootTag.insert(brightTag);

            // Colours are written as r g b a separated by spaces, which is the format LoadFromFile
            // splits on.
            string strValue = string.Format("{0} {1} {2} {3}", m_ThemeColor.r, m_ThemeColor.g, m_ThemeColor.b, m_ThemeColor.a);
            XMLTag themeColorTag = new XMLTag(m_ThemeColorTag, strValue);
            rootTag.insert(themeColorTag);

            strValue = string.Format("{0} {1} {2} {3}", m_FontColor.r, m_FontColor.g, m_FontColor.b, m_FontColor.a);
            XMLTag fontColorTag = new XMLTag(m_FontColorTag, strValue);
            rootTag.insert(fontColorTag);

            XMLTag fontSizeTag = new XMLTag(m_FontSizeTag, m_NFontSize.ToString());
            rootTag.insert(fontSizeTag);

            XMLTag downloadWifiOnlyTag = new XMLTag(m_DownLoadWifiOnlyTag, m_BDownLoadWifiOnly ? "1" : "0");
            rootTag.insert(downloadWifiOnlyTag);

            FileUtils.WriteStringToFile(filePath, rootTag.ToString());
        }

        /// <summary>
        /// Cache for GetFontColorStr; an empty value means the string must be rebuilt.
        /// </summary>
        string m_StrFontColor = string.Empty;
        public string GetFontColorStr()
        {
            if(string.IsNullOrEmpty(m_StrFontColor) == true)
            {
                // Each channel is scaled to 0–255, truncated, and written as uppercase hex padded
                // to two digits. For example, (1, 0.5, 0, 1) gives FF, 7F (127.5 truncated), 00
                // and FF, so the result is FF7F00FF.
                string sr = string.Format("{0:X}", (int)(m_FontColor.r * 255));
                if(sr.Length == 1)
                {
                    sr = '0' + sr;
                }

                string sg = string.Format("{0:X}", (int)(m_FontColor.g * 255));
                if (sg.Length == 1)
                {
                    sg = '0' + sg;
                }

                string sb = string.Format("{0:X}", (int)(m_FontColor.b * 255));
                if (sb.Length == 1)
                {
                    sb = '0' + sb;
                }
                string sa = string.Format("{0:X}", (int)(m_FontColor.a * 255));
                if (sa.Length == 1)
                {
                    sa = '0' + sa;
                }
                m_StrFontColor = string.Format("{0}{1}{2}{3}", sr, sg, sb, sa);
            }
            return m_StrFontColor;
        }
    }
}

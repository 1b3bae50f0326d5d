/*
 * Supplies font measurements for chat layout through a static instance that each Awake overwrites.
 * A width query for size 26, with txt26SBCCase assigned, uses that Text's preferred width. Every
 * other width or height query returns the font size itself.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.Chat
{
    /// <summary>
    /// 用来标准化文字输入的不同屏幕下的效果；
    /// </summary>
    public class TextStandard : MonoBehaviour
    {
        public Text txt26SBCCase;
        static TextStandard instance = null;
        public static TextStandard Instance
        {
            get { return instance; }
        }

        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// 获取双角单位框的宽度；
        /// </summary>
        public float GetSbcCaseWidth(int nFontSize)
        { 
            // 目前唯一可用字体为26
            if (nFontSize == 26 && txt26SBCCase != null)
            {
                return txt26SBCCase.preferredWidth;
            }
            // Fallback when no measured Text applies, e.g. size 20 gives a width of 20.
            return nFontSize;
        }

        public static float GetFontHeight_s(int nFontSize)
        {
            return nFontSize;
        }

        /// <summary>
        /// 返回的数值与设定的数值相等；
        /// </summary>
        public  float GetFontHeight(int nFontSize)
        {
            return nFontSize;
        }

        public string GetSbcCase()
        {
            return "　　";
        }
    }
}

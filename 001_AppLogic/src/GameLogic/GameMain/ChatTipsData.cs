/*
 * Reads a text asset of chat tips, one tip per line, into a list and hands them out in turn,
 * wrapping back to the first. GetNextTip returns an empty string until LoadTipFile has run, and
 * isDataLoaded turns true only after parsing finishes.
 */
using UnityEngine;
using System.IO;
using System;

namespace GameLogic.GameMain
{
    public class ChatTipsData
    {
        public EnhancedUI.SmallList<string> listTips;

        public bool isDataLoaded;
        int iNowIndex;

        public ChatTipsData()
        {
            isDataLoaded = false;
        }

        public void LoadTipFile()
        {
            isDataLoaded = false;
            TextAsset fileData = ResManager.LoadAsset<TextAsset>("DataConfigs/ChatTips.bytes");
            ParseData(fileData.bytes);
            isDataLoaded = true;
        }

        private void ParseData(byte[] content)
        {
            StreamReader sr = new StreamReader(new MemoryStream(content));
            // The list is created only once, so loading again appends the file's lines to the
            // existing tips.
            if(listTips == null)
            {
                listTips = new EnhancedUI.SmallList<string>();
            }

            while (!sr.EndOfStream)
            {
                listTips.Add(sr.ReadLine());
            }

            sr.Close();
        }

        public string GetNextTip()
        {
            string sReturn = string.Empty;
            if(listTips != null && listTips.Count > 0)
            {
                sReturn = listTips[iNowIndex];
                iNowIndex++;
                // With three tips the index goes 0, 1, 2 and then back to 0.
                if(iNowIndex >= listTips.Count)
                {
                    iNowIndex = 0;
                }

            }
            return sReturn;
        }
    }
}

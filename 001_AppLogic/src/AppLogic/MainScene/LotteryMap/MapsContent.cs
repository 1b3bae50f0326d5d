/*
 * Rebuilds the map list from the dictionary and picks the item the main window should select.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace AppLogic.MainScene.LotteryMap
{
    class MapsContent : MonoBehaviour
    {
        public GameObject mapItem;
        public RectTransform mapsContent;
        public GUILotteryMapMain lotteryMapMain;
        public bool isSetLastItem;
        public float changeSpeed = 4;


        public void SetMapsContent(Dictionary<uint,TreasureMapsInfo> mapDic)
        {
            int index = 0;
            //先销毁原有物体
            foreach (Transform child in mapsContent.transform)
            {
                // Destroy takes effect at the end of the frame.
                Destroy(child.gameObject);
            }

            // Two cells per row, each 255 high. For example, 5 maps give (5+1)/2 = 3 rows, a
            // height of 765.
            mapsContent.sizeDelta = new Vector2(710, (mapDic.Count + 1) / 2 * 255);

            //创建新物体
            foreach (KeyValuePair<uint,TreasureMapsInfo> item in mapDic)
            {
                // Indexes start at 1. The item matching mapIndex becomes lastItem; if none
                // matches, the last item does, so a list that shrank below the remembered index
                // still gets a selection.
                index++;
                GameObject gameObj = GameObject.Instantiate(mapItem) as GameObject;
                gameObj.transform.SetParent(mapsContent);
                gameObj.transform.localScale = Vector3.one;

                gameObj.GetComponent<MapItem>().SetMapItem(item.Key, item.Value.IntegralCost, index, item.Value.Name, item.Value.ImgThumbnail, lotteryMapMain);
                if (lotteryMapMain.mapIndex == index)
                {
                    lotteryMapMain.lastItem = gameObj.GetComponent<MapItem>();
                    isSetLastItem = true;
                }
                else if (index == mapDic.Count && !isSetLastItem)
                {
                    lotteryMapMain.lastItem = gameObj.GetComponent<MapItem>();
                }
            }
        }
    }
}

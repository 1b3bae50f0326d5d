/*
 * Shows the chosen map's introduction and full image, and places the box buttons at randomly
 * chosen positions from the map's list. The panel becomes visible at once if the image is ready,
 * or later when the image-loaded callback fires.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MyGUI.GUICtrl;

namespace AppLogic.MainScene.LotteryMap
{
    class LotteryMapPanel : MonoBehaviour
    {
        public Text introText;
        public ImageLoading imgFull;
        public RectTransform[] shakeBoxList;
		public CtrlWaitLock loadingImgLock;

		List<Vector2> vecList;

		public void SetLotteryMapPanel(string intro, string path, List<Vector2> list)
        {
            // Config text holds literal backslash-n sequences, and these become real line breaks.
            intro = intro.Replace("\\n", "\n");
            introText.text = intro;

            if (imgFull.SetImage(path))
            {
				gameObject.SetActive(true);
            }
            else
            {
                imgFull.imageLoadedCallback += loadSuccess;
				loadingImgLock.gameObject.SetActive(true);
            }

            // Copied because SetBox removes entries, which would otherwise shrink the list held in
            // the map info.
            vecList = new List<Vector2>();

			for (int i = 0; i < list.Count; i++)
			{
				vecList.Add(list[i]);
			}
			SetBox();
        }


        public void loadSuccess(string strName)
        {
			loadingImgLock.Close(false);
			gameObject.SetActive(true);
            imgFull.imageLoadedCallback -= loadSuccess;
        }
		/// <summary>
		/// 设置随机开宝箱位置
		/// </summary>
		public void SetBox()
		{
			// Random.Range with ints excludes the maximum, so one of the first five positions is
			// dropped, then one of the first four remaining. The list needs at least five
			// positions, and shakeBoxList may have no more entries than the positions left.
			int randomNum = Random.Range(0, 5);
			vecList.Remove(vecList[randomNum]);
			randomNum = Random.Range(0, 4);
			vecList.Remove(vecList[randomNum]);
			for (int i = 0; i < shakeBoxList.Length; i++)
			{
                shakeBoxList[i].anchorMax = vecList[i];
                shakeBoxList[i].anchorMin = vecList[i];
                shakeBoxList[i].anchoredPosition = Vector2.zero;
				shakeBoxList[i].gameObject.SetActive(true);
			}
		}

		public void HideBox()
		{
			for (int i = 0; i < shakeBoxList.Length; i++)
			{
				shakeBoxList[i].gameObject.SetActive(false);
			}
		}
    }
}

/*
 * One cell of the map list. SetMapItem shows the map's name, thumbnail and cost in the unselected
 * state, and clicks go to GUILotteryMapMain.OnMapClick with this cell.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.LotteryMap
{
    class MapItem : MonoBehaviour
    {
        public uint MapId;
        public uint integral;
        public GameObject imgSelect;
        public GameObject imgNoSelect;
        public Text mapName;
        public Text integralText;
        public Button btn;

        public int itemIndex;

        public ImageLoading imageLoad;
        

        public void SetMapItem(uint id, uint _integral, int index, string name, string imgThum, GUILotteryMapMain guiMain)
        {
            this.MapId = id;
            this.integral = _integral;
            this.itemIndex = index;
            mapName.text = name;
            imageLoad.SetImage(imgThum);
            integralText.text = string.Format(ND.GET_STR(ND.UI_KAIBAOXIANG), integral);
            imgSelect.SetActive(false);
            imgNoSelect.SetActive(true);

            // Clearing first keeps exactly one click handler when the cell is set up again.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() => 
                {
                    guiMain.OnMapClick(this);
                }
            );
        }

    }
}

/*
 * A list cell showing one favorite booth ID, taken by index from the shared booth data.
 * ScrollCellIndex renames the object "Cell <idx>" and loads that entry, and a click broadcasts
 * MarketBoothChange carrying the stored ID, which stays 0 until SetData runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DataConfig;

namespace GameLogic.Market
{
    public class MarketBoothStandItemCellView : MonoBehaviour
    {
        public Text idText;
        uint usBoothId = 0;

        public void SetData(int idx)
        {
            usBoothId = Singleton<GameManager>.Get().heroDataPool.boothData.GetFavoriteByIndex(idx);
            idText.text = usBoothId.ToString();
        }

        private void ScrollCellIndex(int idx)
        {
            string cellName = "Cell " + idx.ToString();
            this.gameObject.name = cellName;

            this.SetData(idx);
        }

        public void OnClicked()
        {
            MessageHelper.Broadcast(MessageName.MarketBoothChange, this.usBoothId);
        }

    }
}

/*
 * Shows at most one of three quality labels for an item: all three are hidden first, then quality
 * 7, 6 or 5 turns on TxtJipin, TxtJingpin or TxtShangpin respectively.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic;

public class WndEquipQuality : MonoBehaviour 
{
    public  Text TxtShangpin;
    public Text TxtJingpin;
    public Text TxtJipin;

    public void FlushItem(Item pItem)
    {
        TxtShangpin.gameObject.SetActive(false);
        TxtJingpin.gameObject.SetActive(false);
        TxtJipin.gameObject.SetActive(false);

        // A null item or one with the not-identified status leaves every label hidden, as does any
        // other quality value.
        bool bUnknow = pItem != null && pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT);
        if(pItem != null && !bUnknow)
        {
            switch(pItem.GetQuality())
            {
                case 7:
                    TxtJipin.gameObject.SetActive(true);
                    break;
                case 6:
                    TxtJingpin.gameObject.SetActive(true);
                    break;
                case 5:
                    TxtShangpin.gameObject.SetActive(true);
                    break;
                default:
                    break;
            }
        }
    }
}

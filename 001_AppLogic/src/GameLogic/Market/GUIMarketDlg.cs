/*
 * Declares an empty GUIBaseWindow subclass that adds no members.
 */
using GameLogic.Market;
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic.Market
{
    public class GUIMarketDlg : GUIBaseWindow
    {
    }
}

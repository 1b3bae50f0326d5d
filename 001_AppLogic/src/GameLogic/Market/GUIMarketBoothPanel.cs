/*
 * Declares an empty MonoBehaviour subclass that adds no fields or behavior.
 */
using MyGUI.CommonDlg;
using UnityEngine;
using UnityEngine.UI;
using DataConfig;

namespace GameLogic.Market
{
    public class GUIMarketBoothPanel : MonoBehaviour
    {
    }
}

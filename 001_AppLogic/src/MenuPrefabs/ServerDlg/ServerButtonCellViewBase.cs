/*
 * Base cell view for an EnhancedScroller server list. It exposes a loading icon and three status
 * objects that can be set in the Inspector, plus protected integer constants shared with
 * subclasses.
 */
using UnityEngine;

using EnhancedUI.EnhancedScroller;

using Base;

namespace MenuPrefabs.ServerDlg
{
    public class ServerButtonCellViewBase : EnhancedScrollerCellView
    {
        public GameObject loadingIcon;
        public GameObject stat1;
        public GameObject stat2;
        public GameObject stat3;

        protected const int stat1Value = 50;
        protected const int stat2Value = 60;
        protected const int stat3Value = 70;
        protected const int stat4Value = 80;

        protected const int prefix1 = 20;
		protected const int prefix2 = 15;
		protected const int prefix3 = 10;
		protected const int prefix4 = 5;
		
		protected const int iStat1 = 50;
		protected const int iStat2 = 75;
    }
}

/*
 * Displays one market booth: its ID, its name, its favorite state, and a two-column grid of
 * sell-item cells that are pooled and reused. FlushRemoteBothInfo and Reset choose which of three
 * panels is visible: booth info, no info, or a not-open notice. SetData fills the item cells from
 * the stored Booth. The booth ID read from the stored Booth drives the owner actions and the
 * favorite toggle, with 0 standing for no booth. Callers learn of change-panel and favorite-toggle
 * events through two delegate fields, and the owner pop-up menu closes when a press lands outside
 * it.
 */
using GameLogic.Market;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic.Market
{
    public class GUIMarketBoothResultPanelCellView : MonoBehaviour
    {
        public delegate void OnShowChangePanelDele();
        public delegate void OnSwitchFavoriteDele();

        public OnShowChangePanelDele onShowChangePanel;
        public OnSwitchFavoriteDele onSwitchFavorite;
        public RectTransform ownerPopMenuRT;
        public GameObject infoPanel;
        public GameObject noInfoPanel;
        public Text boothIdText;
        public GridLayoutGroup grid;
        public RectTransform selfRectTransform;
        public RectTransform scrollRectRT;
        /// <summary>
        /// Static, so every instance shares it; the shown code sets it but never clears it, so the
        /// swipe tip appears once across all instances.
        /// </summary>
        public static bool isSwipeTipShown = false;

        /// <summary>
        /// Pool of cell views, indexed to match item indices; ClearCells deactivates cells rather
        /// than destroying them, so GetCell can reuse them.
        /// </summary>
        private List<MarketPlayerSellItemCellView> cellList = new List<MarketPlayerSellItemCellView>();
        private Booth boothInfo = null;
        private GameObject prefab;

        public string BoothIDText
        {
            get { return this.boothIdText.text; }
            set { this.boothIdText.text = value; }
        }

        public Text boothNameText;
        public Image favoriteImage;
        public Image favoriteImage2;
        public Text favoriteText;
        public Text favoriteText2;
        public RectTransform rtNoOpenPanel;
        public Text  txtNoOperId;
        /// <summary>
        /// Returns 0 when no booth is stored; CheckBoothIdIsFavorite and SwitchFavoriteStat treat 0
        /// as "no booth".
        /// </summary>
        uint BoothId
        {
            get
            {
                if (boothInfo != null)
                    return boothInfo.GetID();
                return 0;
            }
        }

        void Awake()
        {
            // Makes two columns: half the panel width minus right padding and horizontal spacing,
            // e.g. width 800, padding 10, spacing 20 gives 400 - 10 - 20 = 370.
            grid.cellSize = new Vector2(selfRectTransform.rect.width / 2 - grid.padding.right - grid.spacing.x, grid.cellSize.y);
        }

        void Update()
        {
            if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && this.ownerPopMenuRT.gameObject.activeInHierarchy))
            {
                // The hit test always uses the mouse position, including on the touch branch.
                if (!RectTransformUtility.RectangleContainsScreenPoint(this.ownerPopMenuRT, Input.mousePosition))
                {
                    HideOwnerMenu();
                }
            }
        }

        /// <summary>
        /// Returns the pooled cell at idx and reactivates it, or creates one from the prefab, which
        /// is loaded once and cached. Returns null if the prefab cannot be loaded.
        /// </summary>
        public MarketPlayerSellItemCellView GetCell(int idx)
        {
            if (idx < this.cellList.Count)
            {
                MarketPlayerSellItemCellView view = this.cellList[idx];
                view.gameObject.SetActive(true);
                return view;
            }
            else
            {
                if (this.prefab == null)
                {
                    string path = "Prefab/GUI/Market/MarketDlgWnd.prefab";
                    this.prefab = ResManager.LoadAsset<GameObject>(path);
                }

                if (this.prefab != null)
                {
                    GameObject go = GameObject.Instantiate(this.prefab) as GameObject;
                    // SetParent keeps the world transform by default, so the scale is reset to one
                    // afterwards to match the grid.
                    go.transform.SetParent(this.grid.transform);
                    go.transform.localScale = Vector3.one;
                    MarketPlayerSellItemCellView view = go.GetComponent<MarketPlayerSellItemCellView>();

                    // Only views that have the component join the pool.
                    if (view != null)
                    {
                        this.cellList.Add(view);
                    }

                    return view;
                }
            }

            return null;
        }

        private void ClearCells()
        {
            for (int i = 0; i < cellList.Count; i++)
            {
                cellList[i].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// A null booth hides every pooled cell. Otherwise it fills cells 0 to GetItemAmount() - 1
        /// with the booth and each cell's index.
        /// </summary>
        public void SetData(Booth data)
        {
            this.boothInfo = data;

            if (this.boothInfo == null)
            {
                ClearCells();
                return;
            }

            // Recomputed here as in Awake, so the cell width follows the rect width at the time
            // the data is set.
            grid.cellSize = new Vector2(selfRectTransform.rect.width / 2 - grid.padding.right - grid.spacing.x, grid.cellSize.y);
            for (int i = 0; i < this.boothInfo.GetItemAmount(); i++)
            {
                GetCell(i).SetData(data, i);
            }
        }

        public Booth GetData()
        {
            return boothInfo;
        }

        /// <summary>
        /// Switches panels based on the booth ID. Null data clears the stored booth and leaves the
        /// panels as they are.
        /// </summary>
        public void FlushRemoteBothInfo(Booth data, uint nTarget = 0)
        {
            this.boothInfo = data;

            if (this.boothInfo == null)
            {
                return;
            }

            // A positive ID shows the info panel with its ID and name and re-checks the favorite
            // state. Item cells are hidden here and are filled only by SetData.
            if (this.boothInfo.GetID() > 0)
            {
                if (this.infoPanel.activeInHierarchy == false)
                {
                    this.infoPanel.SetActive(true);
                }

                if (this.noInfoPanel.activeInHierarchy == true)
                {
                    this.noInfoPanel.SetActive(false);
                }

                this.rtNoOpenPanel.gameObject.SetActive(false);

                this.BoothIDText = data.GetID().ToString();
                this.boothNameText.text = data.GetName();

                ClearCells();

                this.CheckBoothIdIsFavorite();
            }
            else
            {
                // With no booth and no target, the view falls back to the empty state. With a
                // target, e.g. nTarget 1234, the not-open panel shows "1234".
                if (nTarget == 0)
                {
                    Reset();
                    return;
                }

                this.infoPanel.SetActive(false);
                this.noInfoPanel.SetActive(false);
                this.rtNoOpenPanel.gameObject.SetActive(true);

                this.txtNoOperId.text = nTarget.ToString();

                ClearCells();
            }
        }

        /// <summary>
        /// Returns the view to its empty state: no booth, no visible cells, and only the no-info
        /// panel shown.
        /// </summary>
        public void Reset()
        {
            this.boothInfo = null;
            ClearCells();

            if (this.infoPanel.activeSelf == true)
            {
                this.infoPanel.SetActive(false);
            }
            if (this.noInfoPanel.activeSelf == false)
            {
                this.noInfoPanel.SetActive(true);
            }

            this.rtNoOpenPanel.gameObject.SetActive(false);
        }

        #region 右边面板

        public void OnShowChangePanel()
        {
            if (this.onShowChangePanel != null)
            {
                this.onShowChangePanel();
            }
        }

        public void ShowOwnerPopMenu()
        {
            if (this.ownerPopMenuRT.gameObject.activeSelf == false)
            {
                this.ownerPopMenuRT.gameObject.SetActive(true);
            }
        }

        public void HideOwnerMenu()
        {
            if (this.ownerPopMenuRT.gameObject.activeSelf == true)
            {
                this.ownerPopMenuRT.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Opens the game chat dialog to talk privately with the booth by name, after recording
        /// this booth's ID as the last booth in the shared booth data. Does nothing when the name
        /// text is empty.
        /// </summary>
        public void PrivateChatWithOwner()
        {
            if (string.IsNullOrEmpty(this.boothNameText.text))
            {
                return;
            }

            CppMsg.CppMsgStrInfo strInfo = new CppMsg.CppMsgStrInfo();
            strInfo.infos.Add("isPrivate yes " + boothNameText.text);
            strInfo.infos.Add("IsEnteredFromSocialView no");
            strInfo.infos.Add("IsEnteredFromMarketBoothDlg yes");

            Singleton<GameManager>.Get().heroDataPool.boothData.uLastBoothId = this.BoothId;
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameChatDlg, strInfo, AppLogic.AppMainScene.EnumSubDlg.GameMarketDlg);
        }

        /// <summary>
        /// Resets the player dummy ID to 0 and records the booth ID before it sends a detail query
        /// for the booth name.
        /// </summary>
        public void CheckPlayerInfo()
        {
            Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id = 0;
            Singleton<GameManager>.Get().heroDataPool.boothData.uLastBoothId = this.BoothId;
            Network.StructMsg.MsgName.QueryChaterDetaiInfo(this.boothNameText.text);
        }

        public void CheckBoothIdIsFavorite()
        {
            if (this.BoothId == 0)
            {
                SetFavoriteStatus(false);
                return;
            }

            // The displayed state comes from the shared favorite list in boothData.
            SetFavoriteStatus(Singleton<GameManager>.Get().heroDataPool.boothData.CheckFavorite(this.BoothId));
        }

        public void SwitchFavoriteStat()
        {
            if (this.BoothId == 0)
            {
                return;
            }

            // SwitchFavorite's returned flag becomes the displayed state; the listener is notified
            // only after the display has been updated.
            SetFavoriteStatus(Singleton<GameManager>.Get().heroDataPool.boothData.SwitchFavorite(this.BoothId));

            if (this.onSwitchFavorite != null)
            {
                this.onSwitchFavorite();
            }
        }

        public void OnBoothContentScrollViewValueChangeEvent(Vector2 vec)
        {
            if (this.infoPanel.activeInHierarchy == false)
            {
                return;
            }

            // A ScrollRect normalized y position near 0 means the content is scrolled to the
            // bottom. The tip fires only while the info panel is visible.
            if (vec.y < 0.01f)
            {
                ShowSwipeTip();
            }
        }
        #endregion

        /// <summary>
        /// Returns the item of the first pooled cell whose item m_id matches, or null when none
        /// matches.
        /// </summary>
        public Item FindItem(uint id)
        {
            MarketPlayerSellItemCellView cell = this.cellList.Find((item) =>
            {
                return item.GetItemInfo().m_id == id;
            });
            return cell != null ? cell.GetItemInfo() : null;
        }

        void ShowSwipeTip()
        {
            if (isSwipeTipShown)
            {
                return;
            }

            isSwipeTipShown = true;

            ND.ShowTip(ND.GET_STR((int)20054));
        }

        /// <summary>
        /// Exactly one image/text pair is visible: the first pair when not a favorite, the second
        /// pair when it is.
        /// </summary>
        void SetFavoriteStatus(bool flag)
        {
            this.favoriteImage.gameObject.SetActive(!flag);
            this.favoriteText.gameObject.SetActive(!flag);
            this.favoriteImage2.gameObject.SetActive(flag);
            this.favoriteText2.gameObject.SetActive(flag);
        }
    }
}

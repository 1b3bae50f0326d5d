/*
 * Provides two novel-reader settings panels backed by NovelSettingMgr. A small confirm box is
 * created on the first Show under the AppCommonDlgCanvas object, kept in a static field and reused
 * after that. It offers to allow downloads off Wi-Fi and reports Ok or Cancel to the caller's
 * callback. The main settings panel maps indexed arrays of theme images, font colours and font
 * sizes onto the manager; each button handler writes its value, saves and broadcasts
 * NovelSettingChange, and the panel listens to that same message to recolour itself. On enable,
 * InitCtrl replays those handlers in a quiet mode so the buttons match the stored settings without
 * saving anything.
 */
using MyGUI;
using MyGUI.GUICtrl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MyGUI.CommonDlg;

namespace AppLogic.MainScene.Novel
{
    class GuiMsgBoxNovelNetSetting : MonoBehaviour{
        /// <summary>
        /// Loads the prefab, instantiates it under tfParent and returns its
        /// GuiMsgBoxNovelNetSetting component. It returns null when the asset fails to load or the
        /// copy lacks that component. SetParent keeps the world transform by default, so scale,
        /// anchored position and sizeDelta are reset afterwards to fit the new parent; a zero
        /// sizeDelta makes the rect exactly span its anchors.
        /// </summary>
        static GuiMsgBoxNovelNetSetting AddDlg(Transform tfParent)
        {
            GameObject pPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Novel/MsgBox_NovelNetSetting.prefab");

            if (pPrefab != null)
            {

                GameObject pNewDlg = Instantiate(pPrefab) as GameObject;
                if (pNewDlg != null)
                {
                    RectTransform rectTransform = pNewDlg.GetComponent<RectTransform>();
                    rectTransform.SetParent(tfParent);
                    rectTransform.localScale = Vector3.one;
                    rectTransform.anchoredPosition = new Vector2(0, 0);
                    rectTransform.gameObject.SetActive(true);
                    rectTransform.sizeDelta = new Vector2(0, 0);

                    return pNewDlg.GetComponent<GuiMsgBoxNovelNetSetting>();

                }

            }
            return null;
        }

        public static void Show(GuiCommonDlg.CommonDlgCallBack dele = null)
        {
            // The dialog is built once and kept in novelNetSetting, and later calls reuse that
            // instance even after Close has hidden it.
            if (novelNetSetting == null)
            {
                GameObject pDlgCanvas = GameObject.Find("AppCommonDlgCanvas");

                // If the canvas is not in the scene, nothing is created or shown and the callback
                // is never called.
                if (pDlgCanvas != null)
                {
                    novelNetSetting = AddDlg(pDlgCanvas.transform);
                }
            }

            if (novelNetSetting != null)
            {
                novelNetSetting.ShowInner(dele);
            }
        }

        /// <summary>
        /// Checked means downloads are allowed on any network, so it shows the inverse of
        /// DownLoadWifiOnly.
        /// </summary>
        public Toggle toggleAllow; //小说下载允许总提示

        /// <summary>
        /// Replaced on each Show, so only the latest caller is notified.
        /// </summary>
        private GuiCommonDlg.CommonDlgCallBack delCallBack = null;

        public static GuiMsgBoxNovelNetSetting novelNetSetting;

        private void ShowInner(GuiCommonDlg.CommonDlgCallBack dele = null)
        {
            gameObject.SetActive(true);
            delCallBack = dele;
            if(toggleAllow!= null)
            {
                // Refreshed every time the box opens, so a change made elsewhere since the last
                // showing is reflected and an unconfirmed tick from before is discarded.
                toggleAllow.isOn = !NovelSettingMgr.Instance.DownLoadWifiOnly;
            }
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The callback runs before the toggle is read, so it still sees the old DownLoadWifiOnly
        /// value. Only a checked toggle changes anything: it clears DownLoadWifiOnly, saves and
        /// broadcasts. An unchecked toggle leaves the setting as it was and does not turn
        /// Wi-Fi-only back on.
        /// </summary>
        public void OnBtnOkClick()
        {
            Close();
            if (delCallBack != null)
            {
                delCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
            if (toggleAllow != null)
            {
                if (toggleAllow.isOn)
                {
                    NovelSettingMgr.Instance.DownLoadWifiOnly = false;
                    NovelSettingMgr.Instance.SaveToFile();
                    MessageHelper.Broadcast<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange, NovelSettingMgr.SettingType.DownLoadWifiOnly);
                }
            }
        }

        /// <summary>
        /// Closes and reports Cancel without touching the setting, whatever state the toggle was
        /// left in.
        /// </summary>
        public void OnBtnCancelClick()
        {
            Close();
            if (delCallBack != null)
            {
                delCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel);
            }
        }
    }
    /// <summary>
    /// imgColor, colorFonts and btnThemes are parallel arrays that share one index, and so are
    /// nFontSizes and btnFontsizes. A theme index picks both the background colour, taken from the
    /// image, and the paired text colour.
    /// </summary>
    public class GuiNovelSettingDlg : MonoBehaviour
    {
        public Image[] imgColor;
        public Color[] colorFonts;
        public int[] nFontSizes;
        public Button[] btnThemes;
        public Button[] btnFontsizes;
        public Button btnWifiOnly;
        public Button btnDownLoadAlways;

        public Sprite spriteThemeBtnNormal;
        public Sprite spriteThemeBtnSel;

        public Sprite spriteFontSizeBtnNormal;
        public Sprite spriteFontSizeBtnSel;

        public Sprite spriteWifiBtnNormal;
        public Sprite spriteWifiBtnSel;

        public MyGUI.GUICtrl.BrightnessSlider brightnessSlider;

        public Image imgSettingBgPanel;
        public Text txtBrightTitle;
        public Text txtThemeTitle;
        public Text txtFontSizeTitle;
        public Text txtWifiTitle;

        /// <summary>
        /// Used only by SetDefaultValue.
        /// </summary>
        public int nDefaultFontSize = 28;

        private void Awake()
        {
            // The listener is added once per instance in Awake, and OnDestroy removes it.
            MessageHelper.AddListener<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange,
                                                                 SettingChange);

        }

        private void OnDestroy()
        {
            MessageHelper.RemoveListener<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange,
                                                                    SettingChange);
        }

        protected void Start()
        {
            InitCtrl();
        }

        /// <summary>
        /// On the first activation OnEnable runs before Start, so InitCtrl runs twice then; later
        /// re-enables run it once, and SettingChange(All) then recolours the panel from the stored
        /// theme.
        /// </summary>
        private void OnEnable()
        {
            InitCtrl();
            SettingChange(NovelSettingMgr.SettingType.All);
        }

        /// <summary>
        /// True while InitCtrl replays the click handlers; during that time the handlers still
        /// update the manager and the sprites but skip SaveToFile and the broadcast.
        /// </summary>
        private bool m_BIsForInit;

        private void InitCtrl()
        {
            m_BIsForInit = true;
            if (imgColor != null)
            {
                // Finds the theme whose image colour equals the stored ThemeColor and replays its
                // click, which also resets FontColor to the paired colorFonts entry. If nothing
                // matches, FontColor stays as stored and the theme buttons keep whatever sprites
                // they already had.
                for (int i = 0; i < imgColor.Length; ++i)
                {
                    if (imgColor[i] != null && imgColor[i].color == NovelSettingMgr.Instance.ThemeColor)
                    {
                        BtnThemeColorClick(i);
                        break;
                    }
                }
            }
            if (nFontSizes != null)
            {
                // Same for font size with an exact match: for example, a stored 28 with nFontSizes
                // {24, 28, 32} selects index 1.
                for (int i = 0; i < nFontSizes.Length; ++i)
                {
                    if (nFontSizes[i] == NovelSettingMgr.Instance.FontSize)
                    {
                        BtnFontSizeClick(i);
                        break;
                    }
                }
            }
            SetWifiBtn();
            m_BIsForInit = false;
        }

        /// <summary>
        /// Writes the defaults to the manager only. Nothing is saved or broadcast here, and the
        /// buttons catch up only on the next InitCtrl.
        /// </summary>
        public void SetDefaultValue()
        {
            NovelSettingMgr.Instance.FontSize = nDefaultFontSize;

            if (imgColor != null && imgColor.Length > 0 && imgColor[0] != null)
            {
                NovelSettingMgr.Instance.ThemeColor = imgColor[0].color;
            }
            if (colorFonts != null && colorFonts.Length > 0)
            {
                NovelSettingMgr.Instance.FontColor = colorFonts[0];
            }
        }

        public static GuiNovelSettingDlg AddDlg(Transform tfParent)
        {
            GameObject pPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Novel/NovelSettingDlg.prefab");

            if (pPrefab != null)
            {

                GameObject pNewDlg = Instantiate(pPrefab) as GameObject;
                if (pNewDlg != null)
                {
                    RectTransform rectTransform = pNewDlg.GetComponent<RectTransform>();
                    rectTransform.SetParent(tfParent);
                    rectTransform.localScale = Vector3.one;
                    rectTransform.anchoredPosition = new Vector2(0, 0);
                    rectTransform.gameObject.SetActive(true);
                    rectTransform.sizeDelta = new Vector2(0, 0);

                    return pNewDlg.GetComponent<GuiNovelSettingDlg>();

                }

            }
            return null;
        }

        /// <summary>
        /// Brightness is stored only here, from the slider's current value, and no change message
        /// is sent for it. The save also persists anything SetDefaultValue wrote in the meantime.
        /// </summary>
        public void BtnCloseClick()
        {
            gameObject.SetActive(false);
            NovelSettingMgr.Instance.BrightPercent = brightnessSlider.GetSliderValue();
            NovelSettingMgr.Instance.SaveToFile();          
        }

        public void BtnThemeColorClick(int nIndex)
        {
            // An index beyond either array leaves that value unchanged but still moves the
            // selection sprite, so a shorter colorFonts keeps the previous text colour.
            if (imgColor != null && nIndex < imgColor.Length)
            {
                if (imgColor[nIndex] != null)
                {
                    NovelSettingMgr.Instance.ThemeColor = imgColor[nIndex].color;
                }
            }
            if (colorFonts != null && nIndex < colorFonts.Length)
            {
                NovelSettingMgr.Instance.FontColor = colorFonts[nIndex];
            }
            if (btnThemes != null)
            {
                for (int i = 0; i < btnThemes.Length; ++i)
                {
                    if (btnThemes[i] != null)
                    { 
                        btnThemes[i].image.sprite = (i == nIndex) ? spriteThemeBtnSel : spriteThemeBtnNormal; 
                    }
                }
            }
            // User clicks save and notify at once; listeners, including this panel's own
            // SettingChange, react to the ThemeColor message.
            if (!m_BIsForInit)
            {
                NovelSettingMgr.Instance.SaveToFile();
                MessageHelper.Broadcast<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange,
                    NovelSettingMgr.SettingType.ThemeColor);
            }
        }

        public void BtnFontSizeClick(int nIndex)
        {
            if (nFontSizes != null && nIndex < nFontSizes.Length)
            {
                NovelSettingMgr.Instance.FontSize = nFontSizes[nIndex];
            }
            if (btnFontsizes != null)
            {
                for (int i = 0; i < btnFontsizes.Length; ++i)
                {
                    if (btnFontsizes[i] != null)
                    { 
                        btnFontsizes[i].image.sprite = (i == nIndex) ? spriteFontSizeBtnSel : spriteFontSizeBtnNormal; 
                    }
                }
            }
            if (!m_BIsForInit)
            {
                NovelSettingMgr.Instance.SaveToFile();
                MessageHelper.Broadcast<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange,
                    NovelSettingMgr.SettingType.FontSize);
            }
        }

        /// <summary>
        /// The two download buttons behave as a pair: SetWifiBtn gives the selected sprite to
        /// whichever one matches DownLoadWifiOnly.
        /// </summary>
        public void BtnWifiOnlyClick()
        {
            NovelSettingMgr.Instance.DownLoadWifiOnly = true;
            SetWifiBtn();
            if (!m_BIsForInit)
            {
                NovelSettingMgr.Instance.SaveToFile();
                MessageHelper.Broadcast<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange,
                    NovelSettingMgr.SettingType.DownLoadWifiOnly);
            }
        }

        public void BtnDownloadAlway()
        {
            NovelSettingMgr.Instance.DownLoadWifiOnly = false;
            SetWifiBtn();
            if (!m_BIsForInit)
            {
                NovelSettingMgr.Instance.SaveToFile();
                MessageHelper.Broadcast<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange,
                    NovelSettingMgr.SettingType.DownLoadWifiOnly);
            }
        }

        private void SetWifiBtn()
        {
            // Both sprites must be assigned; otherwise neither button is touched.
            if (spriteWifiBtnNormal != null && spriteWifiBtnSel)
            {
                if (btnWifiOnly != null)
                {
                    btnWifiOnly.image.sprite = NovelSettingMgr.Instance.DownLoadWifiOnly
                        ? spriteWifiBtnSel
                        : spriteWifiBtnNormal;
                }
                if (btnDownLoadAlways != null)
                {
                    btnDownLoadAlways.image.sprite = NovelSettingMgr.Instance.DownLoadWifiOnly
                        ? spriteWifiBtnNormal
                        : spriteWifiBtnSel;
                }
            }
        }

        /// <summary>
        /// Only All and ThemeColor change anything here; FontSize and DownLoadWifiOnly messages are
        /// ignored, and those buttons are updated by their own click handlers.
        /// </summary>
        public void SettingChange(NovelSettingMgr.SettingType settingType)
        {
            if (settingType == NovelSettingMgr.SettingType.All || settingType == NovelSettingMgr.SettingType.ThemeColor)
            {
                if (imgSettingBgPanel != null)
                {
                    // Takes the RGB from the theme but keeps the panel's own alpha, so a
                    // translucent panel stays translucent.
                    imgSettingBgPanel.color = new Color(NovelSettingMgr.Instance.ThemeColor.r,
                        NovelSettingMgr.Instance.ThemeColor.g, NovelSettingMgr.Instance.ThemeColor.b,
                        imgSettingBgPanel.color.a);
                    // All text recolouring sits inside the panel check, so with no
                    // imgSettingBgPanel assigned the titles and button labels keep their colours.
                    if (txtBrightTitle != null)
                    {
                        txtBrightTitle.color = NovelSettingMgr.Instance.FontColor;
                    }
                    if (txtThemeTitle != null)
                    {
                        txtThemeTitle.color = NovelSettingMgr.Instance.FontColor;
                    }
                    if (txtFontSizeTitle != null)
                    {
                        txtFontSizeTitle.color = NovelSettingMgr.Instance.FontColor;
                    }
                    if (txtWifiTitle != null)
                    {
                        txtWifiTitle.color = NovelSettingMgr.Instance.FontColor;
                    }

                    if (btnFontsizes != null)
                    {
                        foreach (var btn in btnFontsizes)
                        {
                            if (btn != null)
                            {
                                // GetComponentsInChildren includes the button's own object and, by
                                // default, skips inactive children.
                                foreach (var txt in btn.GetComponentsInChildren<Text>())
                                {
                                    if (txt != null)
                                    {
                                        txt.color = NovelSettingMgr.Instance.FontColor;
                                    }
                                }
                            }
                        }
                    }
                    if (btnWifiOnly != null)
                    {
                        foreach (var txt in btnWifiOnly.GetComponentsInChildren<Text>())
                        {
                            if (txt != null)
                            {
                                txt.color = NovelSettingMgr.Instance.FontColor;
                            }
                        }
                    }

                    if (btnDownLoadAlways != null)
                    {
                        foreach (var txt in btnDownLoadAlways.GetComponentsInChildren<Text>())
                        {
                            if (txt != null)
                            {
                                txt.color = NovelSettingMgr.Instance.FontColor;
                            }
                        }
                    }
                }
            }
        }
    }
}

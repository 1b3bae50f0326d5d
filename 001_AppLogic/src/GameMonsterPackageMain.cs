/*
 * Hosts a two-tab monster window that shows either the backpack-and-hatching panel or the
 * repository panel, never both at once. The current tab is held in m_PackageState: the two button
 * handlers set it, then FlushTop restyles the tab buttons and Flush activates and re-initialises
 * the matching panel. Init always opens on the backpack tab. While the window exists it listens
 * for MonsterPackage messages and forwards each one to both panels, whichever is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMonsterPackageMain : GUIBaseWindow
{
    public MonsterBackpack backpackAndHatchingPanel;
    public GameMonsterRepository repositoryPanel;
    public Image m_btnPackage;
    public Image m_btnStorgePackage;
    public Text btnPackageText;
    public Text btnStorageText;

    public enum PACKAGE_STATE
    {
        PACKAGE_MBG,
        PACKAGE_MSTORGE
    }

    PACKAGE_STATE m_PackageState;
    
    public enum FlushType
    {
        Flush_PetPackage,
        FLush_Init,
        Flush_WndBrood,
        Flush_WndBatchBrood,
        Flush_WndEgg
    }

    public enum eFlushState
    {
        FLUSH_GRID_NONE,
        FLUSH_GRID_MAIN,
        FLUSH_GRID_SUB
    }

    /// <summary>
    /// Payload of a MonsterPackage message, handed unchanged to both panels.
    /// </summary>
    public struct NoticeInfo
    {
        public FlushType nType;
        public int nData;
    }

    void Awake()
    {
        // Paired with the removal in OnDestroy using the same method, so the registration lasts
        // only for this object's lifetime.
        MessageHelper.AddListener<NoticeInfo>(MessageName.MonsterPackage,FlushNetwork);
    }

    void FlushNetwork(NoticeInfo arg)
    {
        backpackAndHatchingPanel.FlushNetwork(arg);
        repositoryPanel.FlushNetwork(arg);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<NoticeInfo>(MessageName.MonsterPackage,FlushNetwork);
    }

	// Use this for initialization
	void Start ()
    {
	
	}

    // Update is called once per frame
    void Update()
    {

    }
    
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        OnBtnBgPackage();
    }

    public override void Leave()
    {
        // The repository panel is told to leave before the base window does, even when the
        // backpack tab is the one showing.
        repositoryPanel.Leave();
        base.Leave();
    }

    public void SwitchToBackpack(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        backpackAndHatchingPanel.gameObject.SetActive(true);
        repositoryPanel.gameObject.SetActive(false);

        backpackAndHatchingPanel.Init(initInfo, bIsReturn);
    }

    public void SwitchToRepository()
    {
        backpackAndHatchingPanel.gameObject.SetActive(false);
        repositoryPanel.gameObject.SetActive(true);

        repositoryPanel.Init();
    }

    public void OnBtnBgPackage()
    {
        m_PackageState = PACKAGE_STATE.PACKAGE_MBG;
        FlushTop();
        Flush();
    }

    public void OnBtnStorgePackage()
    {
        m_PackageState = PACKAGE_STATE.PACKAGE_MSTORGE;
        FlushTop();
        Flush();
    }

    /// <summary>
    /// Only the selected tab's button image is enabled, and both labels get a different string in
    /// each state, so the label pair also shows which tab is current.
    /// </summary>
    void FlushTop()
    {
        if (PACKAGE_STATE.PACKAGE_MBG == m_PackageState)
        {
            m_btnPackage.enabled = true;
            m_btnStorgePackage.enabled = false;
            btnPackageText.text = ND.GET_STR(20042u);
            btnStorageText.text = ND.GET_STR(20045u);
        }
        else if (PACKAGE_STATE.PACKAGE_MSTORGE == m_PackageState)
        {
            m_btnPackage.enabled = false;
            m_btnStorgePackage.enabled = true;
            btnPackageText.text = ND.GET_STR(20043u);
            btnStorageText.text = ND.GET_STR(20044u);
        }
    }

    public override void Flush()
    {
        switch (m_PackageState)
        {
            case PACKAGE_STATE.PACKAGE_MBG:
                backpackAndHatchingPanel.gameObject.SetActive(true);
                repositoryPanel.gameObject.SetActive(false);
                // Re-initialised with no init info, unlike SwitchToBackpack, which passes the
                // caller's info and return flag through.
                backpackAndHatchingPanel.Init(null, false);
                break;
            case PACKAGE_STATE.PACKAGE_MSTORGE:
                backpackAndHatchingPanel.gameObject.SetActive(false);
                repositoryPanel.gameObject.SetActive(true);
                repositoryPanel.Init();
                break;
            default:
                break;
        }
    }
}

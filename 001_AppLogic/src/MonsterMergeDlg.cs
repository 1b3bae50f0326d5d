/*
 * Drives the pet merge window: the player picks a main pet and then a sub pet from a grid of the
 * pet package, and the pair is merged in one of three modes (main skill, god skill, pet merge).
 * The same window also feeds pets with bag items or currency, feeds soul items, and starts batch
 * evolution. Grid clicks reach ChildCallBack, which checks each pick through PetMgr and moves
 * m_eFlushState from NONE to MAIN to SUB, redrawing through FlushMainInfo, FlushSubInfo, FlushInfo
 * and FlushPackage. In the two skill modes, picking a main pet sends a server query, and a sub pet
 * can only be picked once FlushNetwork receives the Flush_RebuildCondition notice and sets
 * m_bQueryRebuildOK. Feeding keeps the target pet id, the item id and the feed type in fields
 * until the confirm dialog calls OnFeed.
 */
using UnityEngine;
using System.Collections.Generic;
using DataConfig;
using UnityEngine.UI;
using MyGUI;
using MyGUI.CommonDlg;
using Network.StructMsg;
using AppLogic.MainScene.NewPlayerGuide;

/// <summary>
/// Window for merging, feeding and batch-evolving pets; all server replies reach it through
/// FlushNetwork, which is registered in Awake.
/// </summary>
public class MonsterMergeDlg : GUIBaseWindow    
{
    public GridLayoutGroup m_Group;
    public PetTip m_PetTips;
    /// <summary>
    /// The luck item is hidden in pet-merge mode; its IsUseLuck flag decides which merge previews
    /// are queried and which result text is shown.
    /// </summary>
    public LuckItem m_LuckItem;            //融合道具
    public Button m_BtnMainItem;
    /// <summary>
    /// Fetched from m_BtnMainItem in Awake, so it is null until Awake has run.
    /// </summary>
    private ImageLoading m_ImgMainItem;
    public Image m_ImgMainBg;
    public Image m_ImgMainBgSelect;
    public Text m_TxtMainTitle;
    /// <summary>
    /// m_ImgMain1 to m_ImgMain5 are element badges for earth, water, fire, wind and thunder;
    /// FlushMainInfo turns on at most one of them, matching the main pet's damage type.
    /// </summary>
    public Image m_ImgMain1;
    public Image m_ImgMain2;
    public Image m_ImgMain3;
    public Image m_ImgMain4;
    public Image m_ImgMain5;

    /// <summary>
    /// Fetched from m_BtnSubItem in Awake; FlushSubInfo loads the sub pet's picture into it.
    /// </summary>
    private ImageLoading m_ImgSubItem;           //获得Item
    public Button m_BtnSubItem;
    public Image m_ImgSubBg;
    public Image m_ImgSubBgSelect;
    public Text m_TxtSubTitle;
    public Image m_ImgSoul;                    //主Item是否是精魂
    public Text m_TxtSubSocre;                 //副item 评分

    public Text m_TxtName;                   //名字
    public Text m_TxtBlood;                  //血脉
    public GameObject m_PanelBlood;            //血脉背景
    public Text m_TxtSocre;                  //评分
    /// <summary>
    /// Shown by FlushInfo only when a sub pet is chosen and a preview or increase is available.
    /// </summary>
    public GameObject m_TxtSocreUp;        //评分增加
    public Text m_TxtBeastSoul;              //兽魂
    public GameObject m_TxtBeastSoulUp;    //兽魂增加

    public Text m_TxtTokenMoney;             //邦邦币
    public Text m_TxtEmoney;                 //精华币
    /// <summary>
    /// At most one of the two batch buttons is visible; FlushInfo picks it from ProcessBatchEvo's
    /// result.
    /// </summary>
    public Button m_BtnEvoBath;              //进化所有精灵
    public Button m_BtnEvo2Bath;              //进化所有精灵
    /// <summary>
    /// Its interactable flag follows PetMgr.IsBloodValid for the main pet and is set to false by
    /// ClearImg.
    /// </summary>
    public Button m_BtnHuanhua;              //幻化

    //check btn
    public ToggleGroup m_Toggles;
    /// <summary>
    /// The three mode toggles feed CheckMain, CheckGod and CheckPet, which switch m_eCheckState.
    /// </summary>
    public Toggle m_TogMain;  //主技能仙宠融合
    public Toggle m_TogGodMain;  //神技能仙宠融合
    public Toggle m_TogPet;   //宠物融合

    public Text m_TxtAddValue; //幻化值增加量
    public GameObject m_BtnAddBlood; // 添加血脉按钮


    #region prefab

    /// <summary>
    /// Loaded in Awake and instantiated by FlushPackage whenever the pooled grid needs more cells.
    /// </summary>
    GameObject petItemGridPre;
    #endregion

    /// <summary>
    /// The selected main pet; null means the next grid click picks a main pet.
    /// </summary>
    public Item m_MainPet;
    /// <summary>
    /// The selected sub pet; it is set before the warning dialogs are shown, and OnInputSub or
    /// OnInputSubEx clear it again on cancel.
    /// </summary>
    public Item m_SubPet;
    public GameObject m_ScrollView;
    /// <summary>
    /// Selection stage, passed to every grid cell in FlushPackage and read by FlushGuide to pick
    /// the guide target.
    /// </summary>
    private eFlushState m_eFlushState;
    /// <summary>
    /// Id of the pet that the pending feed is aimed at; read by ShowConfirm, OnFeed and the
    /// repeated crystal feed in FlushNetwork.
    /// </summary>
    private uint m_idFeedPet;
    /// <summary>
    /// Id of the bag item chosen for feeding; each bag scan resets it to 0 before searching.
    /// </summary>
    private uint m_idFeedItem;
    /// <summary>
    /// Gate for sub selection in the skill modes: cleared when a main pet is picked, set only by
    /// the Flush_RebuildCondition notice.
    /// </summary>
    private bool m_bQueryRebuildOK;
    /// <summary>
    /// Grid cell that currently shows the selected highlight; each successful pick turns the old
    /// highlight off before turning on the new one.
    /// </summary>
    private PetItemGrid lastSelected;
    /// <summary>
    /// Current merge mode; switching it through the toggles resets the whole selection.
    /// </summary>
    public eCheckState m_eCheckState;

    /// <summary>
    /// Loads the cell prefab, sets the default toggles and subscribes FlushNetwork; OnDestroy
    /// removes the same listener.
    /// </summary>
    void Awake()
    {
        petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterMerge/PetItemGrid.prefab");
        m_TogMain.isOn = true;
        m_TogGodMain.isOn = false;
        m_TogPet.isOn = false;
        MessageHelper.AddListener<NoticeInfo >(MessageName.MonsterMergeEx, FlushNetwork);

        // The main slot button resets the whole selection, which drops both the main and the sub
        // pet.
        m_BtnMainItem.onClick.AddListener(() =>
        {
            InitInfo();
        });

        // The sub slot button goes back to the main-only stage: FlushMainInfo clears the sub pet
        // but keeps the main pet.
        m_BtnSubItem.onClick.AddListener(() =>
        {
            FlushMainInfo();
        });

        // Toggling the luck item calls LuckItemFunction, so the preview is requested again with
        // the new luck setting.
        m_LuckItem.luckItemCall = LuckItemFunction;

        m_ImgSubItem = m_BtnSubItem.GetComponent<ImageLoading>();
        m_ImgMainItem = m_BtnMainItem.GetComponent<ImageLoading>();

    }

    /// <summary>
    /// Each time the window opens it returns to main-skill mode, shows or hides the extra mode
    /// toggles, and resets the selection.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        m_TogMain.isOn = true;
        m_TogGodMain.isOn = false;
        m_TogPet.isOn = false;
        m_eCheckState = eCheckState.CHECK_MAIN;
        if (Singleton<GameManager>.Instance.serverListData.currentVersionID == 2)//如果是休闲下不显示神技能融合和宠物融合
        {            
            m_TogGodMain.gameObject.SetActive(false);
            m_TogPet.gameObject.SetActive(false);
        }
        else
        {                       
            m_TogGodMain.gameObject.SetActive(true);
            m_TogPet.gameObject.SetActive(true);
        }

        InitInfo();
        CloseTip();
        DoWhenStart();
    }

    void DoWhenStart()
    {

    }

    /// <summary>
    /// Unsubscribes the handler added in Awake so a destroyed window no longer receives merge
    /// notices.
    /// </summary>
    void OnDestroy()
    {
        MessageHelper.RemoveListener<NoticeInfo >(MessageName.MonsterMergeEx, FlushNetwork);
    }

    /// <summary>
    /// Clears and re-requests the merge preview; the new values arrive later as an
    /// FLush_Rebuild_Preview notice, which redraws FlushInfo again.
    /// </summary>
    public void LuckItemFunction()
    {
        QueryMergeResult();
        FlushInfo();
    }

    /// <summary>
    /// Hides every slot visual and disables the fuse button; callers then turn back on only what
    /// their stage needs.
    /// </summary>
    private void ClearImg()
    {
        m_ImgMainBg.gameObject.SetActive(false);
        m_ImgMainBgSelect.gameObject.SetActive(false);
        m_BtnMainItem.gameObject.SetActive(false);
        m_TxtMainTitle.gameObject.SetActive(false);
        m_ImgMain1.gameObject.SetActive(false);
        m_ImgMain2.gameObject.SetActive(false);
        m_ImgMain3.gameObject.SetActive(false);
        m_ImgMain4.gameObject.SetActive(false);
        m_ImgMain5.gameObject.SetActive(false);

        m_BtnSubItem.gameObject.SetActive(false);
        m_ImgSubBg.gameObject.SetActive(false);
        m_ImgSubBgSelect.gameObject.SetActive(false);
        m_TxtSubTitle.gameObject.SetActive(false);
        m_BtnHuanhua.interactable = false;

        m_PanelBlood.SetActive(false);
        m_BtnAddBlood.SetActive(false);

        m_ImgSoul.gameObject.SetActive(false);
        m_TxtSubSocre.text = "";
    }

    /// <summary>
    /// Returns to the empty stage: the fields are reset before FlushInfo and FlushPackage run, so
    /// the text panel is blank and every cell is drawn with FLUSH_GRID_NONE.
    /// </summary>
    public void InitInfo()
    {
        m_MainPet = null;
        m_SubPet = null;
        m_eFlushState = eFlushState.FLUSH_GRID_NONE;
        m_bQueryRebuildOK = false;
        ClearImg();

        // Both slots show only their background and title, inviting a new pick.
        m_ImgMainBg.gameObject.SetActive(true);
        m_ImgMainBgSelect.gameObject.SetActive(true);
        m_TxtMainTitle.gameObject.SetActive(true);
        m_ImgSubBg.gameObject.SetActive(true);
        m_TxtSubTitle.gameObject.SetActive(true);

        FlushInfo();
        FlushPackage();
        //宠物融合时 不显示融合道具
        if (m_eCheckState == eCheckState.CHECK_PET)
        {
            m_LuckItem.gameObject.SetActive(false);
        }
        else
        {
            m_LuckItem.gameObject.SetActive(true);
            m_LuckItem.Init();
        }     

    }

    /// <summary>
    /// Redraws the info panel from the current selection, the stored merge preview, the currencies
    /// and the batch evolution state.
    /// </summary>
    private void FlushInfo()
    {
        // Every text is cleared first, so with no main pet only the currencies and the batch
        // buttons are filled.
        m_TxtSocreUp.gameObject.SetActive(false);
        m_TxtBeastSoulUp.gameObject.SetActive(false);

        m_TxtName.text = "";
        m_TxtBlood.text = "";
        m_PanelBlood.SetActive(false);
        m_BtnAddBlood.SetActive(false);

        m_TxtSocre.text = "";
        m_TxtBeastSoul.text = "";
        m_TxtAddValue.text = "";
        m_TxtSubSocre.text = "";
        if (m_MainPet != null)
        {
            m_TxtName.text = string.Format(ND.GET_STR(30104), m_MainPet.MonsterName);
            m_TxtName.text += "  ";
            m_TxtName.text += string.Format(ND.GET_STR(30105), m_MainPet.MonsterLev);

            m_ImgSoul.gameObject.SetActive(m_MainPet.IsSouldMainPet);
            // The blood panel appears for blood-soul, soul-main and child pets; the add-blood
            // button only for the first two.
            if (m_MainPet.IsBloodSould || m_MainPet.IsSouldMainPet || m_MainPet.IsChildren())
            {
                m_PanelBlood.SetActive(true);
                if (!m_MainPet.IsChildren())
                {
                    m_BtnAddBlood.SetActive(true);
                }
                m_TxtBlood.text = GameLogic.LogicObj.PetMgr.GetCurBloodString(m_MainPet,m_eCheckState);
                // Once a sub pet is chosen, the current blood text is replaced by the requirement
                // text.
                if (m_SubPet != null)
                {
                    m_TxtBlood.text = GameLogic.LogicObj.PetMgr.GetBloodNeedString(m_MainPet,m_eCheckState);
                }
            }

            // QualityLev is cast to int so the preview differences below are computed as signed
            // values.
            int lev = (int)m_MainPet.QualityLev;

            //提示更新
            if (m_eCheckState != eCheckState.CHECK_PET)
            {
                // The stored merge result is cleared by QueryMergeResult and FlushMainInfo, so
                // nType > 0 means a preview reply has arrived for the current pair.
                var data = Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData;
                if (data.nType > 0 && m_SubPet != null)
                {
                    m_TxtSocreUp.gameObject.SetActive(true);
                    m_TxtSocre.text = string.Format(ND.GET_STR(30106), lev);
                    if (!m_LuckItem.IsUseLuck())
                    {
                        // Two increases are shown without luck: for lev 100, nSavaData 130 and
                        // nData1 110, the values 30 and 10 are formatted into the text.
                        m_TxtAddValue.text = string.Format(ND.GET_STR(30137), data.nSavaData - lev, data.nData1 - lev);
                    }
                    else
                    {
                        // With luck only the nData1 difference is shown; with lev 100 and nData1
                        // 110 that is 10.
                        m_TxtAddValue.text = string.Format(ND.GET_STR(30138), data.nData1 - lev);
                    }
                }
                else
                {
                    m_TxtSocre.text = string.Format(ND.GET_STR(30106), lev);
                }
            }
            else
            {
                //评分               
                m_TxtSocre.text = string.Format(ND.GET_STR(30106), m_MainPet.QualityLev);
                if (m_SubPet != null)
                {
                    // Pet merge shows a base increase of 5, plus 1 while the rebirth count is
                    // below the merge allowance: with merge info 2 and added rebirths 1 the total
                    // is 3, so a pet reborn 2 times shows 6.
                    int addValue = 5;

                    m_TxtBeastSoulUp.gameObject.SetActive(true);

                    
                    int mergeData = Singleton<GameManager>.Instance.myGameData.GetMergeInfo(m_MainPet.m_idItemType);
                    int nTotal = mergeData + (int)(m_MainPet.MonsterAddReborTimes);
                    if ((int)m_MainPet.MonsterReborTimes < nTotal)
                    {
                        addValue = addValue + 1;
                    }

                    m_TxtAddValue.text = string.Format(ND.GET_STR(30138), addValue);                   
                    m_TxtSocreUp.gameObject.SetActive(true);
                    m_TxtBeastSoulUp.gameObject.SetActive(true);
                             
                }
                m_TxtBeastSoul.text = string.Format(ND.GET_STR(30135), m_MainPet.GodRankSoul, m_MainPet.CurrentNeedGodRankSoul);
            }

            if (m_SubPet != null)
            {
                // Sub pet's quality score, shown under the sub slot.
                m_TxtSubSocre.text = string.Format(ND.GET_STR(30648), m_SubPet.QualityLev);
            }
        }

        // Currencies are refreshed on every call, whether or not a pet is selected.
        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;

        m_TxtTokenMoney.text = string.Format(ND.GET_STR(30107), heroData.m_TokenMoney);
        m_TxtEmoney.text = string.Format(ND.GET_STR(30108), heroData.m_EMoney);

        int evoNum = 0;
        int evo2Num = 0;

        // ProcessBatchEvo also refills the id lists that the batch buttons send, so those buttons
        // act on the package as it was at the last FlushInfo.
        eBATCH eType = ProcessBatchEvo(ref evoNum, ref evo2Num);
        m_BtnEvoBath.gameObject.SetActive(false);
        m_BtnEvo2Bath.gameObject.SetActive(false);
        if (eType == eBATCH._EVO_BATCH)
        {
            m_BtnEvoBath.gameObject.SetActive(true);
        }
        else if (eType == eBATCH._EVO2_BATCH)
        {
            m_BtnEvo2Bath.gameObject.SetActive(true);
        }

        // With no main pet the fuse button keeps the disabled state that ClearImg set.
        if (m_MainPet != null)
        {
            bool brongValid = GameLogic.LogicObj.PetMgr.IsBloodValid(m_MainPet, m_eCheckState);
            m_BtnHuanhua.interactable = brongValid;
        }

    }
    /// <summary>
    /// Moves the new-player guide highlight onto a usable grid cell while the guide mask is active,
    /// or ends the guide step when no cell fits.
    /// </summary>
    public void FlushGuide()
    {
        if (GuideDlgCanvas.Instance.wndMask.gameObject.activeSelf)
        {
            bool bFind = false;
            TaskGuideInfo info = Singleton<NewPlayerGuide>.Instance.GetCurGuideInfo();
            if (info != null)
            {
                if (info.pageID == 36)
                {
                    // Before a main pet is picked, the first visible cell that is neither masked
                    // nor empty is targeted.
                    if (m_eFlushState == eFlushState.FLUSH_GRID_NONE)
                    {
                        for (int i = 0; i < m_ItemGridList.Count; i++)
                        {
                            PetItemGrid grid = m_ItemGridList[i];
                            if (grid.gameObject.activeSelf)
                            {
                                if (!grid.Mask && !grid.IsNull)
                                {
                                    bFind = true;
                                    GuideDlgCanvas.Instance.wndMask.SetCtrGameObject(grid.gameObject, false);
                                    break;
                                }
                            }
                        }
                    }
                    else if (m_eFlushState == eFlushState.FLUSH_GRID_MAIN)
                    {
                        // After the main pet is picked, the main pet's own cell is skipped so the
                        // guide points at a sub candidate.
                        for (int i = 0; i < m_ItemGridList.Count; i++)
                        {
                            PetItemGrid grid = m_ItemGridList[i];
                            if (grid.gameObject.activeSelf)
                            {
                                if (!grid.Mask && !grid.m_bMainItem && !grid.IsNull)
                                {
                                    bFind = true;
                                    GuideDlgCanvas.Instance.wndMask.SetCtrGameObject(grid.gameObject, false);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Any other page or stage, including the sub stage, ends the guide step here.
            if (!bFind)
            {
                Singleton<NewPlayerGuide>.Instance.EndGuideTask();
            }
        }
    }

    /// <summary>
    /// Enters the main-only stage: clears the stored preview and the sub pet, shows the main slot
    /// and badge, and redraws; nothing else happens when no main pet is set.
    /// </summary>
    void FlushMainInfo()
    {
        Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData.Clear();

        if (m_MainPet != null)
        {
            m_SubPet = null;
            m_eFlushState = eFlushState.FLUSH_GRID_MAIN;
            ClearImg();

            m_ImgMainBgSelect.gameObject.SetActive(true);
            m_BtnMainItem.gameObject.SetActive(true);

            m_ImgMainItem.SetPetImage(m_MainPet.m_idItemType);

            if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_EARTH)
            {
                m_ImgMain1.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_WATER)
            {
                m_ImgMain2.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_FIRE)
            {
                m_ImgMain3.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_WIND)
            {
                m_ImgMain4.gameObject.SetActive(true);
            }
            else if (m_MainPet.MonsterDamageType == EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
            {
                m_ImgMain5.gameObject.SetActive(true);
            }

            // The sub slot is shown empty with its title, ready for a sub pick.
            m_ImgSubBg.gameObject.SetActive(true);
            m_ImgSubBgSelect.gameObject.SetActive(true);
            m_TxtSubTitle.gameObject.SetActive(true);

            FlushInfo();
            FlushPackage();

            
        }
    }

    /// <summary>
    /// Enters the sub stage; it dereferences m_SubPet, so callers call it only after m_SubPet has
    /// been set.
    /// </summary>
    void FlushSubInfo()
    {
        m_eFlushState = eFlushState.FLUSH_GRID_SUB;
        // Sends the preview query; in pet-merge mode QueryMergeResult sends nothing.
        QueryMergeResult();
        bool bBloodValid = GameLogic.LogicObj.PetMgr.IsBloodValid(m_MainPet, m_eCheckState);

        m_BtnSubItem.gameObject.SetActive(true);
        m_ImgSubBg.gameObject.SetActive(false);
        m_ImgSubBgSelect.gameObject.SetActive(true);
        m_TxtSubTitle.gameObject.SetActive(false);

        m_ImgSubItem.SetPetImage(m_SubPet.m_idItemType);

        m_BtnHuanhua.interactable = bBloodValid;

        FlushInfo();
        FlushPackage();
    }


    /// <summary>
    /// Closes the side panel and opens the shared tip for the pressed item.
    /// </summary>
    void ShowTip(Item pItem, RectTransform destRect, bool bRight = false)
    {
        m_PetTips.OnClose();
        ND.OpenTip(pItem, null);
    }
    void CloseTip()
    {
        m_PetTips.OnClose();
    }

    /// <summary>
    /// Handles press, release and click events from grid cell nIndex, using the same index layout
    /// as FlushPackage.
    /// </summary>
    void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        GameManager gameManager = Singleton<GameManager>.Instance;
        ItemContainer pContainer = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        Item pItem = null;
        // When a blood soul exists, cell 0 is that soul and cell n maps to package index n-1; for
        // example, cell 3 reads package index 2.
        if (gameManager.heroDataPool.GetBloodSoul() != null)
        {
            if (nIndex == 0)
            {
                pItem = gameManager.heroDataPool.GetBloodSoul();
            }
            else
            {
                pItem = pContainer.GetItemByIndex(nIndex - 1);
            }
        }
        else
        {
            pItem = pContainer.GetItemByIndex(nIndex);
        }

        // Empty cells only close any open tip.
        if (pItem == null)
        {
            CloseTip();
            return;
        }

        if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
        {
            RectTransform rect = m_ItemGridList[nIndex].GetComponent<RectTransform>();
            // bRight marks the last cell of a row: with 5 columns, nIndex 4 gives (4+1) % 5 == 0;
            // Max(1, …) keeps the modulo from dividing by zero.
            int constraintCount = m_Group.constraintCount;
            constraintCount = Mathf.Max(1, constraintCount);
            bool bRight = ((nIndex + 1) % constraintCount == 0);
            ShowTip(pItem, rect, bRight);
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_UP)
        {
            CloseTip();
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
        {
            // With no main pet, the click tries to make this pet the main pet.
            if (m_MainPet == null)//选择主武魂
            {
                if (m_eCheckState == eCheckState.CHECK_PET)//宠物融合
                {
                    bool bExpCrystal = false;
                    // Pet merge accepts the main pet at once, with no server condition query; a
                    // rejected pet that can take experience opens the feeding flow instead.
                    if (GameLogic.LogicObj.PetMgr.CheckMainStateByGodSoul(pItem, ref bExpCrystal, true))
                    {
                        m_MainPet = pItem;
                        FlushMainInfo();
                        if (lastSelected != null)
                        {
                            lastSelected.SetSelectState(false);
                        }
                        lastSelected = m_ItemGridList[nIndex];
                        lastSelected.SetSelectState(true);
                    }
                    else
                    {
                        if (bExpCrystal)
                        {
                            m_idFeedPet = pItem.m_id;
                            Expcrystal(pItem);
                        }
                    }
                }
                else if (m_eCheckState != eCheckState.CHECK_PET)//主技能融合和神技能融合
                {
                    bool bExpCrystal = false;
                    bool isGod = m_eCheckState == eCheckState.CHECK_GOD ? true : false;
                    // In the skill modes the pet is stored, the gate is closed and the condition
                    // query is sent; the main slot is finished only when the
                    // Flush_RebuildCondition notice calls FlushMainInfo.
                    if (GameLogic.LogicObj.PetMgr.CheckMainState(pItem, ref bExpCrystal, true,isGod))
                    {
                        m_MainPet = pItem;

                        uint id = m_MainPet.m_id;
                        m_bQueryRebuildOK = false;
                        m_ImgMainItem.SetPetImage(m_MainPet.m_idItemType);
                        Network.StructMsg.MsgAction.QueryRebuildCondition(id, (uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId,isGod);
                        if (lastSelected != null)
                        {
                            lastSelected.SetSelectState(false);
                        }
                        lastSelected = m_ItemGridList[nIndex];
                        lastSelected.SetSelectState(true);
                    }
                    else
                    {
                        if (bExpCrystal)
                        {
                            m_idFeedPet = pItem.m_id;
                            Expcrystal(pItem);
                        }
                    }

                }

            }
            else if (m_SubPet == null && m_bQueryRebuildOK && m_eCheckState != eCheckState.CHECK_PET)//主技能融合和神技能融合
            {
                // In the skill modes a sub pet can be picked only after the server's condition
                // reply has opened the gate.
                bool bExpCrystal = false;
                bool isGod = m_eCheckState == eCheckState.CHECK_GOD ? true : false;

                if (GameLogic.LogicObj.PetMgr.CheckSubState(pItem, m_MainPet, ref bExpCrystal, true, isGod))
                {
                    m_SubPet = pItem;
                    // A sub pet of higher quality than the main pet asks for confirmation; the
                    // early return leaves the highlight on the previous cell until the dialog is
                    // answered.
                    if (m_SubPet.QualityLev > m_MainPet.QualityLev)
                    {
                        string szMsg = string.Format(ND.GET_STR(30112));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnInputSub, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }
                    else if (m_SubPet.QualityLev >= 1000 && !m_SubPet.IsMonsterCommonType())
                    {
                        // A non-common sub pet with quality 1000 or more asks for a second kind of
                        // confirmation.
                        string szMsg = string.Format(ND.GET_STR(30113));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnInputSubEx, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }
                    else
                    {
                        // Neither warning applies, so the sub pet is applied at once and its cell
                        // is highlighted below.
                        FlushSubInfo();
                    }

                    if (lastSelected != null)
                    {
                        lastSelected.SetSelectState(false);
                    }
                    lastSelected = m_ItemGridList[nIndex];
                    lastSelected.SetSelectState(true);
                }
                else
                {
                    if (bExpCrystal)
                    {
                        m_idFeedPet = pItem.m_id;
                        Expcrystal(pItem);
                    }
                }
            }


            else if (m_SubPet == null && m_eCheckState == eCheckState.CHECK_PET)//宠物融合
            {
                // Pet merge picks the sub pet without the condition gate and uses the god-soul
                // checks.
                bool bExpCrystal = false;

                if (GameLogic.LogicObj.PetMgr.CheckSubStateByGodSoul(pItem, m_MainPet, ref bExpCrystal, true))
                {
                    m_SubPet = pItem;
                    if (m_SubPet.QualityLev > m_MainPet.QualityLev)
                    {
                        string szMsg = string.Format(ND.GET_STR(30112));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnInputSub, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }
                    else if (m_SubPet.QualityLev >= 1000 && !m_SubPet.IsMonsterCommonType())
                    {
                        string szMsg = string.Format(ND.GET_STR(30113));
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnInputSubEx, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                        return;
                    }
                    else
                    {
                        FlushSubInfo();
                    }
                    if (lastSelected != null)
                    {
                        lastSelected.SetSelectState(false);
                    }
                    lastSelected = m_ItemGridList[nIndex];
                    lastSelected.SetSelectState(true);
                }
                else
                {
                    if (bExpCrystal)
                    {
                        m_idFeedPet = pItem.m_id;
                        Expcrystal(pItem);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Sizes the grid cells to fill the scroll view width, then binds pooled cells to the sorted
    /// pet package, with the blood soul first when one exists.
    /// </summary>
    void FlushPackage()
    {
        RectTransform rectTran = m_ScrollView.transform as RectTransform;
        Vector2 vector2 = new Vector2(rectTran.rect.width, rectTran.rect.height);
        rectTran.TransformVector(vector2);

        Vector2 vector = new Vector2(rectTran.rect.width, rectTran.rect.height);

        Debug.Log(vector);

        Vector2 vector3 = new Vector2(rectTran.rect.xMax, rectTran.rect.yMax);

        Vector3 vec3 = rectTran.TransformVector(vector3);

        Vector2 scree = RectTransformUtility.WorldToScreenPoint(Camera.main, vec3);

        int nConstraintCount = m_Group.constraintCount;
        // Square cell side = (width - left and right padding - spacing*(columns-1)) / columns:
        // width 500, padding 10+10, spacing 5 and 4 columns give (480-15)/4 = 116.25.
        float padding = vector.x - m_Group.padding.left - m_Group.padding.right - m_Group.spacing.x * (nConstraintCount - 1);
        padding = padding / nConstraintCount;
        RectTransform rect = m_Group.transform as RectTransform;
        // Resets the content to the top of the scroll view.
        rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, 0);
        m_Group.cellSize = new Vector2(padding, padding);

        // All pooled cells are hidden first, so cells beyond the new size stay hidden.
        for (int i = 0; i < m_ItemGridList.Count; i++)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }

        GameManager gameManager = Singleton<GameManager>.Instance;
        ItemContainer pContainer = gameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        // The package is sorted in place before it is read by index, and ChildCallBack reads the
        // same container by index.
        pContainer.SortPet();
        // Capacity is used when it is larger than the item count, so unused slots appear as empty
        // cells; the blood soul adds one more cell.
        int size = Mathf.Max(pContainer.ContainerSize, pContainer.GetItemAmount());
        if (gameManager.heroDataPool.GetBloodSoul() != null)
        {
            size = size + 1;
        }
        for (int i = 0; i < size; i++)
        {
            Item pItem = null;
            if (gameManager.heroDataPool.GetBloodSoul() != null)
            {
                if (i == 0)
                {
                    pItem = gameManager.heroDataPool.GetBloodSoul();
                }
                else
                {
                    pItem = pContainer.GetItemByIndex(i - 1);
                }
            }
            else
            {
                pItem = pContainer.GetItemByIndex(i);
            }
            PetItemGrid pItemGrid = null;
            if (i < m_ItemGridList.Count)
            {
                pItemGrid = m_ItemGridList[i];
            }
            else
            {
                // The pool grows only; cells are reused by position on later calls.
                pItemGrid = GameObject.Instantiate(petItemGridPre).GetComponent<PetItemGrid>();
                pItemGrid.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(pItemGrid);
            }
            pItemGrid.gameObject.SetActive(true);

            if (pItem != null)
            {
                // Reference equality marks the cells that hold the current main and sub pets.
                pItemGrid.m_bMainItem = (m_MainPet == pItem);
                pItemGrid.m_bSubItem = (m_SubPet == pItem);
                // The index i given here comes back as nIndex in ChildCallBack.
                pItemGrid.FlushItem(pItem, i, ChildCallBack, m_eFlushState ,this);
            }
            else
            {
                pItemGrid.FlushNone();
            }

        }
    }

    /// <summary>
    /// Pool of grid cells, shared by FlushPackage, ChildCallBack and FlushGuide.
    /// </summary>
    private List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();

    public enum eCheckState
    {
        CHECK_MAIN,
        CHECK_GOD,
        CHECK_PET,
    }

    public enum eFlushState
    {
        FLUSH_GRID_NONE,
        FLUSH_GRID_MAIN,
        FLUSH_GRID_SUB,
    }

    /// <summary>
    /// Toggle handler: only turning on a different mode acts, so the off event from the previous
    /// toggle is ignored; the switch resets the selection.
    /// </summary>
    public void CheckMain(bool bCheck)
    {
        if (bCheck && m_eCheckState != eCheckState.CHECK_MAIN)
        {
            m_eCheckState = eCheckState.CHECK_MAIN;
            InitInfo();
        }
    }

    public void CheckGod(bool bCheck)
    {
        if (bCheck && m_eCheckState != eCheckState.CHECK_GOD)
        {
            m_eCheckState = eCheckState.CHECK_GOD;
            InitInfo();
        }
    }

    public void CheckPet(bool bCheck)
    {
        if (bCheck && m_eCheckState != eCheckState.CHECK_PET)
        {
            m_eCheckState = eCheckState.CHECK_PET;
            InitInfo();
            return;
        }
    }

    /// <summary>
    /// Kinds of notice carried by the MonsterMergeEx message and dispatched in FlushNetwork.
    /// </summary>
    public enum FlushType
    {
        Flush_PetPackage = 0,
        Flush_RebuildCondition = 1,
        FLush_FeedingExpSpar = 2,
        FLush_RebuildEudGrow = 3,
        FLush_RebuildEudGrowGod = 4,
        FLush_RebuildEudBeastSoul = 5,
        FLush_Rebuild_Preview = 6,
        FLush_Init = 7,
    };

    /// <summary>
    /// Payload of a notice; nData and unDir are read only for the two grow results.
    /// </summary>
    public struct NoticeInfo
    {
        public FlushType nType;
        public int nData;
        public uint unDir;
    };

    /// <summary>
    /// Handles server notices; nothing is done while the window's object is inactive.
    /// </summary>
    public void FlushNetwork(NoticeInfo noticeInfo)
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        if (noticeInfo.nType == FlushType.Flush_PetPackage)
        {
            FlushInfo();
            FlushPackage();
        }
        else if (noticeInfo.nType == FlushType.Flush_RebuildCondition)
        {
            // Opens the sub-selection gate for the skill modes, then completes the main slot and
            // moves the guide.
            m_bQueryRebuildOK = true;
            FlushMainInfo();
            FlushGuide();
        }
        else if (noticeInfo.nType == FlushType.FLush_Rebuild_Preview)
        {
            FlushInfo();
        }
        else if (noticeInfo.nType == FlushType.FLush_FeedingExpSpar)
        {
            // After each crystal feed reply, another crystal feed for the same pet and item is
            // sent until petMgr.m_idFeedingTimes reaches 10, and then a message names the pet;
            // OnFeed sends the first request with true and these repeats send false.
            GameManager gGameMgr = Singleton<GameManager>.Instance;

            if (gGameMgr.petMgr.m_idFeedingTimes >= 10)
            {
                Item pPetItem = gGameMgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET).GetItemById(m_idFeedPet);

                if (pPetItem != null)
                {
                    ND.ShowOk(30069, pPetItem.MonsterName);
                }
            }
            else
            {
                Network.StructMsg.MsgItem.FeedEudByCrystal(m_idFeedPet, m_idFeedItem, false);
            }
        }
        else if (noticeInfo.nType == FlushType.FLush_RebuildEudGrow)
        {
            // The success text needs nData > 0 and unDir other than 1, and the luck setting picks
            // which success text; every other case shows the failure text, and the selection is
            // reset either way.
            if (noticeInfo.nData > 0 && noticeInfo.unDir != 1)
            {               
                if (!m_LuckItem.IsUseLuck())
                {
                    ND.ADD_MSG(30127);
                }
                else
                {
                    ND.ADD_MSG(30128);
                }
                
            }
            else
            {
                ND.ADD_MSG(30129);
            }
            InitInfo();
        }
        else if (noticeInfo.nType == FlushType.FLush_RebuildEudGrowGod)
        {
            if (noticeInfo.nData > 0 && noticeInfo.unDir != 1)
            {
                if (!m_LuckItem.IsUseLuck())
                {
                    ND.ADD_MSG(30130);
                }
                else
                {
                    ND.ADD_MSG(30131);
                }

            }
            else
            {
                ND.ADD_MSG(30132);
            }
            InitInfo();
        }
        else if (noticeInfo.nType == FlushType.FLush_RebuildEudBeastSoul)
        {
            ND.ADD_MSG(30133);
            InitInfo();
        }
        else if (noticeInfo.nType == FlushType.FLush_Init)
        {
            InitInfo();
        }
    }

    /// <summary>
    /// Scans the bag for a special exp ball with Data of at least 1000000; the first match wins and
    /// stops the scan, otherwise the last special gift seen is kept and used.
    /// </summary>
    public bool CheckSpecialExball()
    {
        ItemContainer pItemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        int nItemAmount = pItemContainer.GetItemAmount();
        Item pItem = null;
        m_idFeedItem = 0;
        bool bFindSpecialExpball = false;
        bool bFindSpecialExpballGift = false;
        for (int i = 0; i < nItemAmount; i++)
        {
            pItem = pItemContainer.GetItemByIndex(i);
            if (pItem != null)
            {
                if (pItem.IsSpecialExpBall() && pItem.Data >= 1000000)
                {
                    bFindSpecialExpball = true;
                    m_idFeedItem = pItem.m_id;
                    break;
                }
                else if (pItem.IsSpecialExpBallGift())
                {
                    bFindSpecialExpballGift = true;
                    m_idFeedItem = pItem.m_id;
                }
            }
        }

        if (bFindSpecialExpball)
        {
            ShowConfirm(FeedType.FEED_SpecialExpball);
            return true;
        }
        else if (bFindSpecialExpballGift)
        {
            ShowConfirm(FeedType.FEED_SpecialExpballGif);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Looks for an exp crystal with Data above 0, skipping empty ones; the first usable crystal
    /// wins, otherwise the last crystal gift seen is used.
    /// </summary>
    private bool CheckExpcrystal()
    {
        ItemContainer pItemContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        int nItemAmount = pItemContainer.GetItemAmount();
        Item pItem = null;
        bool bFindExpcrystal = false;
        bool bFindGift = false;
        m_idFeedItem = 0;
        for (int i = 0; i < nItemAmount; i++)
        {
            pItem = pItemContainer.GetItemByIndex(i);
            if (pItem != null)
            {
                if (pItem.IsExpCrystal())
                {
                    if (pItem.Data <= 0)
                    {
                        continue;
                    }
                    m_idFeedItem = pItem.m_id;
                    bFindExpcrystal = true;
                    break;
                }
                else if (pItem.IsExpCrystalGift())
                {
                    m_idFeedItem = pItem.m_id;
                    bFindGift = true;
                }
            }
        }

        if (bFindExpcrystal)
        {
            ShowConfirm(FeedType.FEED_Expcrystal);
            return true;
        }
        else if (bFindGift)
        {
            ShowConfirm(FeedType.FEED_ExpcrystalGif);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Tries a full, non-special exp ball first, then the last exp ball gift seen, then feeding
    /// with currency when either currency is at least 20.
    /// </summary>
    private bool CheckExpball()
    {
        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        ItemContainer pItemContainer = heroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        int nItemAmount = pItemContainer.GetItemAmount();
        Item pItem = null;
        bool bFindExpball = false;
        bool bFindGift = false;
        m_idFeedItem = 0;
        for (int i = 0; i < nItemAmount; i++)
        {
            pItem = pItemContainer.GetItemByIndex(i);
            if (pItem != null)
            {
                if (pItem.IsFullExpBall() && !pItem.IsSpecialExpBall())
                {
                    m_idFeedItem = pItem.m_id;
                    bFindExpball = true;
                    break;
                }
                else if (pItem.IsExpBallGift())
                {
                    m_idFeedItem = pItem.m_id;
                    bFindGift = true;
                }
            }
        }

        if (bFindExpball)
        {
            ShowConfirm(FeedType.FEED_Expball);
            return true;
        }

        if (bFindGift)
        {
            ShowConfirm(FeedType.FEED_ExpballGif);
            return true;
        }

        if (heroData.m_EMoney > 19 || heroData.m_TokenMoney > 19)
        {
            ShowConfirm(FeedType.FEED_EMONEY);
            return true;
        }

        return false;
    }


    /// <summary>
    /// Starts feeding a pet: pets that have been fed 10 times or more can only take a special exp
    /// ball, while others try crystals, then exp balls or currency; without a usable option a
    /// message is shown.
    /// </summary>
    public void Expcrystal(Item pPetItem)
    {
        if (pPetItem == null || !GameLogic.LogicObj.PetMgr.IsCanFeedMonster(pPetItem))
        {
            return;
        }

        m_idFeedPet = pPetItem.m_id;

        if (pPetItem.MonsterFeedTimes >= 10)
        {
            if (CheckSpecialExball())
            {
                return;
            }
            else
            {
                ND.ShowOk(30063, 10);
            }
        }
        else
        {
            if (CheckExpcrystal())
            {
                return;
            }
            else if (CheckExpball())
            {
                return;
            }
            else
            {
                ND.ShowOk(30064);
            }
        }
    }

    /// <summary>
    /// Feeding choices remembered in m_FeedType so that OnFeed knows which request to send.
    /// </summary>
    public enum FeedType
    {
        FEED_SpecialExpball,
        FEED_SpecialExpballGif,
        FEED_Expcrystal,
        FEED_ExpcrystalGif,
        FEED_Expball,
        FEED_ExpballGif,
        FEED_EMONEY,
        FEED_MONSTER_SOUL,
        FEED_MONSTER_SOUL_EMONEY,
    };

    private FeedType m_FeedType;

    /// <summary>
    /// Closes any open OK box, remembers the feed type and shows the confirm dialog; the pet and
    /// item are looked up again by their stored ids, and no dialog appears if either lookup fails.
    /// </summary>
    public void ShowConfirm(FeedType eType)
    {
        ND.CloseOk();        
        m_FeedType = eType;
        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        Item pPetItem = heroData.GetItemContainer(ItemContainer.Type.PACKAGE_PET).GetItemById(m_idFeedPet);
        //邦邦币或者精华币喂养确认框(策划：喂养需要确认 而且再次选择仙宠时 确认框要关闭)
        if (eType == FeedType.FEED_EMONEY)
        {
            if (pPetItem != null)
            {
                string szMsg = string.Format(ND.GET_STR(30068), pPetItem.MonsterName);
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnFeed, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
            }
        }
        else
        {
            Item pFeedItem = heroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG).GetItemById(m_idFeedItem);
            if (pPetItem != null && pFeedItem != null)
            {
                string szMsg = string.Format(ND.GET_STR(30065), pFeedItem.m_ItemInfo.szName, pPetItem.MonsterName);
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnFeed, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
            }
        }
    }

    /// <summary>
    /// Result of the higher-quality warning: OK still checks the quality-1000 warning before
    /// applying the sub pet, and any other result clears the sub pet so the next click picks again.
    /// </summary>
    void OnInputSub(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (m_SubPet.QualityLev >= 1000 && !m_SubPet.IsMonsterCommonType())
            {
                string szMsg = string.Format(ND.GET_STR(30113));
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnInputSubEx, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                return;
            }
            else
            {
                FlushSubInfo();
                return;
            }
        }
        m_SubPet = null;
    }

    /// <summary>
    /// Result of the quality-1000 warning: OK applies the sub pet, and any other result clears it.
    /// </summary>
    void OnInputSubEx(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            FlushSubInfo();
            return;
        }
        m_SubPet = null;
    }

    /// <summary>
    /// Sends the feed request that matches m_FeedType after the player confirms; other results do
    /// nothing.
    /// </summary>
    void OnFeed(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (m_FeedType == FeedType.FEED_EMONEY)
            {
                Network.StructMsg.MsgItem.FeedEudByEmoney(m_idFeedPet, 3000);//策划之前要求清零改成消耗灵池值
            }
            else if (m_FeedType == FeedType.FEED_SpecialExpballGif
                || m_FeedType == FeedType.FEED_ExpcrystalGif
                || m_FeedType == FeedType.FEED_ExpballGif)
            {
                // All three gift types use the same gift request with the stored pet and item ids.
                Network.StructMsg.MsgItem.FeedEudByGift(m_idFeedPet, (uint)m_idFeedItem);
            }
            else if (m_FeedType == FeedType.FEED_SpecialExpball || m_FeedType == FeedType.FEED_Expball)
            {
                Network.StructMsg.MsgItem.FeedEudByExpBall(m_idFeedPet, m_idFeedItem);
            }
            else if (m_FeedType == FeedType.FEED_Expcrystal)
            {
                // The true flag marks the first crystal feed; the replies then drive the repeat
                // loop in FlushNetwork.
                Network.StructMsg.MsgItem.FeedEudByCrystal(m_idFeedPet, m_idFeedItem, true);
            }
            else if (m_FeedType == FeedType.FEED_MONSTER_SOUL)
            {
                if (m_MainPet != null)
                {
                    // Soul feeding with an owned item is sent as a use-item request for that item,
                    // and only while a main pet is selected.
                    Network.StructMsg.MsgItem.CreateForUseItem(m_idFeedItem, 0, 4, 0, 0);
                }
            }
            else if (m_FeedType == FeedType.FEED_MONSTER_SOUL_EMONEY)
            {
                if (m_MainPet != null)
                {
                    // Currency soul feeding passes 1 for a soul-main pet and 0 otherwise.
                    if (m_MainPet.IsSouldMainPet)
                    {
                        Network.StructMsg.MsgAction2.FeedSoulByEmoney(1, m_idFeedPet);
                    }
                    else
                    {
                        Network.StructMsg.MsgAction2.FeedSoulByEmoney(0, m_idFeedPet);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pet ids that can evolve, refilled by ProcessBatchEvo and sent by the two batch buttons.
    /// </summary>
    List<uint> m_evoEudemon = new List<uint>();
    List<uint> m_evo2Eudemon = new List<uint>();
    public enum eBATCH
    {
        _NONE_BATCH,
        _EVO_BATCH,
        _EVO2_BATCH,
    }
    /// <summary>
    /// Sorts pets into evolution lists by the last digit of their pre-evolution type id: digit 0
    /// with level 20 or more and life above 0 goes to stage one; digit 1 with level 40 or more,
    /// life above 0 and a nonzero card goes to stage two.
    /// </summary>
    public eBATCH ProcessBatchEvo(ref int nEvoNum, ref int nEvo2Num)
    {
        eBATCH type = eBATCH._NONE_BATCH;
        nEvoNum = 0;
        nEvo2Num = 0;
        m_evoEudemon.Clear();
        m_evo2Eudemon.Clear();
        ItemContainer pContainer = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        for (int i = 0; i < pContainer.GetItemAmount(); i++)
        {
            Item pItem = pContainer.GetItemByIndex(i);
            if (pItem != null)
            {
                //1阶仙兽 可进化
                if (pItem.GetResisterBeforeTypeID() % 10 == 0 && pItem.MonsterLev >= 20 && pItem.MonsterLife > 0)
                {
                    nEvoNum++;
                    m_evoEudemon.Add(pItem.m_id);
                }
                //2阶仙兽 可进化
                else if (pItem.GetResisterBeforeTypeID() % 10 == 1 && pItem.MonsterLev >= 40 && pItem.MonsterLife > 0 && pItem.MonsterCard != 0)
                {
                    nEvo2Num++;
                    m_evo2Eudemon.Add(pItem.m_id);
                }
            }
        }

        // Both lists are filled, but stage one wins the button choice: one stage-one pet shows
        // only the first button even if stage-two pets also exist.
        if (nEvoNum >= 1)
        {
            type = eBATCH._EVO_BATCH;
        }
        else if (nEvo2Num >= 1)
        {
            type = eBATCH._EVO2_BATCH;
        }

        return type;

    }

    /// <summary>
    /// Sends one stage-1 evolve request per collected id and clears the list, so a second press
    /// sends nothing until FlushInfo refills it.
    /// </summary>
    public void BtnEvoBatch()
    {
        for (int i = 0; i < m_evoEudemon.Count; i++)
        {
            Network.StructMsg.MsgItem.EvoluveEudemon(m_evoEudemon[i], 1);
        }
        m_evoEudemon.Clear();
    }

    /// <summary>
    /// Sends one stage-2 evolve request per collected id and clears the list, so a second press
    /// sends nothing until FlushInfo refills it.
    /// </summary>
    public void BtnEvo2Batch()
    {
        for (int i = 0; i < m_evo2Eudemon.Count; i++)
        {
            Network.StructMsg.MsgItem.EvoluveEudemon(m_evo2Eudemon[i], 2);
        }
        m_evo2Eudemon.Clear();
    }

    /// <summary>
    /// Asks for confirmation before merging; nothing happens unless both pets are selected.
    /// </summary>
    public void BtnDisillusionEudemon()
    {
        if (m_SubPet == null || m_MainPet == null)
        {
            return;
        }

        string szMsg = string.Format(ND.GET_STR(30151), m_SubPet.MonsterName, m_MainPet.MonsterName);

        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg, OnDisillusionEudemon, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));

        return;
    }

    /// <summary>
    /// On OK, the skill modes send the merge request with the god flag, the luck flag and a blood
    /// flag of 1 for blood-soul main pets; pet merge sends the beast request without luck.
    /// </summary>
    void OnDisillusionEudemon(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (m_eCheckState == eCheckState.CHECK_MAIN)
            {
                uint nBloodSound = 0;
                if (m_MainPet.IsBloodSould)
                {
                    nBloodSound = 1;
                }
                Network.StructMsg.MsgAction.DisillusionEudemon(m_MainPet.m_id, m_SubPet.m_id, false, m_LuckItem.IsUseLuck(), nBloodSound);
            }
            else if (m_eCheckState == eCheckState.CHECK_GOD)
            {
                uint nBloodSound = 0;
                if (m_MainPet.IsBloodSould)
                {
                    nBloodSound = 1;
                }
                Network.StructMsg.MsgAction.DisillusionEudemon(m_MainPet.m_id, m_SubPet.m_id, true, m_LuckItem.IsUseLuck(), nBloodSound);
            }
            else if (m_eCheckState == eCheckState.CHECK_PET)
            {
                uint nBloodSound = 0;
                if (m_MainPet.IsBloodSould)
                {
                    nBloodSound = 1;
                }
                Network.StructMsg.MsgAction.BeastEudemon(m_MainPet.m_id, m_SubPet.m_id, nBloodSound);
            }
        }
    }

    /// <summary>
    /// 查仙兽融合返回的评分
    /// </summary>
    void QueryMergeResult()
    {
        // The stored result is cleared first so that FlushInfo hides the increase until a new
        // reply arrives.
        Singleton<GameManager>.Instance.petMgr.m_MonsterMergeData.Clear();

        if (m_eCheckState != eCheckState.CHECK_PET
            && m_MainPet != null && m_SubPet != null)
        {
            // With luck, a single type-1 query is sent; without luck, a type-2 query and then a
            // type-1 query are sent for the same pair.
            if (m_LuckItem.IsUseLuck())
            {
                Network.StructMsg.MsgName.QueryMergeResult(m_MainPet.m_id,
                    m_SubPet.m_id,
                    1, m_eCheckState == eCheckState.CHECK_GOD ? true : false);
            }
            else
            {
                Network.StructMsg.MsgName.QueryMergeResult(m_MainPet.m_id,
                    m_SubPet.m_id,
                    2, m_eCheckState == eCheckState.CHECK_GOD ? true : false); //万能
                Network.StructMsg.MsgName.QueryMergeResult(m_MainPet.m_id,
                    m_SubPet.m_id,
                    1, m_eCheckState == eCheckState.CHECK_GOD ? true : false);  //一般
            }
        }
    }

    /// <summary>
    /// Feeds a soul item to a soul-main or blood-soul main pet; other pets and heroes below level
    /// 50 are turned away.
    /// </summary>
    public void BtnPetEatSoul()
    {
        if (m_MainPet == null)
        {
            return;
        }
        //只有精魂和血脉仙兽 才可以击杀
        if (m_MainPet.IsSouldMainPet || m_MainPet.IsBloodSould)
        {
            HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
            //击杀灵池依赖于人物等级 50级
            if (heroData.HeroUserInfo.ucLevel < 50)
            {
                ND.ADD_MSG(30651);
                return;
            }
            uint MaxEuAttValue = 0;                 //精魂值上限
            uint needItemType = 0;
            string szMsg = "";
            if (m_MainPet.IsSouldMainPet)   //精魂
            {
                uint souldValue = m_MainPet.GetEuAttSoulValue();
                MaxEuAttValue = m_MainPet.GetMaxEuAttSoulValue();
                // A soul-main pet whose soul value has reached 30000 cannot take more soul.
                if (souldValue >= 30000)
                {
                    ND.ADD_MSG(30601);
                    return;
                }
                else
                {
                    needItemType = 751280U;                  
                    szMsg = ND.GET_STR(30602);
                }
            }
            else
            {
                int souldValue = heroData.GetSoulValue();
                MaxEuAttValue = (uint)heroData.GetMaxSoulValue();
                // Blood souls check the hero's soul pool: with 25000 of 30000 used, adding 6000
                // gives 31000, which is over the cap, so the three listed professions get a
                // message and stop.
                if ((uint)(souldValue + 6000) > MaxEuAttValue)
                {
                    if (heroData.HeroUserInfo.ucProfession == 50)//提示人物升级
                    {
                        ND.ADD_MSG(30603);
                        return;
                    }
                    else if (heroData.HeroUserInfo.ucProfession == 60)//提示人物升级
                    {
                        ND.ADD_MSG(30604);
                        return;
                    }
                    else if (heroData.HeroUserInfo.ucProfession == 70)//提示人物升级
                    {
                        ND.ADD_MSG(30605);
                        return;
                    }

                }
                // The required item type and prompt text depend on the hero's profession.
                if (heroData.HeroUserInfo.ucProfession == 50)
                {
                    needItemType = 746006U;
                    szMsg = ND.GET_STR(30606);
                }
                else if (heroData.HeroUserInfo.ucProfession == 60)
                {
                    needItemType = 748389U;
                    szMsg = ND.GET_STR(30607);
                }
                else if (heroData.HeroUserInfo.ucProfession == 70)
                {
                    needItemType = 749993U;
                    szMsg = ND.GET_STR(30608);
                }
            }

            ItemContainer pItemContainer = heroData.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
            int nItemAmount = pItemContainer.GetItemAmount();
            Item pItem = null;

            m_idFeedItem = 0;
            m_idFeedPet = (uint)m_MainPet.m_id;

            bool bFlag = false;
            // The first bag item of the required type is used; pItem keeps pointing at it for the
            // prompt text below.
            for (int i = 0; i < nItemAmount; i++)
            {
                pItem = pItemContainer.GetItemByIndex(i);
                if (pItem != null && pItem.m_idItemType == needItemType)
                {
                    m_idFeedItem = (uint)pItem.m_id;
                    bFlag = true;
                    break;
                }
            }

            
            if (bFlag)
            {
                m_FeedType = FeedType.FEED_MONSTER_SOUL;
                string sMessage = string.Format(szMsg, pItem.m_ItemInfo.szName, m_MainPet.MonsterName);
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(sMessage, OnFeed, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
            }
            else
            {
                ItemType itemType = ND.GetItemInfoByTypeId(needItemType);
                if (itemType != null)
                {
                    // Without the item, the item can be bought only when its price fits in at
                    // least one currency; the prompt text changes depending on whether token money
                    // covers the price.
                    if (itemType.uEPrice > heroData.m_EMoney && itemType.uEPrice > heroData.m_TokenMoney)//钱不够
                    {
                        ND.ADD_MSG(string.Format(ND.GET_STR(30609), itemType.szName));
                        return;
                    }
                    else
                    {
                        string szMsg2 = "";
                        if (m_MainPet.IsBloodSould)
                        {
                            if (heroData.m_TokenMoney >= itemType.uEPrice)
                            {
                                szMsg2 = string.Format(ND.GET_STR(30610), itemType.uEPrice, itemType.szName);
                            }
                            else
                            {
                                szMsg2 = string.Format(ND.GET_STR(30611), itemType.uEPrice, itemType.szName);
                            }
                        }
                        else
                        {
                            if (heroData.m_TokenMoney >= itemType.uEPrice)
                            {
                                szMsg2 = string.Format(ND.GET_STR(30612), itemType.uEPrice, itemType.szName, m_MainPet.MonsterName);
                            }
                            else
                            {
                                szMsg2 = string.Format(ND.GET_STR(30613), itemType.uEPrice, itemType.szName, m_MainPet.MonsterName);
                            }
                        }
                        m_FeedType = FeedType.FEED_MONSTER_SOUL_EMONEY;
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(szMsg2, OnFeed, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                    }
                }

            }
        }
    }

    /// <summary>
    /// Closes any open tips when the window is left.
    /// </summary>
    public override void Leave()
    {
        ND.CloseTips();
    }
}

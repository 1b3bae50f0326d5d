/*
 * Character window that shows either the local hero or another player held as
 * heroDataPool.PlayerDummy. It has an info tab with stats, guild, family, mate, battle power and
 * two six-slot equipment grids, and a tab for the pet package. m_eType and m_eState are shared by
 * almost every refresh method and must be set before FlushInfo, FlushPackage or FlushTop run.
 * Flush and FlushOtherInfo pick the mode and redraw from cached data, and BtnPackage asks the
 * server for another player's pets when none are cached. Int codes sent on MessageName.WndPlayer
 * reach FlushNetwork, which redraws only the sections named by the code.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using Network.StructMsg;
using CppMsg;
using static ND;



/// <summary>
/// 窗口：角色信息
/// </summary>
public class WndPlayer : GUIBaseWindow {
    
    /// <summary>
    /// Chooses whose data each refresh reads: HeroUserInfo and hero fields for SELF_PLAYER,
    /// PlayerDummy for OHTER_PLAYER.
    /// </summary>
    public enum eType{
        SELF_PLAYER = 0,
        OHTER_PLAYER = 1,
    }

    /// <summary>
    /// The active tab. FlushTop uses it for the tab buttons, and FlushNetwork code 6 redraws the
    /// package only in PACKAGE_STATE.
    /// </summary>
    public enum eState{
        INFO_STATE = 0,
        PACKAGE_STATE = 1,
    }
    
    /// <summary>
    /// Cells are instantiated into these groups by LoadGrid and sized by AdpterSize.
    /// </summary>
    public GridLayoutGroup m_LeftGroup = null;        
    public GridLayoutGroup m_RightGroup = null;

    public GameObject m_LeftScrollView = null;
    public GameObject m_RightScrollView = null;

    public PlayerPanelCtrler playerPanel = null;
    public Image characterImage = null;
    public Text m_TxtChawRank = null;    //称号
    public Text m_TxtBattleLev = null;    //战力
    public Text m_TxtSysName  = null;    //帮派
    public Text m_TxtSysRankName  = null;    //帮派职位
    public Text m_TxtMateName = null;    //伴侣
    public Text m_TxtFamily = null;    //家族
    public Text m_TxtLife = null;    //生命
    public Text m_TxtMana = null;    //元气
    public Text m_TxtAtk = null;    //攻击力
    public Text m_TxtDef = null;    //防御力
    public Text m_TxtMagicAtk = null;    //法术攻击力
    public Text m_TxtMagicDef = null;    //法术防御力
    public Text m_TxtElement = null;    //元素攻击流
    public Text m_TxtTitle = null;    //标题
    public Text m_TxtPackageTitle = null;    //辅助标题
    /// <summary>
    /// Collects frame time in OnUpdate so another player's equipment deadlines are updated about
    /// once a second.
    /// </summary>
    float lastTime = 0.0f;
    
    
    /// <summary>
    /// Loaded in Awake and instantiated once per equipment slot in LoadGrid.
    /// </summary>
    private GameObject wndEquipGridPre = null;

    /// <summary>
    /// LoadGrid sizes this list by m_RightEquipPos.Count. Both position lists get six entries in
    /// Awake, so index i still pairs with m_LeftEquipPos[i] in FlushEquip.
    /// </summary>
    private List<WndEquipGrid> leftEquipList = new List<WndEquipGrid>();
    private List<WndEquipGrid> rightEquipList = new List<WndEquipGrid>();
    /// <summary>
    /// Slot order of each grid: entry i is the position looked up for cell i.
    /// </summary>
    private List<eITEMPOSITION> m_LeftEquipPos = new List<eITEMPOSITION>();
    private List<eITEMPOSITION> m_RightEquipPos = new List<eITEMPOSITION>();
    
    public GameObject wndInfo = null;
    public GameObject wndPackage = null;
    public WndMonsterTipMini wndMonsterTipMini = null;

    public MyPetPackage myPetPackage = null;
    public Text m_TxtPackageSize = null;
    
    public GameObject otherInfo = null;
    public GameObject selfInfoTitle = null;
    
    public Image m_btnPlayInfo = null;
    public Image m_btnPackage = null;
    
    private eType m_eType = eType.SELF_PLAYER;
    private eState m_eState = eState.INFO_STATE;

    /// <summary>
    /// Write-only, and it sets the mode without redrawing. Flush resets it to SELF_PLAYER.
    /// </summary>
    public eType PlayerType
    {
        set
        {
            m_eType = value;
        }
    }

    //Event--------------------------------------
    public void Awake() 
    {
        // Must stay paired with the RemoveListener in OnDestroy, or a destroyed window would keep
        // receiving FlushNetwork calls.
        MessageHelper.AddListener<int>(MessageName.WndPlayer, FlushNetwork);

        // The position lists are filled before LoadGrid, which takes the number of cells from
        // their counts.
        m_RightEquipPos.Add(eITEMPOSITION.ITEMPOSITION_HELMET);
        m_RightEquipPos.Add(eITEMPOSITION.ITEMPOSITION_NECKLACE);
        m_RightEquipPos.Add(eITEMPOSITION.ITEMPOSITION_TREASURE);
        m_RightEquipPos.Add(eITEMPOSITION.ITEMPOSITION_WEAPONR);
        m_RightEquipPos.Add(eITEMPOSITION.ITEMPOSITION_ARMOR);
        m_RightEquipPos.Add(eITEMPOSITION.ITEMPOSITION_SHOES);
        m_LeftEquipPos.Add(eITEMPOSITION.ITEMPOSITION_MOUNT);
        m_LeftEquipPos.Add(eITEMPOSITION.ITEMPOSITION_MANTLE);
        m_LeftEquipPos.Add(eITEMPOSITION.ITEMPOSITION_WEAPON_COAT);
        m_LeftEquipPos.Add(eITEMPOSITION.ITEMPOSITION_INCR_HURT);
        m_LeftEquipPos.Add(eITEMPOSITION.ITEMPOSITION_DECR_HURT);
        m_LeftEquipPos.Add(eITEMPOSITION.ITEMPOSITION_ADD_BATTLE);
        
        // The prefab must be loaded before LoadGrid instantiates it.
        wndEquipGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/WndPlayer/WndEquipGrid.prefab");
        
        wndInfo.SetActive(true);
        wndPackage.SetActive(false);
        // Picking an item in the pet package routes to SelectAction, which updates the mini tip.
        myPetPackage.onSelectAction = SelectAction;
        myPetPackage.ShowBloodSoul = true;
        
        LoadGrid();
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.WndPlayer, FlushNetwork);
    }
        
    /// <summary>
    /// Does nothing while the package has no current item.
    /// </summary>
    private void SelectAction()
    {
        if(myPetPackage.GetCurrentItem() == null)
        {
            return;
        }

        wndMonsterTipMini.FlushItem(myPetPackage.GetCurrentItem());
    }

    /// <summary>
    /// Cells are created only while a list is empty, so calling this again adds no duplicates.
    /// Passing false to SetParent keeps the prefab's local layout under the group.
    /// </summary>
    private void LoadGrid()
    {
        if(leftEquipList.Count <= 0)
        {
            // 左格子
            for(int i = 0; i < m_RightEquipPos.Count; i ++)
            {
                WndEquipGrid grid = (GameObject.Instantiate(wndEquipGridPre) as GameObject).GetComponent<WndEquipGrid>();
                grid.transform.SetParent(m_LeftGroup.transform, false);
                leftEquipList.Add(grid);
            }        
        }

        if(rightEquipList.Count <= 0)
        {
            // 右格子
            for (int i = 0; i < m_LeftEquipPos.Count; i ++)
            {
                WndEquipGrid grid = (GameObject.Instantiate(wndEquipGridPre) as GameObject).GetComponent<WndEquipGrid>();
                grid.transform.SetParent(m_RightGroup.transform, false);
                rightEquipList.Add(grid);
            }       
        }       
    }

    /// <summary>
    /// Sets square cells so that nAmount rows plus padding and spacing fill the scroll view's local
    /// rect height. Only that local height feeds the cell size.
    /// </summary>
    public void AdpterSize(GameObject ScrollView, GridLayoutGroup gridLayout, int nAmount)
    {
        RectTransform pParentRect = ScrollView.transform as RectTransform;
        Vector2 Size1 = new Vector2(pParentRect.rect.width, pParentRect.rect.height);
        // 把ParentRect的局部坐标转换成世界坐标，结果存储在Size1中
        Size1 = pParentRect.TransformVector(Size1);

        Vector2 Size2 = new Vector2(pParentRect.rect.width, pParentRect.rect.height);
        Debug.Log(Size2);
        Vector2 Pos1 = new Vector2(pParentRect.rect.xMax, pParentRect.rect.yMax);
        Vector3 Pos2 = pParentRect.TransformVector(Pos1);

        // 把3D空间的世界坐标，转换成屏幕坐标
        RectTransformUtility.WorldToScreenPoint(Camera.main, Pos2);

        // 基于GridLayoutGroup属性优化条件 ， Padding ，Spacing，
        int Columns = gridLayout.constraintCount;  // 获取列的个数
        // 子物体(矩形)的高度=(容器的高度-间隔*间隔个数 - 上下边距)/行
        float TH = Size2.y - gridLayout.padding.top - gridLayout.padding.bottom - gridLayout.spacing.y * (nAmount - 1);
        // Example: height 600, padding 10 top and 10 bottom, spacing.y 8, six rows gives (600 - 20
        // - 40) / 6 = 90.
        TH /= nAmount;


        Transform trans = gridLayout.transform;
        // Width is given the same value as height, so cells stay square whatever the column count.
        gridLayout.cellSize = new Vector2(TH , TH);
    }
    //-----------------------------------------

    //Function -----------------------------------------
    public override void Init(CppMsgStrInfo initInfo , bool bIsReturn)
    {

    }

    /// <summary>
    /// Each flush restarts on the hero's own info tab. The two queries are sent and the window is
    /// drawn at once from cached data, without waiting for replies.
    /// </summary>
    public override void Flush()
    {
        m_eState = eState.INFO_STATE;
        m_eType = eType.SELF_PLAYER;

        MsgAction2.QueryBestBattle();
        MsgDataArray.SendQueryTalentAddAttr();

        FlushInfo();
    }


    /// <summary>
    /// Clearing the other pet pack and blood soul makes BtnPackage see them as missing and query
    /// them again for the current PlayerDummy.
    /// </summary>
    public void FlushOtherInfo()
    {
        m_eState = eState.INFO_STATE;
        m_eType = eType.OHTER_PLAYER;

        HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
        hero.OtherPetPack.Reset();
        hero.SetOtherPlayerBloodSoul(null);

        FlushInfo();
    }
    

    /// <summary>
    /// The avatar id is the look-face value plus 10000, e.g. 25 gives 10025. It is computed from
    /// the hero first and replaced with PlayerDummy's value in the other-player case.
    /// </summary>
    private void FlushVip()
    {
        GameManager gm = Singleton<GameManager>.Instance;
        uint avatarId = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwLookFace + 10000;

        switch (m_eType)
        {
            case eType.SELF_PLAYER:
            {
                playerPanel.SetState(false);
                playerPanel.FlushAvatar(avatarId);
                playerPanel.SetName(gm.heroDataPool.HeroName);
                playerPanel.SetStat(true);
               
                m_TxtChawRank.text = Singleton<GameManager>.Instance.myGameData.GetChawName((uint)gm.heroDataPool.m_nChawRank);
            }
            break;

            case eType.OHTER_PLAYER:
            {
                avatarId = Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_dwLookFace + 10000;

                playerPanel.SetState(false);
                playerPanel.FlushAvatar(avatarId);
                playerPanel.SetName(gm.heroDataPool.PlayerDummy.m_StrName);
                playerPanel.SetStat(false);
               
                m_TxtChawRank.text = Singleton<GameManager>.Instance.myGameData.GetChawName((uint)gm.heroDataPool.PlayerDummy.m_nChawRank);
            }
            break;
        }
    }

    /// <summary>
    /// Shows the info tab, resizes both grids before they are filled, and then redraws each
    /// section. FlushTop comes last so the header matches the final m_eState and m_eType.
    /// </summary>
    private void FlushInfo()
    {
        wndInfo.SetActive(true);
        wndPackage.SetActive(false);

        // 重新调整Grid格子,以平衡标题
        AdpterSize(m_LeftScrollView, m_LeftGroup, m_LeftEquipPos.Count);
        AdpterSize(m_RightScrollView, m_RightGroup, m_RightEquipPos.Count);
        // 刷新VIP
        FlushVip(); 
        // 角色
        SetCharacter();
        // 属性
        FlushAttr();
        // 帮派
        FlushSysInfo();
        // 家族
        FlushFamily();
        // 伴侣
        FlushMate();
        // 战斗力
        FlushBattle();
        // 装备
        FlushEquip();

        FlushTop();
    }
    
    /// <summary>
    /// The sprite path and the position key both come from profession and dwLookFace % 10. For
    /// example, profession 10 with look face 1234 gives gender 4, the path Characters_10/4.png and
    /// the key 10 * 10 + 4 = 104.
    /// </summary>
    private void SetCharacter()
    {
        if (m_eType == eType.SELF_PLAYER)
        {
            uint profession = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucProfession;
            uint gender = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwLookFace % 10;
            
            Sprite sprite = ResManager.LoadAssetMulti<Sprite>(
                string.Format("Textures/Atlas/Characters_{0}/{1}.png", profession, gender));
            
            if (sprite)
            {
                characterImage.gameObject.SetActive(true);
                
                characterImage.sprite = sprite;
                characterImage.SetNativeSize();
                
                uint key = profession * 10 + gender;
                var pos = Singleton<GameContents>.Get().gameMainCharacterPositionConfig.GetPositionByProfessionKey(key);
                // Without a configured position the sprite stays shown at native size but keeps
                // its previous anchored position.
                if (pos == null || pos.Length < 2)
                {
                    LogModule.LogDebug("Can not get gameMainCharacterPositionConfig, key:{0}", key);
                    return;
                }
                LogModule.LogDebug("gameMainCharacterPositionConfig, key:{0}, Pos({1},{2})", key, pos[0], pos[1]);
                
                characterImage.rectTransform.anchoredPosition = new Vector2(pos[0], pos[1]);
            }
            else
            {
                characterImage.gameObject.SetActive(false);
            }
        }
        else if (m_eType == eType.OHTER_PLAYER)
        {
            uint profession = Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_ucProfession;
            uint gender = Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_dwLookFace % 10;

            Sprite sprite = ResManager.LoadAssetMulti<Sprite>(
                string.Format("Textures/Atlas/Characters_{0}/{1}.png", profession, gender));
            
            if (sprite)
            {
                characterImage.gameObject.SetActive(true);
                
                characterImage.sprite = sprite;
                characterImage.SetNativeSize();
                
                uint key = profession * 10 + gender;
                var pos = Singleton<GameContents>.Get().gameMainCharacterPositionConfig.GetPositionByProfessionKey(key);
                if (pos == null || pos.Length < 2)
                {
                    LogModule.LogDebug("Can not get gameMainCharacterPositionConfig, key:{0}", key);
                    return;
                }
                LogModule.LogDebug("gameMainCharacterPositionConfig, key:{0}, Pos({1},{2})", key, pos[0], pos[1]);
                
                characterImage.rectTransform.anchoredPosition = new Vector2(pos[0], pos[1]);
            }
            else
            {
                characterImage.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Ignored while the window is inactive. Code 0 switches to the other player and queries
    /// details, 1 redraws guild, family, mate and battle, 2 equipment, 3 opens the main dialog, 4
    /// attributes, 5 battle, 6 the package on the package tab only, and 7 the header. Any other
    /// code does nothing.
    /// </summary>
    public void FlushNetwork(int nType = 0)
    {
        if(gameObject.activeSelf == false) 
        {
            return;    
        }
        
        if(nType == 0)
        {
            FlushOtherInfo();
            // The detail query goes out by PlayerDummy's name after the window has already been
            // drawn with the current dummy data.
            MsgName.QueryChaterDetaiInfo(Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_StrName);
        }
        else if(nType == 1)
        {
            FlushSysInfo();
            FlushFamily();
            FlushMate();
            FlushBattle();
        }
        else if(nType == 2)
        {
            FlushEquip();
        }
        else if (nType == 3)
        {
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameMainDlg);
        }
        else if(nType == 4)
        {
            FlushAttr();
        }
        else if(nType == 5)
        {
            FlushBattle();
        }
        else if (nType == 6)
        {
            if(m_eState == eState.PACKAGE_STATE) 
            {
                FlushPackage();    
            }
        }
        else if (nType == 7)
        {
            FlushVip(); 
        }
    }
    
    /// <summary>
    /// The package type follows m_eType. The tip is refreshed to the current item so the selection
    /// frame matches when the package opens.
    /// </summary>
    public void FlushPackage()
    {
        GameManager gm = Singleton<GameManager>.Instance;

        if(m_eType == eType.SELF_PLAYER)
        {
            myPetPackage.PackageType = MyPetPackage.PACKAGE_TYPE.SELE_PACKAGE;
        }
        else
        {
            myPetPackage.PackageType = MyPetPackage.PACKAGE_TYPE.OTHER_PACKAGE;
        }

        myPetPackage.Flush();
        wndMonsterTipMini.FlushItem(myPetPackage.GetCurrentItem());//刷新选择Item 解决打开宠物背包光标框是第一个Item
        string szPackage = string.Format(ND.GET_STR( eTextStrDefine.eText_Player_PackSize), myPetPackage.GetItemAmount(), myPetPackage.GetContainerSize());
        // The size text turns red once the item count reaches capacity, e.g. 30 of 30, and is
        // white below it.
        m_TxtPackageSize.color = (myPetPackage.GetItemAmount() >= myPetPackage.GetContainerSize()) ? Color.red : Color.white;
        m_TxtPackageSize.text = szPackage;
    }

    /// <summary>
    /// For the hero, the talent bonuses from GetTalenAddattr with ids 6, 16, 11 and 21 are added to
    /// attack, defence, magic attack and magic defence. For another player, every stat text is
    /// blanked.
    /// </summary>
    public void FlushAttr()
    {
        HeroData hero = Singleton<GameManager>.Instance.heroDataPool;

        int addModify = 0;
        if(m_eType == eType.SELF_PLAYER)
        {          
            
            m_TxtLife.text = string.Format(ND.GET_STR( eTextStrDefine.eText_Player_Life), hero.GetLife(), hero.GetMaxLife());  
            // Profession 20 gets a fixed mana string with no current or maximum values.
            if(hero.HeroUserInfo.ucProfession != 20)
            {
                m_TxtMana.text = string.Format(ND.GET_STR( eTextStrDefine.eText_Player_Mana), hero.GetMana(), hero.GetMaxMana());                 
            }
            else
            {
                m_TxtMana.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_XinfaRogueMana));
            }
            
            addModify = hero.GetTalenAddattr(6);
            m_TxtAtk.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_Atk), hero.GetMaxAtk() + addModify);   
            
            addModify = hero.GetTalenAddattr(16);
            m_TxtDef.text =  string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_Def), hero.GetDef() + addModify);   //防御力  
            
            addModify = hero.GetTalenAddattr(11);
            // Profession 50 always shows a magic attack of 0, with no talent bonus added.
            if(hero.HeroUserInfo.ucProfession != 50)
            {
                m_TxtMagicAtk.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_MagicAtk), hero.GetMaxMagicAtk() + addModify);                
            }
            else
            {            
                m_TxtMagicAtk.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_MagicAtk), 0);
            }
            
            addModify = hero.GetTalenAddattr(21);
            m_TxtMagicDef.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_MagicDef), hero.GetMagicDef() + addModify);   //法术防御力
            
            uint nEleType = 0;
            int  nEleAddition = 0;
            // Both values are filled by reference. A type of 0 selects the none text, and
            // additions 0 to 3 each choose a format. Any other addition leaves the previous
            // element text in place.
            hero.GetMaxElement(ref nEleType,ref nEleAddition);
            if(nEleType > 0)
            {
                if(nEleAddition == 0)
                {
                    m_TxtElement.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_ElementAny), nEleType);  
                }
                else if(nEleAddition == 1)
                {
                    m_TxtElement.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_ElementMetal), nEleType);
                }
                else if(nEleAddition == 2)
                {
                    m_TxtElement.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_ElementWood), nEleType);
                }
                else if(nEleAddition == 3)
                {
                    m_TxtElement.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_ElementWater), nEleType);
                }
            }
            else
            {
                m_TxtElement.text = ND.GET_STR(ND.eTextStrDefine.eText_Player_ElementNone);
            }            
        }
        else if(m_eType == eType.OHTER_PLAYER)
        {
            m_TxtLife.text = "";  
            m_TxtMana.text = "";                 
            m_TxtAtk.text = "";   
            m_TxtDef.text = "";   
            m_TxtMagicAtk.text = ""; 
            m_TxtMagicDef.text = "";   
            m_TxtElement.text = "";  
        }
    }

    /// <summary>
    /// For the hero, a missing syndicate record or attribute block clears the rank text but still
    /// sets the guild name. For another player, the rank comes straight from PlayerDummy.
    /// </summary>
    private void FlushSysInfo()
    {
        if(m_eType == eType.SELF_PLAYER)
        {
            HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
            m_TxtSysName.text = Singleton<GameManager>.Instance.heroDataPool.m_strSysName;
            int nRank = (Singleton<GameManager>.Instance.syndicateData == null || Singleton<GameManager>.Instance.syndicateData.synAttrInfo == null)
                            ? -1
                            : Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucMemberTitle;

            if(nRank == -1)
            {
                m_TxtSysRankName.text = "";
                return;
            }
            
            string szRankName = SynMemberTitleResource.GetInstance().GetTitle(nRank, Singleton<GameManager>.Instance.syndicateData.synAttrInfo.usRank);
            m_TxtSysRankName.text = szRankName;
        }
        else if(m_eType == eType.OHTER_PLAYER)
        {
            HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
            m_TxtSysName.text = Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_strSysName;
            
            int nRank  = (int)hero.PlayerDummy.m_ucMemberTitle;
            string szRankName = SynMemberTitleResource.GetInstance().GetTitle(nRank, (int)hero.PlayerDummy.m_usSynRank);
            m_TxtSysRankName.text = szRankName;
        }
    }

    /// <summary>
    /// An empty or null family name is replaced by the no-family string.
    /// </summary>
    private void FlushFamily()
    {
        HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
        string szFamily = "";

        if(m_eType == eType.SELF_PLAYER)
        {
            szFamily = hero.m_strFamilyName;
        }
        else if(m_eType == eType.OHTER_PLAYER)
        {
            szFamily = hero.PlayerDummy.m_strFaimlyName;
        }
        
        if(string.IsNullOrEmpty(szFamily))
        {
            szFamily = ND.GET_STR(ND.eTextStrDefine.eText_Player_NonFamily);
        }
        
        m_TxtFamily.text = szFamily;        
    }

    /// <summary>
    /// Starts from the hero's best battle value and replaces it only for another player.
    /// </summary>
    private void FlushBattle()
    {
        uint nBattle = Singleton<GameManager>.Instance.heroDataPool.m_nBestBattleLev;

        if(m_eType == eType.SELF_PLAYER)
        {
        }
        else if(m_eType == eType.OHTER_PLAYER)
        {
            nBattle = Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_BattleLev;
        }
        m_TxtBattleLev.text = string.Format(ND.GET_STR(ND.eTextStrDefine.eText_Player_Battle), nBattle);            
    }

    private void FlushMate()
    {
        // The default text uses the same eText_Player_NonFamily key as the family fallback.
        string szMate = ND.GET_STR(ND.eTextStrDefine.eText_Player_NonFamily);
        HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
        if(m_eType == eType.SELF_PLAYER)
        { 
            if(string.IsNullOrEmpty(hero.HeroMate) == false)
            {
                szMate = hero.HeroMate;
            }
        }
        else if(m_eType == eType.OHTER_PLAYER)
        {
            if(string.IsNullOrEmpty(hero.PlayerDummy.MateName) == false)
            {
                szMate = hero.PlayerDummy.MateName;
            }    
        }
        
        m_TxtMateName.text = szMate;
    }
    
    
    /// <summary>
    /// Picks the hero's or PlayerDummy's equipment. Each cell gets the item at its paired position,
    /// or null for an empty slot, and null cells are skipped.
    /// </summary>
    private void FlushEquip()
    {
        GameManager gm = Singleton<GameManager>.Instance;
        EquipItems euipment = gm.heroDataPool.m_Equipment;
        
        if(m_eType == eType.SELF_PLAYER)
        { 
        }
        else if(m_eType == eType.OHTER_PLAYER)
        {
            euipment = gm.heroDataPool.PlayerDummy.m_Equipment;
        }

        for(int i = 0; i < m_LeftEquipPos.Count; i++)
        {
            WndEquipGrid grid = leftEquipList[i];
            if(grid == null)
            {
                continue;
            }
            
            Item curItem = euipment.GetEquipment((uint)m_LeftEquipPos[i]);
            if (curItem != null)
            {
                grid.Flush(curItem, (uint)m_LeftEquipPos[i]);
            }
            else
            {
                grid.Flush(null, (uint)m_LeftEquipPos[i]);
            }
        }

        for(int i = 0; i < m_RightEquipPos.Count; i++)
        {
            WndEquipGrid grid = rightEquipList[i];
            if(grid == null)
            {
                continue;
            }
            
            Item curItem = euipment.GetEquipment((uint)m_RightEquipPos[i]);
            if (curItem != null)
            {
                grid.Flush(curItem, (uint)m_RightEquipPos[i]);
            }
            else
            {
                grid.Flush(null, (uint)m_RightEquipPos[i]);
            }
        }
    }

    /// <summary>
    /// The two tab images are always set opposite to each other from m_eState. For another player
    /// the title and sub-title texts also change with the tab.
    /// </summary>
    private void FlushTop()
    {
        if(m_eState == eState.INFO_STATE)
        {
            m_btnPackage.enabled = false;
            m_btnPlayInfo.enabled = true;

            if(m_eType == eType.SELF_PLAYER)
            {
                selfInfoTitle.SetActive(true);
                otherInfo.SetActive(false);
            }
            else
            {
                m_TxtTitle.text = ND.GET_STR((int)eTextStrDefine.eText_Player_Info);
                m_TxtPackageTitle.text = ND.GET_STR((int)eTextStrDefine.eText_Player_TianChong);
         
                selfInfoTitle.SetActive(false);
                otherInfo.SetActive(true);
            }
        }
        else if(m_eState == eState.PACKAGE_STATE)
        {
            m_btnPackage.enabled = true;
            m_btnPlayInfo.enabled = false;    

            if(m_eType == eType.SELF_PLAYER)
            {
                selfInfoTitle.SetActive(true);
                otherInfo.SetActive(false);
            }
            else
            {
                selfInfoTitle.SetActive(false);
                otherInfo.SetActive(true);
                m_TxtTitle.text = ND.GET_STR((int)eTextStrDefine.eText_Player_Package);
                m_TxtPackageTitle.text = ND.GET_STR((int)eTextStrDefine.eText_Player_Detail);
            }          
        }   
    }
    
    public void BtnInfo()
    {
        m_eState = eState.INFO_STATE;
        
        wndInfo.SetActive(true);
        wndPackage.SetActive(false);       
        
        FlushInfo();
    }
    
    /// <summary>
    /// For the hero, the package is shown straight away. For another player, kernel info is
    /// requested for professions 50, 60 and 70 when no blood soul is cached, and pets are requested
    /// when the cached package is empty. In both cases the package is drawn at once from cached
    /// data and the header follows.
    /// </summary>
    public void BtnPackage()
    {
        m_eState = eState.PACKAGE_STATE;
        if(m_eType == eType.SELF_PLAYER)
        {
            wndInfo.SetActive(false);
            wndPackage.SetActive(true);
            
            FlushPackage();
        }
        else
        {
            HeroData hero = Singleton<GameManager>.Instance.heroDataPool;
            var otherPackage = hero.OtherPetPack;

            if(hero.PlayerDummy.m_ucProfession == 50 || 
               hero.PlayerDummy.m_ucProfession == 60 || 
               hero.PlayerDummy.m_ucProfession == 70)
            {
                if(hero.GetOtherPlayerBloodSoul() == null)
                {
                    MsgAction.QueryOtherPlayerKernelInfo((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, 
                                                          Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id);
                }
            }
            if(otherPackage.GetItemAmount() <= 0)
            {
               MsgAction.QueryOtherPlayerPetsInfo((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, 
                                                      Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id);
            }
            
            wndInfo.SetActive(false);
            wndPackage.SetActive(true);
            
            FlushPackage();
        }
                
        FlushTop();
    }

    public override void Leave()
    {
        base.Leave();

        // Closes open tips when the window is left.
        ND.CloseTips();
    }
    
    /// <summary>
    /// Runs only in other-player mode. Once a second it passes each equipped item of PlayerDummy to
    /// GameManager.UpdateDeadLineTime.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();

        if(m_eType == eType.SELF_PLAYER)
        {
            return;
        }
        lastTime += Time.deltaTime;
        if(lastTime < 1.0f)
        {
            return;
        }
        // Reset to zero rather than reduced by one, so any time over the second is dropped, e.g.
        // 1.03 becomes 0.
        lastTime = 0;

        GameManager gm = Singleton<GameManager>.Instance;
        if(gm.heroDataPool.PlayerDummy == null)
        {
            return;
        }

        EquipItems euipment = gm.heroDataPool.PlayerDummy.m_Equipment;
        if(euipment == null)
        {
            return;
        }

        for (int i = 0, count = euipment.GetItemAmount(); i < count; i++)
        {
            bool flushDisplay = false;
            GameManager.UpdateDeadLineTime(euipment.GetItemByIndex(i), out flushDisplay);
        }
    }
}

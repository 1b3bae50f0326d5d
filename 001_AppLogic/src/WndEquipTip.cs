/*
 * Shows a tooltip panel for one inventory item. FlushItem builds a single rich-text description
 * from the item's kind, requirements, base stats, enhancement, gems and extra bonuses. It colours
 * each line with Unity color tags, often red when the current hero falls short of a requirement
 * and white when the hero meets it. It then sizes and places the panel to fit that text. Update
 * refreshes the deadline text once per second while an item is held. Closing, through OnClose or
 * any click on the tip, runs the callback handed to the latest FlushItem and deactivates the
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class WndEquipTip : MonoBehaviour,IPointerClickHandler 
{
	/// <summary>
	/// Callback run on close; every FlushItem call replaces it, so a callback from an earlier item
	/// is dropped when a new item is shown.
	/// </summary>
	public UnityAction onCloseAction;
    public Text m_TxtName;
    public Text m_TxtInfo;
    public Text m_Time;
    public WndEquipQuality m_Quality;
	public RectTransform m_Panel;
	public RectTransform m_BtnReturn;
	public RectTransform m_BtnShare;
	/// <summary>
	/// Icon widget, filled from the item's type id on each FlushItem.
	/// </summary>
	public ImageLoading m_ImgItem;
	/// <summary>
	/// Progress bar for the god-addition experience; it is only shown when GetGodAdditionExp
	/// reports data for an identified item.
	/// </summary>
	public Slider m_Process;
	public Text m_TxtValue;

    /// <summary>
    /// Optional label; every use is null-checked, so a prefab without it still works.
    /// </summary>
    public Text txtPlunder;

    /// <summary>
    /// Item currently displayed; Update does nothing while this is null.
    /// </summary>
    Item m_pItem;
    /// <summary>
    /// Seconds accumulated since the last timer refresh; FlushItem resets it to 0.
    /// </summary>
    float lastTime;
    float m_DefaultY;
	void Awake()
	{
        // The panel's starting vertical anchor position is cached here, before any FlushSize call
        // moves the panel.
        m_DefaultY = m_Panel.anchoredPosition.y;

        // Cached so FlushCapture can hide the background without looking it up again.
        imageBg = this.GetComponent<Image>();
	}
	/// <summary>
	/// Runs the stored callback before hiding, so the callback can still read the tip's state while
	/// it is active.
	/// </summary>
	public void OnClose()
	{
		if (null != onCloseAction) {
			onCloseAction();
		}
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Fits the panel height to the info text and shifts the panel down when there is spare room.
	/// It must run after m_TxtInfo.text and the timer's active state are set, since it reads
	/// preferredHeight and activeSelf.
	/// </summary>
	void FlushSize()
	{
		RectTransform rectRoot = (transform as RectTransform);
		RectTransform rectTime = m_Time.GetComponent<RectTransform>();
		// The info text's anchored y is negative below the panel top, so negating it gives the
		// offset above the text.
		float size = - m_TxtInfo.GetComponent<RectTransform>().anchoredPosition.y;
		size += m_TxtInfo.preferredHeight;
		// A visible timer adds its full height; a hidden one still leaves half its height as
		// bottom margin.
		if(m_Time.gameObject.activeSelf)
			size += rectTime.sizeDelta.y;
		else
			size += rectTime.sizeDelta.y / 2;
		m_Panel.sizeDelta = new Vector2(m_Panel.sizeDelta.x,size);
		// Spare room is the root height minus the return button's y minus the panel height.
		// Example: root 1000, button y 100, size 600 gives add = 300, then -300/3 = -100, so the
		// panel moves 100 down. With size 1200, add = -300 becomes +100 and Min clamps it to 0.
		float add = rectRoot.rect.height - m_BtnReturn.anchoredPosition.y - size;
		add = -add / 3f;
		add = Mathf.Min(0,add);
		m_Panel.anchoredPosition = new Vector2(m_Panel.anchoredPosition.x,add);
	}
    /// <summary>
    /// Asks the item for its formatted deadline text. m_pItem must be non-null, which both callers
    /// ensure.
    /// </summary>
    void FlushTime()
    {
        m_Time.text = m_pItem.GetDeadLineText();
    }
    // Update is called once per frame
	void Update()
	{
        if (m_pItem == null)
            return;
		// Time.deltaTime is summed so the text refreshes roughly once per second instead of every
		// frame; any overshoot past 1 second is discarded by the reset.
		lastTime += Time.deltaTime;
        if(lastTime < 1f)
            return;
        lastTime = 0f;
        FlushTime();
	}

    /// <summary>
    /// Shows the given item, or hides the tip when it is null. The text is built in order: name and
    /// slot line, type tags, requirements, base stats, durability, forge name, enhancement,
    /// addition bonuses, gems, spirit, extra attacks, then the item's own description. Every later
    /// section, from the requirements through the extra attacks, is skipped for unidentified items.
    /// </summary>
    public void FlushItem(Item pItem, UnityAction dele = null)
    { 
        if (txtPlunder != null)
        {
            // This runs before the null check, so a null item also hides the plunder label.
            txtPlunder.gameObject.SetActive(pItem != null && pItem.TestStatus(eItemStatus._ITEM_STATUS_PLUNDER));
        }
        lastTime = 0f;
        // Storing the item before the null check means a null call also stops Update's timer
        // refresh.
        m_pItem = pItem;
		onCloseAction = dele;
		
		if (pItem == null) {
			gameObject.SetActive(false);
			return;
		}
		
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);		
		}
		// Hero data is read here and reused below to colour requirements against the player's own
		// sex, profession, level, god state and force.
		HeroData pHero = GameManager.Instance.heroDataPool;
		if(pItem.GetOwnerID() == pHero.HeroUserId)
		{
			m_BtnShare.gameObject.SetActive(true);
		}else
		{
		    m_BtnShare.gameObject.SetActive(false);		
		}

		m_BtnShare.gameObject.SetActive(false);
		// The icon is set for every non-null item, whatever its kind.
		m_ImgItem.SetItemImage(pItem.m_idItemType);
		// The default "{0}" format adds no colour; each section below reassigns it before use.
		string strColor = "{0}";
		string info = "";
		
		// Only equipment and new mounts get a name and a slot line. For other items m_TxtName
		// keeps whatever text it last held.
		if (pItem.IsEquipment() || pItem.IsNewMount()) {
			string name = "";
			
			// Identified items use the quality-coloured name. Its last argument is true whenever
			// the item carries a nonzero addition. Unidentified items show only the plain
			// configured name.
			if (!pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT)) {
				name = string.Format(pItem.GetQualityNameColor(), pItem.GetQualityName(false, false, pItem.GetAddition() != 0));
			}
			else
			{
                name = string.Format("{0}",pItem.m_ItemInfo.szName);
			}
	
			// Four values are tested with TestOwnMonopolyType; a match appends the same suffix
			// string.
			if (pItem.TestOwnMonopolyType(1L)
				|| pItem.TestOwnMonopolyType(16777216L)
				) {
				name += ND.GET_STR(30139);
			}
			else if (pItem.TestOwnMonopolyType(2L)
					|| pItem.TestOwnMonopolyType(33554432L)
					) {
				name += ND.GET_STR(30139);
			}
			
			m_TxtName.text = name;
			// Each equipment slot appends one red-tagged slot label. Helmet, necklace, armor and
			// weapons pick between two labels by GetEquipType. Sorts not listed add nothing here.
			switch (pItem.GetSort()) {
			case eItemSort.ITEMSORT_HELMET:
				strColor = "<color=#ff0000ff>{0}</color>";
				if (pItem.GetEquipType()) {
					info += string.Format(strColor, ND.GET_STR(30202));
				} else {
					info += string.Format(strColor, ND.GET_STR(30190));
				}
				break;
			case eItemSort.ITEMSORT_NECKLACE:
				strColor = "<color=#ff0000ff>{0}</color>";
				if (pItem.GetEquipType()) {
					info += string.Format(strColor, ND.GET_STR(30205));
				} else {
					info += string.Format(strColor, ND.GET_STR(30191));
				}
				break;
			case eItemSort.ITEMSORT_ARMOR:
				strColor = "<color=#ff0000ff>{0}</color>";
				if (pItem.GetEquipType()) {
					info += string.Format(strColor, ND.GET_STR(30201));
				} else {
					info += string.Format(strColor, ND.GET_STR(30192));
				}
				break;
			case eItemSort.ITEMSORT_WEAPON_SINGLE_HAND:
			// Single- and double-handed weapons share the same label pair.
			case eItemSort.ITEMSORT_WEAPON_DOUBLE_HAND:
				strColor =  "<color=#ff0000ff>{0}</color>";
				if (pItem.GetEquipType()) {
					info += string.Format(strColor, ND.GET_STR(30203));
				} else {
					info += string.Format(strColor, ND.GET_STR(30193));
				}
				break;
			case eItemSort.ITEMSORT_SHIELD:
				strColor = "<color=#ff0000ff>{0}</color>";
				info += string.Format(strColor, ND.GET_STR(30194));
				break;
			case eItemSort.ITEMSORT_TREASURE:
				strColor = "<color=#ff0000ff>{0}</color>";
				info += string.Format(strColor, ND.GET_STR(30196));
				break;
			case eItemSort.ITEMSORT_SHOES:
				strColor = "<color=#ff0000ff>{0}</color>";
				info += string.Format(strColor, ND.GET_STR(30197));
				break;
			case eItemSort.ITEMSORT_MOUNT_NEW:
                strColor = "<color=#ff0000ff>{0}</color>";
				info += string.Format(strColor, ND.GET_STR(30206));
				break;
			case eItemSort.ITEMSORT_MOUNT:
				strColor = "<color=#ff0000ff>{0}</color>";
				info += string.Format(strColor, ND.GET_STR(30198));
				break;
			case eItemSort.ITEMSORT_MANTLE:
				strColor = "<color=#ff0000ff>{0}</color>";
				info += string.Format(strColor,ND.GET_STR(30200));
				break;
			}	
		}

        // Read once and reused to skip the mount weight line and to choose between the
        // unidentified message and the full stats section.
        bool bNotIdent = pItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT);
        
        if (pItem.IsEquipment() || pItem.IsNewMount())
        {
            // Trump sorts add one white tag, and bound items add a yellow tag, on the same line as
            // the slot label. That line is closed by the newline below.
            strColor = "<color=#ffffffff>{0}</color>";
            if(pItem.GetSort() == eItemSort.ITEMSORT_TRUMP_INCR_HURT)
            {
                info += string.Format(strColor, ND.GET_STR(30208));
            }
            else if(pItem.GetSort() == eItemSort.ITEMSORT_TRUMP_DECR_HURT)
            {
                info += string.Format(strColor, ND.GET_STR(30209));
            }
            else if (pItem.GetSort() == eItemSort.ITEMSORT_TRUMP_ADD_BATTLE)
            {
                info += string.Format(strColor, ND.GET_STR(30210));
            }
            if (pItem.IsNewBind())
            {
                strColor = "<color=#ffff00ff>{0}</color>";
                info += string.Format(strColor, ND.GET_STR(30207));
            }
            info += "\n";
        }
        if (pItem.IsNewMount() && !bNotIdent)
        {
            strColor = "<color=#ffff00ff>{0}</color>";
            string.Format(ND.GET_STR(30244), pItem.GetAddition());
            // The mount line formats the configured weight into the same string used for trump
            // enhancement.
            info += string.Format(ND.GET_STR(30244), pItem.m_ItemInfo.usWeight);
            info += "\n";
        }

		//uint *profession 身份
		if (pItem.GetProfessionRequired() > 0) {
			if (pItem.GetSexRequired() > 0) {
				// Red when either the hero's sex or profession differs from what the item
				// requires.
				if (pHero.m_nSex != pItem.GetSexRequired() 
					|| pHero.HeroUserInfo.ucProfession != pItem.GetProfessionRequired()
					) {
					strColor = "<color=#ff0000ff>{0}</color>";
				} else {
					strColor = "<color=#ffffffff>{0}</color>";
				}
				
				// A sex value of 1 appends string 30211; any other nonzero value appends 30212.
				if (pItem.GetSexRequired() == 1) {
					string msg = string.Format(ND.GET_STR(30213), MyGameData.GetProfessionalName( (uint)pItem.GetProfessionRequired()) );
					msg += ND.GET_STR(30211);
					info += string.Format(strColor, msg);
				} else {
                    string msg = string.Format(ND.GET_STR(30213), MyGameData.GetProfessionalName((uint)pItem.GetProfessionRequired()));
					msg += ND.GET_STR(30212);
					info += string.Format(strColor, msg);
				}
			} else {
				if (pHero.HeroUserInfo.ucProfession != pItem.GetProfessionRequired()) {
					strColor = "<color=#ff0000ff>{0}</color>";
				} else {
					strColor = "<color=#ffffffff>{0}</color>";
				}
				string msg = string.Format(ND.GET_STR(30213), MyGameData.GetProfessionalName((uint)pItem.GetProfessionRequired()) );
				info += string.Format(strColor, msg);
			}
			info += "\n";
		} else if (pItem.GetSexRequired() > 0 && !pItem.IsGoddessEatItem()) {

			if (pHero.m_nSex != pItem.GetSexRequired()) {
				strColor =  "<color=#ff0000ff>{0}</color>";
			} else {
				strColor =  "<color=#ffffffff>{0}</color>";
			}
			uint id = 0;
			// Sex 1 maps to 30211 and sex 2 to 30212; any other value leaves id at 0.
			if (pItem.GetSexRequired() == 1) {
				id = 30211;
			} else if (pItem.GetSexRequired() == 2) {
				id = 30212;
			}
			string msg = string.Format(ND.GET_STR(30220), ND.GET_STR(id));
			info += string.Format(strColor, msg);
			info += "\n";
		}
		
		// Items in the egg package never show a level requirement.
		if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_EGG && pItem.GetLevelRequired() > 0) {
			// Demon items are compared with the hero's demon level, all others with the normal
			// level. Example: required 50 with ucLevel 45 on a normal item turns the line red.
			if (((!pItem.IsDemonItem()) && (pHero.HeroUserInfo.ucLevel < pItem.GetLevelRequired())) || ((pItem.IsDemonItem()) && (pHero.HeroUserInfo.ucDemonLev < pItem.GetLevelRequired()))) {
				strColor =  "<color=#ff0000ff>{0}</color>";
			} else {
				strColor =  "<color=#ffffffff>{0}</color>";
			}
			string msg = string.Format(ND.GET_STR(30221), pItem.GetLevelRequired());
			info += string.Format(strColor, msg);
			info += "\n";
		}

        // Unidentified items hide the experience bar and show a single notice in place of all
        // stat, enhancement, gem and bonus lines.
        if (bNotIdent)
        {
            if (m_Process.gameObject.activeSelf)
            {
                m_Process.gameObject.SetActive(false);
            }
            info += ND.GET_STR(30650);
            info += "\n";
        }
        else
        {
            uint nReqGod = pItem.GetReqGod();
            // Mantles carry a god-requirement code. 1 and 3 show fixed texts, 3 always in red. 2
            // turns red when the hero is a god. A value of 10 or more encodes a minimum god level
            // of value minus 10. Example: 15 requires god level 5, and the line is red if the hero
            // is not a god or is below level 5. Values 4 to 9 and above 300 add nothing.
            if (pItem.GetSort() == eItemSort.ITEMSORT_MANTLE && nReqGod >= 0 && nReqGod <= 300)
            {

                strColor = "<color=#ffffffff>{0}</color>";

                if (nReqGod == 1)
                {
                    info += string.Format(strColor, ND.GET_STR(30224));
                    info += "\n";
                }
                else if (nReqGod == 2)
                {
                    if (pHero.m_bGod)
                    {
                        strColor = "<color=#ff0000ff>{0}</color>";
                    }
                    info += string.Format(strColor, ND.GET_STR(30222));
                    info += "\n";
                }
                else if (nReqGod == 3)
                {
                    strColor = "<color=#ff0000ff>{0}</color>";
                    info += string.Format(strColor, ND.GET_STR(30225));
                    info += "\n";
                }
                else if (nReqGod >= 10)
                {
                    if (!pHero.m_bGod || pHero.m_nGodLev < nReqGod - 10)
                    {
                        strColor = "<color=#ff0000ff>{0}</color>";
                    }
                    string msg = string.Format(ND.GET_STR(30223), nReqGod - 10);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }
            }

            if (pItem.GetSort() == eItemSort.ITEMSORT_MANTLE)
            {
                uint nArte = pItem.GetHitarte();
                // Only mantle values from 1000 to 1999 are shown, as the remainder; 1250 displays
                // 250.
                if (nArte > 0 && nArte / 1000 == 1)
                {
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30226), nArte % 1000);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }
            }

            //比武力

            if (pItem.GetForceRequired() > 0)
            {
                strColor = "<color=#ffffffff>{0}</color>";
                // The line is white by default and red when the hero's force is below the
                // requirement.
                if (pHero.m_nForce < pItem.GetForceRequired())
                {
                    strColor = "<color=#ff0000ff>{0}</color>";
                }
                string msg = string.Format(ND.GET_STR(30227), pItem.GetForceRequired());
                info += string.Format(strColor, msg);
                info += "\n";
            }

            if (pItem.IsSoulDrug() && pItem.GetSoulValue() > 0)
            {
                info += string.Format(ND.GET_STR(30228), pItem.GetSoulValue());
                info += "\n";
            }

            // Attack-like stats print only when their maximum or value is positive, so zero stats
            // leave no line.
            if (pItem.GetMaxAttack() > 0)
            {
                info += string.Format(ND.GET_STR(30229), pItem.GetMinAttack(), pItem.GetMaxAttack());
                info += "\n";
            }

            if (pItem.GetDefense() > 0)
            {
                info += string.Format(ND.GET_STR(30230), pItem.GetDefense());
                info += "\n";
            }

            if (pItem.GetMaxMagicAttack() > 0)
            {
                info += string.Format(ND.GET_STR(30233), pItem.GetMinMagicAttack(), pItem.GetMaxMagicAttack());
                info += "\n";
            }

            if (pItem.GetMagicDefence() > 0)
            {
                info += string.Format(ND.GET_STR(30232), pItem.GetMagicDefence());
                info += "\n";
            }

            if (pItem.GetLife() > 0)
            {
                info += string.Format(ND.GET_STR(30235), pItem.GetLife());
                info += "\n";
            }

            if (pItem.GetMana() > 0)
            {
                // Mana uses a separate label for items IsNecromancerJieJieUplev accepts.
                if (pItem.IsNecromancerJieJieUplev())
                {
                    info += string.Format(ND.GET_STR(30237), pItem.GetMana());
                    info += "\n";
                }
                else
                {
                    info += string.Format(ND.GET_STR(30236), pItem.GetMana());
                    info += "\n";
                }

            }

            if (pItem.GetDodge() > 0)
            {
                info += string.Format(ND.GET_STR(30234), pItem.GetDodge());
                info += "\n";
            }

            // Mantles are excluded because they already printed their own line above. Values whose
            // quotient by 10000 is 108 (1080000 to 1089999) are also skipped.
            if (pItem.GetHitarte() > 0 && pItem.GetHitarte() / 10000 != 108 && pItem.GetSort() != eItemSort.ITEMSORT_MANTLE)
            {
                info += string.Format(ND.GET_STR(30238), pItem.GetHitarte());
                info += "\n";
            }

            if (pItem.GetAtkRange() > 0)
            {
                info += string.Format(ND.GET_STR(30239), pItem.GetAtkRange());
                info += "\n";
            }

            // Only single-handed weapons whose speed differs from 800 get a line. The shown figure
            // is (800 - speed) / 10: speed 700 gives 10 with label 30240, and speed 900 gives -10
            // with label 30241. A difference under 10, such as 795, gives 0 and uses label 30241.
            if (pItem.GetAttackSpeed() > 0 && pItem.GetSort() == eItemSort.ITEMSORT_WEAPON_SINGLE_HAND && pItem.GetAttackSpeed() != 800)
            {
                int speed = (800 - (int)pItem.GetAttackSpeed()) / 10;
                if (speed > 0)
                {
                    info += string.Format(ND.GET_STR(30240), speed);
                }
                else
                {
                    info += string.Format(ND.GET_STR(30241), speed);
                }
                info += "\n";

            }
            // Durability is shown for non-stackable items other than two-handed weapons, with a
            // limit of at least 100, unless the item has the never-damage status.
            if (!pItem.IsNumberAble() && pItem.GetSort() != eItemSort.ITEMSORT_WEAPON_DOUBLE_HAND && pItem.GetAmountLimit() / 100 > 0 && !pItem.TestStatus(eItemStatus._ITEM_STATUS_NEVER_DAMAGE))
            {
                uint total = pItem.GetAmount();
                uint max = pItem.GetAmountLimit();
                strColor = "<color=#ffffffff>{0}</color>";
                // Colouring applies only below min(max/5, 1000). The purple check runs after the
                // yellow one and overrides it. Example: max 10000, total 800 is under 1000 and
                // under max/10, so purple. Max 3000, total 400 is under 600 but not under 300, so
                // yellow. Total 0 is red.
                if (total < (max / 5 < 1000 ? (max / 5) : 1000))
                {
                    if (total > 0) if (total < max / 5 || max < 1000) strColor = "<color=#f6ff00ff>{0}</color>";
                    if (total > 0) if (total < max / 10 || max < 500) strColor = "<color=#700084ff>{0}</color>";
                    if (total <= 0)
                        strColor = "<color=#ff0000ff>{0}</color>";
                }
                // Both values are divided by 100 with integer division; 3000 and 400 display as 30
                // and 4.
                string msg = string.Format(ND.GET_STR(30242), total / 100, max / 100);
                info += string.Format(strColor, msg);
                info += "\n";
            }

            if (pItem.IsEquipment() || pItem.IsItem(ITEM_TYPE.ITEM_SHOW_FORGE_NAME))
            {
                if (!string.IsNullOrEmpty(pItem.GetItemForgeName()) && !pItem.IsMarryRingItem())
                {
                    info += string.Format(ND.GET_STR(30243), pItem.GetItemForgeName());
                    info += "\n";
                }
            }

            // Blank line separating base stats from the enhancement and bonus lines.
            info += "\n";

            #region 品阶
            //强化等级

            if (pItem.IsEquipment())
            {
                // Trumps always print their addition line, even at zero. Other equipment prints
                // only when the addition is positive.
                if (pItem.IsTrump())
                {
                    strColor = "<color=#ffff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30244), pItem.GetAddition());
                    info += string.Format(strColor, msg);
                    if (pItem.GetAddition() > 0)
                        string.Format(ND.GET_STR(30245), pItem.GetAddition());
                    info += "\n";
                }
                else if (pItem.GetAddition() > 0)
                {
                    strColor = "<color=#ffff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30246), pItem.GetAddition());
                    info += string.Format(strColor, msg);
                    info += "\n";
                }
            }
            if (pItem.IsEquipment() && pItem.GetGodAddition() > 0 && !pItem.IsMarryRingItem())
            {
                strColor = "<color=#ffff00ff>{0}</color>";
                string msg = string.Format(ND.GET_STR(30249), pItem.GetGodAddition());
                info += string.Format(strColor, msg);
                info += "\n";
            }
            uint nExp = 0;
            uint nNextExp = 0;
            // When the item reports god-addition experience, the bar shows the ratio; 30 of 120
            // gives 0.25. Otherwise the bar is hidden.
            if (pItem.GetGodAdditionExp(out nExp, out nNextExp))
            {
                strColor = "<color=#00ff00ff>{0}</color>";
                string msg = string.Format(ND.GET_STR(30250), nExp, nNextExp);
                info += string.Format(strColor, msg);
                info += "\n";
                if (!m_Process.gameObject.activeSelf)
                {
                    m_Process.gameObject.SetActive(true);
                }
                m_Process.value = (float)nExp / (float)nNextExp;
                m_TxtValue.text = string.Format(ND.GET_STR(30284), nExp, nNextExp);
            }
            else
            {
                m_Process.gameObject.SetActive(false);
            }
            //神露显示
            if (pItem.GetTrumpAdditionExp(out nExp, out nNextExp)) 
            {
                strColor = "<color=#00ff00ff>{0}</color>";
                string msg = string.Format(ND.GET_STR(30251), nExp, nNextExp);
                info += string.Format(strColor, msg);
                info += "\n";
            }

            //hp mp 等

            MyGameData.ItemAdditionInfo itemAdditionInfo = default(MyGameData.ItemAdditionInfo);


            // Bonuses are looked up by item type together with the god-addition and addition
            // levels, so they track both enhancement values. Each positive field adds one green
            // line.
            if (GameManager.Instance.myGameData.GetItemAdditionInfo(pItem.m_idItemType, (int)pItem.GetGodAddition(), (int)pItem.GetAddition(), out itemAdditionInfo))
            {
                if (itemAdditionInfo.nLife > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30252), itemAdditionInfo.nLife);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (itemAdditionInfo.nAttackMax > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30253), itemAdditionInfo.nAttackMin, itemAdditionInfo.nAttackMax);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (itemAdditionInfo.nDefense > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30254), itemAdditionInfo.nDefense);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (itemAdditionInfo.nMAttackMax > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30255), itemAdditionInfo.nMAttackMin, itemAdditionInfo.nMAttackMax);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (itemAdditionInfo.nMDef > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30256), itemAdditionInfo.nMDef);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (itemAdditionInfo.nDexterity > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30257), itemAdditionInfo.nDexterity);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (itemAdditionInfo.nDodge > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30258), itemAdditionInfo.nDodge);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                // At most one trump effect line is added, chosen by the item's trump sort.
                if (itemAdditionInfo.nTrumpEffect != 0 && eItemSort.ITEMSORT_TRUMP_INCR_HURT == pItem.GetSort())
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30259), itemAdditionInfo.nTrumpEffect);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }
                else if (itemAdditionInfo.nTrumpEffect != 0 && eItemSort.ITEMSORT_TRUMP_DECR_HURT == pItem.GetSort())
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30260), itemAdditionInfo.nTrumpEffect);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }
                else if (itemAdditionInfo.nTrumpEffect != 0 && eItemSort.ITEMSORT_TRUMP_ADD_BATTLE == pItem.GetSort())
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30261), itemAdditionInfo.nTrumpEffect);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

            }


            //镶嵌宝石，一宝石类型槽，二宝石类型槽

            if (pItem.IsEquipment() && pItem.GetGemAtkType() > 0)
            {
                DataConfig.ItemType gemInfo = ND.GetItemInfoByTypeId(pItem.GetGemAtkType());

                if (null != gemInfo)
                {
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30262), gemInfo.szName);
                    info += string.Format(strColor, msg);
                    info += "\n";
                }
            }

            if (pItem.IsEquipment())
            {
                // A mantle with only its first slot filled shows no gem section. When slot 2 or 3
                // is filled, slot 1 is still counted and listed.
                if (pItem.GetGem2() > 0 || pItem.GetGem3() > 0 || (pItem.GetGem1() > 0 && pItem.GetSort() != eItemSort.ITEMSORT_MANTLE))
                {
                    uint num = 0;
                    num = (pItem.GetGem1() > 0) ? (num + 1) : num;
                    num = (pItem.GetGem2() > 0) ? (num + 1) : num;
                    num = (pItem.GetGem3() > 0) ? (num + 1) : num;
                    strColor = "<color=#ffff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30263), num);
                    info += string.Format(strColor, msg);
                    info += "\n";
                    for (int i = 0; i < 3; i++)
                    {
                        uint type;
                        type = pItem.GetGem(i + 1);
                        if (type != 0)
                        {
                            // A slot value of 255 prints a fixed pair of strings. Any other
                            // nonzero value n maps to type id (n - 1) * 10 + 1038000; n = 3 gives
                            // 1038020. An unknown id prints nothing for that slot.
                            if (255 == type)
                            {
                                strColor = "<color=#0080ffff>{0}</color>";
                                msg = string.Format(ND.GET_STR(30264), i + 1, ND.GET_STR(30265));
                                info += string.Format(strColor, msg);
                                info += "\n";
                            }
                            else
                            {
                                DataConfig.ItemType idGem = ND.GetItemInfoByTypeId((type - 1) * 10 + 1038000);

                                if (idGem != null)
                                {
                                    strColor = "<color=#00ff00ff>{0}</color>";
                                    msg = string.Format(ND.GET_STR(30264), i + 1, idGem.szName);
                                    info += string.Format(strColor, msg);
                                    info += "\n";
                                }
                            }
                        }
                    }
                    // Reset before the third-slot experience query, which is only made for quality
                    // 5 and above.
                    nExp = 0;
                    nNextExp = 0;
                    if (pItem.GetQuality() >= 5 && (pItem.GetGem3Exp(out nExp, out nNextExp)))
                    {
                        strColor = "<color=#00ff00ff>{0}</color>";
                        msg = string.Format(ND.GET_STR(30266), nExp, nNextExp);
                        info += string.Format(strColor, msg);
                        info += "\n";
                    }
                }
            }
            #endregion

            // A temporary Item is created from the spirit type to read its name and bonuses. If
            // Create fails, only the header line is added.
            if (pItem.GetSpiritType() != 0)
            {
                info += ND.GET_STR(40042);
                info += "\n";
                Item pSprit = new Item();
                if (pSprit.Create(0, pItem.GetSpiritType()))
                {
                    string szSpirit = pSprit.m_ItemInfo.szName;
                    szSpirit = pSprit.AddSpiritQualityColor(szSpirit);

                    info += szSpirit;
                    info += "\n";
                    info += string.Format(ND.GET_STR(40046), pSprit.GetSpiritAddBattle());
                    info += "\n";
                    info += string.Format(ND.GET_STR(40047), pSprit.GetSpiritAddPercent());
                    info += "\n";
                }
            }

            // The header is printed when any of the four extra attacks or the special effect is
            // positive; each positive one then adds its own green line.
            if (pItem.GetItemEudmonAttack1() > 0 || pItem.GetItemEudmonAttack2() > 0 || pItem.GetItemEudmonAttack3() > 0
                || pItem.GetItemEudmonAttack4() > 0 || pItem.GetItemSpecialEffect() > 0)
            {
                strColor = "<color=#ffff00ff>{0}</color>";
                info += string.Format(strColor, ND.GET_STR(30267));
                info += "\n";
                if (pItem.GetItemEudmonAttack1() > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30268), pItem.GetItemEudmonAttack1());
                    info += string.Format(strColor, msg);
                    info += "\n";

                }

                if (pItem.GetItemEudmonAttack2() > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30269), pItem.GetItemEudmonAttack2());
                    info += string.Format(strColor, msg);
                    info += "\n";

                }

                if (pItem.GetItemEudmonAttack3() > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30270), pItem.GetItemEudmonAttack3());
                    info += string.Format(strColor, msg);
                    info += "\n";

                }

                if (pItem.GetItemEudmonAttack4() > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30271), pItem.GetItemEudmonAttack4());
                    info += string.Format(strColor, msg);
                    info += "\n";
                }

                if (pItem.GetItemSpecialEffect() > 0)
                {
                    //绿色
                    strColor = "<color=#00ff00ff>{0}</color>";
                    string msg = string.Format(ND.GET_STR(30272), pItem.GetItemSpecialEffect());
                    info += string.Format(strColor, msg);
                    info += "\n";

                }




            }

        }
		
		// The item's own description is appended last, after a blank line, for every item,
		// identified or not.
		info += "\n";
		info += pItem.GetItemInfo();
        // The quality widget is refreshed before the text is assigned.
        m_Quality.FlushItem(pItem);
		m_TxtInfo.text = info;
        FlushTime();
        // Items whose deadline status is DEADLINE_STATUS_NONE hide the timer. FlushTime has
        // still filled in its text.
        if (pItem.GetDeadLineStatus() == ITEM_DEADLINE_STATUS.DEADLINE_STATUS_NONE)
        {
            m_Time.gameObject.SetActive(false);
        }
        else
        {
            m_Time.gameObject.SetActive(true);
        }

        // Sizing runs last because it reads the new text's preferred height and the timer's active
        // state.
        FlushSize ();
    }
    /// <summary>
    /// Looks the id up in the hero's data and shows it with no close callback. A lookup that yields
    /// null hides the tip through the null path above.
    /// </summary>
    public void FlushItem(uint id)
    {
        Item pItem = GameManager.Instance.heroDataPool.GetItem(id);
        FlushItem(pItem, null);
    }
    /// <summary>
    /// A click anywhere on the tip closes it the same way OnClose does.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (null != onCloseAction)
        {
            onCloseAction();
        }
        gameObject.SetActive(false);
    }

    Image imageBg;
	public void BtnCapture(){
		// The current share is set before the capture coroutine starts, and the coroutine is run
		// on this object with the equipment file name.
		TaskShareMgr.Instance.CurrentShare = TaskShareMgr.equipShare;
		StartCoroutine(OffScreenRender.Instance.OnCapture(gameObject,ShareSdkManager.equipFileName,true));
	}
	/// <summary>
	/// Hides the background image and both buttons. Within this class, only FlushItem sets the
	/// share button again, and it hides it.
	/// </summary>
	public void FlushCapture(){
		imageBg.enabled = false;
		m_BtnShare.gameObject.SetActive(false);
		m_BtnReturn.gameObject.SetActive(false);
	}
}

/*
 * Drives a message-composing window whose input is capped at 80 GB2312 bytes and may carry one
 * inline link built from a selected item, pet, enemy or booth. Selections from the child panels
 * reach SelectAction or SetTextAction, which append display text through AddInfoText and record
 * the link in the shared pigeonSend state on the hero data pool. Update mirrors the input into
 * m_TxtCopy whenever the displayed text changes, colouring the link's sign text. BtnSend checks
 * funds, length, link count and level, swaps the sign for a $[...]$ token and asks for
 * confirmation; OnSendPiegon then sends the stored string. Tip text is refreshed on open and when
 * a WndPigeonSend message arrives.
 */
using UnityEngine;
using MyGUI;
using MyGUI.CommonDlg;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine.Events;
using System;
using System.Text;
using UnityEngine.UI;
using Network.StructMsg;
using UnityEngine.EventSystems;

public class WndPigeonSend : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Holds the fully formatted outgoing string built by BtnSend until the confirmation dialog
	/// returns; OnSendPiegon sends exactly this value.
	/// </summary>
	private string m_oldText = string.Empty;

    public MyItemPackage myItemPackage;
    public MyPetPackage myPetPackage;
    public WndEnemy wndEnemy;
    public WndBoothInput wndBoothInput;
    public GUIEmotion wndEmotion;
    public InputField inputField;

    public Text mTxtTip;
    /// <summary>
    /// Last displayed text Update has processed, so the copy is rebuilt only when
    /// textComponent.text differs from it.
    /// </summary>
    private string strTest = "";
    /// <summary>
    /// Count of links added since the last clear; AddInfoText uses it to allow only one link per
    /// message.
    /// </summary>
    private int m_nInfoAmount;

    public ToggleGroup toggles;
    public Toggle togPet;
    public Toggle togItem;
    public Toggle togEnemy;
    public Toggle togBooth;
    public Toggle togEmotion;

    /// <summary>
    /// Read from the GameManager singleton on every access, so it always reflects the current hero
    /// data pool rather than a cached reference.
    /// </summary>
    private PigeonSend pigeonSend
    {
        get
        {
            return Singleton<GameManager>.Instance.heroDataPool.pigeonSend;
        }
    }

	/// <summary>
	/// Wires every child panel's callback to this window before hiding them, so the first selection
	/// already routes here.
	/// </summary>
	public void Awake()
	{
		myItemPackage.onSelectAction = new UnityAction(SelectAction);
		myPetPackage.onSelectAction = new UnityAction(SelectAction);
		wndEnemy.onSelectAction = new UnityAction(SelectAction);
		wndBoothInput.setTextAction = new WndBoothInput.SetTextAction(SetTextAction);
		wndEmotion.delegateAction = new Action<string>(EmotionCallBack);
        wndBoothInput.closeAction = new Action(BoothClose);

        myItemPackage.gameObject.SetActive(false);
        myPetPackage.gameObject.SetActive(false);
        wndEnemy.gameObject.SetActive(false);
        wndBoothInput.gameObject.SetActive(false);
        wndEmotion.gameObject.SetActive(false);
        CloseTogs();
        // Every typed character passes through OnValidateInput, which can drop it.
        inputField.onValidateInput = OnValidateInput;
        m_oldText = string.Empty;

        m_TxtCopy.text = "";

        // Paired with the RemoveListener in OnDestroy so a destroyed window stops receiving
        // refreshes.
        MessageHelper.AddListener<int>(MessageName.WndPigeonSend, FlushNetwork);
	}

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.WndPigeonSend, FlushNetwork);
    }

    /// <summary>
    /// Focusing the input collapses the toggle row and its panels every frame while focused.
    /// </summary>
    public void Update()
    {
        if (inputField.isFocused)
        {
            CloseTogs();
        }

        // Compares against the displayed text rather than inputField.text, so the rebuild also
        // runs when only the visible portion changes.
        if (strTest != inputField.textComponent.text)
        {
            string strSend = "";
            string text = inputField.text;
            strTest = inputField.textComponent.text;

            // The sign text is located in the full text and split into front and behind, and the
            // displayed text is treated as ending with behind.
            SIGN_INFO si = pigeonSend.GetPigeonSignInfo();
            if (si != null)
            {
                int n = text.IndexOf(si.strSign);

                // Without the sign in the text, the displayed text is copied unchanged.
                if (n != -1)
                {
                    string front = text.Substring(0, n);
                    string behind = text.Substring(n + si.strSign.Length);

                    int lenTest = strTest.Length;
                    int lenBehind = behind.Length;
                    // When behind alone is at least as long as the displayed text, no part of the
                    // sign is treated as visible, so nothing is coloured.
                    if (lenBehind >= lenTest)
                    {
						m_TxtCopy.text = strTest;
                        return;
                    }
                    else
                    {
                        int left = lenTest - lenBehind;
                        int lenSign = si.strSign.Length;

                        // Only the tail of the sign is visible. Example: sign "[Sword]" (7),
                        // displayed "rd]ok", behind "ok": left = 3, so "rd]" is coloured and
                        // followed by "ok".
                        if (left <= lenSign)
                        {
                            strSend = si.strSign.Substring(lenSign - left);
                            strTest = strSend;

                            strSend = string.Format("<color=#0099FFFF>{0}</color>", strSend);
                            strSend += behind;
                            strTest += behind;
                        }
                        else
                        {
                            // Sign fully visible plus some of front. Example: front "hi", sign
                            // length 7, behind "ok", displayed length 11: left = 9, beginPos = 2 -
                            // (9 - 7) = 0, giving "hi" + coloured sign + "ok".
                            int beginPos = (front.Length - (left - lenSign));
                            if (beginPos >= 0 && beginPos <= front.Length)
                            {
                                strSend = front.Substring(beginPos);
                            }

                            strTest = strSend;
                            text = string.Format("<color=#0099FFFF>{0}</color>", si.strSign);
                            strSend += text;
                            strTest += si.strSign;
                            strSend += behind;
                            strTest += behind;
                        }
                    }
                    m_TxtCopy.text = strSend;
                }
                else
                {
					m_TxtCopy.text = strTest;
                }
            }
            else
            {
				m_TxtCopy.text = strTest;
            }
        }
    }

    /// <summary>
    /// Hides every child panel and clears the tip; the input keeps its text across reopenings
    /// unless pigeonSend.m_bInit is set.
    /// </summary>
    public void Reset()
    {
        myItemPackage.gameObject.SetActive(false);
        myPetPackage.gameObject.SetActive(false);
        wndEnemy.gameObject.SetActive(false);
        wndBoothInput.gameObject.SetActive(false);
        wndEmotion.gameObject.SetActive(false);
        mTxtTip.text = "";

        // The flag is consumed here, so the input is cleared only once per time it is set.
        if (pigeonSend.m_bInit)
        {
            inputField.text = "";
            pigeonSend.m_bInit = false;
        }
        
        inputField.ActivateInputField();
    }

    private void BoothClose()
    {
        inputField.ActivateInputField();
    }

    /// <summary>
    /// The pet toggle's visibility stands for the whole row: if it is already hidden the method
    /// returns without touching the other toggles.
    /// </summary>
    private void CloseTogs()
    {
        // All five child panels are hidden along with the row.
        if (togPet.gameObject.activeSelf)
        {
            togPet.gameObject.SetActive(false);
            myItemPackage.gameObject.SetActive(false);
            myPetPackage.gameObject.SetActive(false);
            wndEnemy.gameObject.SetActive(false);
            wndBoothInput.gameObject.SetActive(false);
            wndEmotion.gameObject.SetActive(false);
        }
        else
            return;

        if (togItem.gameObject.activeSelf)
        {
            togItem.gameObject.SetActive(false);
        }
        if (togEnemy.gameObject.activeSelf)
        {
            togEnemy.gameObject.SetActive(false);
        }
        if (togBooth.gameObject.activeSelf)
        {
            togBooth.gameObject.SetActive(false);
        }

        if (togEmotion.gameObject.activeSelf)
        {
            togEmotion.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Mirror of CloseTogs: returns early if the pet toggle is already shown; otherwise it resets
    /// the toggle states so Pet is on and opens the pet panel before showing the rest.
    /// </summary>
    public void OpenTogs()
    {
        if (!togPet.gameObject.activeSelf)
        {
            togPet.gameObject.SetActive(true);
            ResetTogs();
            OpenPet(togPet.isOn);
        }
        else
            return;

        if (!togItem.gameObject.activeSelf)
        {
            togItem.gameObject.SetActive(true);
        }
        if (!togEnemy.gameObject.activeSelf)
        {
            togEnemy.gameObject.SetActive(true);
        }
        if (!togBooth.gameObject.activeSelf)
        {
            togBooth.gameObject.SetActive(true);
        }
        if (!togEmotion.gameObject.activeSelf)
        {
            togEmotion.gameObject.SetActive(true);
        }
    }

    private void ResetTogs()
    {
        togPet.isOn = true;
        togItem.isOn = false;
        togEnemy.isOn = false;
        togBooth.isOn = false;
        togEmotion.isOn = false;
    }

    /// <summary>
    /// Activates the window if needed, then resets the panels and refreshes every child's data and
    /// the cost tip.
    /// </summary>
    public void OpenDialg()
    {
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }

        Reset();
        Flush();
    }

    public void CloseDialg()
    {
        if (gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each child panel is refreshed only if assigned; FlushCur runs last to update the tip.
    /// </summary>
    private void Flush()
    {
        if (myItemPackage != null)
        {
            myItemPackage.Flush();
        }
        if (myPetPackage != null)
        {
            myPetPackage.Flush();
        }
        if (wndEnemy != null)
        {
            wndEnemy.Flush();
        }
        if (wndBoothInput != null)
        {
            wndBoothInput.Flush();
        }
        
        FlushCur();
    }

    /// <summary>
    /// Handles a selection from whichever of the item, pet or enemy panels is active; each
    /// successful pick appends a link, hides that panel and returns focus to the input.
    /// </summary>
    private void SelectAction()
    {
        if (myItemPackage.gameObject.activeInHierarchy)
        {
            Item currItem = myItemPackage.GetCurrentItem();
            if (currItem != null)
            {
                int color = 0xffffff;
                string str = "";
                // Identified equipment is labelled with its quality name, god addition text and
                // "(+n)"; an addition of 3 appends "(+3)". Anything else uses MonsterName with the
                // default white colour.
                if (!currItem.TestStatus(eItemStatus._ITEM_STATUS_NOT_IDENT) && currItem.IsEquipment())
                {
                    str = currItem.GetQualityName(true);
					color = currItem.GetQualityColoValuer(currItem.GetQuality());

					if(currItem.GetGodAddition() > 0)
					{
						string godAddition = currItem.GetGodAdditionStr();
						str += godAddition;
					}

					// Skipped when the addition is zero, so no "(+0)" appears.
					if(currItem.GetAddition() > 0)
					{
						string addition = string.Format("(+{0})",currItem.GetAddition());
						str += addition;
					}
						
                }
                else
                {
                    str = currItem.MonsterName;
                }

                // Both kinds of item get the same extra suffix appended to the label.
                if (currItem.IsSystemPresent() || currItem.IsCreditBuyItem())
                {
                    str += ND.GET_STR(ECommon.ECommon_Pigeon_Send_Bind);
                }
                if (AddInfoText(str))
                {
                    pigeonSend.AddPigeonSignInfo(PIGEON_MSG_INFO_TYPE.PIGEON_ITEM_INFO, (int)currItem.m_id, str, color);
                }
                myItemPackage.gameObject.SetActive(false);
                inputField.ActivateInputField();
            }
        }

        if (myPetPackage.gameObject.activeInHierarchy)
        {
            Item petItem = myPetPackage.GetCurrentItem();
            if (petItem != null)
            {
                int color = 0xffffff;
                string str = "";
				string strRank = "";

                // Only DynamicRank 1 changes the colour and adds a rank suffix inside the
                // parentheses; other ranks produce "Name(QualityLev)".
                if (petItem.DynamicRank == 1)
                {
					color = 0xFFC71A;
					strRank = ND.GET_STR(ECommon.ECommon_Pigeon_Send_Bind_1);
                }
				str = string.Format("{0}({1}{2})", petItem.GetMonsterName(), petItem.GetMonsterQualityLevName(),strRank);

                if (AddInfoText(str))
                {
					pigeonSend.AddPigeonSignInfo(PIGEON_MSG_INFO_TYPE.PIGEON_MONSTER_INFO, (int)petItem.m_id, str, color);
                }
                myPetPackage.gameObject.SetActive(false);
                inputField.ActivateInputField();
            }
        }

        if (wndEnemy.gameObject.activeInHierarchy)
        {
            SocialDataBase enemyData = wndEnemy.GetCurrent();
            if (enemyData != null)
            {
                int color = 0xff0000;
                string str = enemyData.szName;
				if (AddInfoText(str))
				{
					pigeonSend.AddPigeonSignInfo(PIGEON_MSG_INFO_TYPE.PIGEON_ENEMY_INFO, (int)enemyData.id, enemyData.szName, color);
				}
                wndEnemy.gameObject.SetActive(false);
                inputField.ActivateInputField();
            }
        }
    }

    /// <summary>
    /// Emotion text goes straight into the input without creating a link, so it does not count
    /// toward m_nInfoAmount.
    /// </summary>
    public void EmotionCallBack(string text)
    {
		byte[] aCopyBytes = Encoding.GetEncoding("GB2312").GetBytes(text);
		byte[] aInputBytes = Encoding.GetEncoding("GB2312").GetBytes(inputField.text);
		int lenAdd = aCopyBytes.Length;
		int len = aInputBytes.Length;
		// The limit counts GB2312 bytes, not characters: the existing text and the addition
		// together must fit in 80.
		if(lenAdd + len <= 80)
		{
			inputField.text += text;
	        inputField.ActivateInputField();
			return;
		}
		

		ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_6);
    }

    /// <summary>
    /// Receives a booth number typed in the booth panel; empty text and values outside 0 to 98 are
    /// rejected with a message.
    /// </summary>
    public void SetTextAction(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
			ND.AddMsg3(ECommon.ECommon_boothnumnull);
            return;
        }

        int nBoothIndex = Convert.ToInt32(text);
		// The range 0 to 98 is checked before the lookup; a number in range with no navigate info
		// adds nothing but still refocuses the input.
		if(nBoothIndex <0 || nBoothIndex > 98)
		{
			ND.AddMsg3(ECommon.ECommon_boothnuminvalid);
			return;
		}
        MyGameData.BoothNavigateInfo boothData = Singleton<GameManager>.Instance.myGameData.GetBoothNavigateInfoByIndex(nBoothIndex);
        if (boothData != null)
        {
			int color = 0xffffff;
            string str = string.Format(ND.GET_STR(ECommon.ECommon_Booth_PigeonSend), nBoothIndex);
			if (AddInfoText(str))
			{
				pigeonSend.AddPigeonSignInfo(PIGEON_MSG_INFO_TYPE.PIGEON_BOOTH_INFO, nBoothIndex, str, color);
			}
        }

        inputField.ActivateInputField();
    }

    /// <summary>
    /// The toggle handlers act only when their toggle turns on; the toggle that turns off does
    /// nothing, so the newly selected toggle decides which panel shows.
    /// </summary>
    public void OpenPet(bool bOn)
    {
        if (bOn)
        {
            myItemPackage.gameObject.SetActive(false);
            myPetPackage.gameObject.SetActive(true);
            wndEnemy.gameObject.SetActive(false);
            wndBoothInput.gameObject.SetActive(false);
            wndEmotion.gameObject.SetActive(false);
            Flush();
        }
    }

    public void OpenItem(bool bOn)
    {
        if (bOn)
        {
            myItemPackage.gameObject.SetActive(true);
            myPetPackage.gameObject.SetActive(false);
            wndEnemy.gameObject.SetActive(false);
            wndBoothInput.gameObject.SetActive(false);
            wndEmotion.gameObject.SetActive(false);
            Flush();
        }
    }

    public void OpenEnemy(bool bOn)
    {
        if (bOn)
        {
            myItemPackage.gameObject.SetActive(false);
            myPetPackage.gameObject.SetActive(false);
            wndEnemy.gameObject.SetActive(true);
            wndBoothInput.gameObject.SetActive(false);
            wndEmotion.gameObject.SetActive(false);
            Flush();
        }
    }

    public void OpenBooth(bool bOn)
    {
        if (bOn)
        {
            myItemPackage.gameObject.SetActive(false);
            myPetPackage.gameObject.SetActive(false);
            wndEnemy.gameObject.SetActive(false);
            wndBoothInput.gameObject.SetActive(true);
            wndEmotion.gameObject.SetActive(false);
            Flush();
        }
    }

    public void OpenEmotion(bool bOn)
    {
        if (bOn)
        {
            myItemPackage.gameObject.SetActive(false);
            myPetPackage.gameObject.SetActive(false);
            wndEnemy.gameObject.SetActive(false);
            wndBoothInput.gameObject.SetActive(false);
            wndEmotion.gameObject.SetActive(true);
            Flush();
        }
    }

    /// <summary>
    /// Returning '\0' tells InputField to discard the typed character.
    /// </summary>
    private char OnValidateInput(string text, int charIndex, char addedChar)
    {
        // Characters for which ChatLogic.isEmojiCharacter returns false are dropped here, before
        // the length check.
        if (!ChatLogic.isEmojiCharacter(addedChar))
        {
            return '\0';
        }

        // Measures the text before the new character, so input stops once the existing text
        // reaches 80 GB2312 bytes.
        if (Encoding.GetEncoding("GB2312").GetBytes(text).Length >= 80)
        {
             ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_6);
            return '\0';
        }

        return addedChar;
    }

    /// <summary>
    /// Appends link text to the input and returns true only when it was added; callers record the
    /// link in pigeonSend only on true.
    /// </summary>
    private bool AddInfoText(string pszInfo)
    {
        string text = inputField.text;

        // A second link is refused unless the stored sign no longer appears in the text, meaning
        // the earlier link was deleted; then the count and pigeonSend are cleared first. With no
        // stored sign, a nonzero count still refuses.
        if (m_nInfoAmount > 0)
        {
            bool bExit = false;
            SIGN_INFO si = pigeonSend.GetPigeonSignInfo();
            if (si != null)
            {
                if (text.IndexOf(si.strSign) == -1)
                {
                    m_nInfoAmount = 0;
                    pigeonSend.Clear();
                    bExit = true;
                }
            }
            if (!bExit)
            {
                ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_7);
                return false;
            }
        }
        
        
        byte[] dst;
        byte[] aStrBytes = Encoding.GetEncoding("GB2312").GetBytes(text);
        dst = Encoding.GetEncoding("GB2312").GetBytes(pszInfo);

        int lenStr = aStrBytes.Length;
        int lenInfo = dst.Length;
        // Example: 70 bytes of text plus a 12-byte label gives 82, which is refused with the
        // length message.
        if (lenStr + lenInfo <= 80)
        {
            m_nInfoAmount++;
            inputField.text = text + pszInfo;
            return true;
        }

        ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_6);
        return false;
        
    }

    /// <summary>
    /// Returns false when the sign text appears at least twice, found by searching again in the
    /// substring after the first match.
    /// </summary>
    private bool CheckMsgInfo(string strMsg)
    {
        SIGN_INFO si = pigeonSend.GetPigeonSignInfo();
        if (si != null)
        {
            int k = strMsg.IndexOf(si.strSign);
            if (k != -1)
            {
                k = strMsg.Substring(k + si.strSign.Length).IndexOf(si.strSign);
                if (k != -1)
                {
                    ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_7);
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Runs the funds, empty, byte-length and duplicate-link checks in order, builds the outgoing
    /// and preview strings, then checks the level before showing the confirmation dialog.
    /// </summary>
    public void BtnSend()
    {
        HeroData player = Singleton<GameManager>.Instance.heroDataPool;

        // Below VIP 4 with no free sends: refused if there are no token sends and EMoney is under
        // 5, or if both EMoney and TokenMoney are under 5.
        if (player.HeroUserInfo.dwVipLevel < 4)
        {
            if (player.pigeonSend.GetVipFreePigeonTimes() <= 0)
            {
                if (player.pigeonSend.GetPigeonTimesByToken() <= 0 && player.m_EMoney < 5)
                {
                    ND.AddMsg3(ECommon.ECommon_Pigeon_NotSufficientFunds);
                    return;
                }
                else if (player.m_EMoney < 5 && player.m_TokenMoney < 5)
                {
                    ND.AddMsg3(ECommon.ECommon_Pigeon_NotSufficientFunds);
                    return;
                }
            }
        }
        else
        {
            // At VIP 4 or above, refused only when free sends are used up and both balances are
            // under 5.
            if (player.pigeonSend.GetVipFreePigeonTimes() <= 0 && player.m_EMoney < 5 && player.m_TokenMoney < 5)
            {
                ND.AddMsg3(ECommon.ECommon_Pigeon_NotSufficientFunds);
                return;
            }
        }

        string text = this.inputField.text;
        string strBak = "";
        if (text.Length <= 0)
        {
            ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_5);
            return;
        }

        byte[] aStrBytes = Encoding.GetEncoding("GB2312").GetBytes(text);
        if (aStrBytes.Length > 80)
        {
            ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_6);
            return;
        }

        if (!CheckMsgInfo(text))
        {
            return;
        }

        string strOut = "";
        SIGN_INFO si = pigeonSend.GetPigeonSignInfo();
        if (si != null)
        {
            // The sign is replaced in strOut by a $[type data colour sign]$ token for sending and
            // in strBak by the blue coloured sign for the preview.
            int k = text.IndexOf(si.strSign);
            if (k != -1)
            {
                string front = text.Substring(0, k);
                string behind = text.Substring(k + si.strSign.Length);
                strOut = front;
                strBak = front;
                int colorNum = pigeonSend.GetPigeonLinkColorType(si.dwColor);
                // Only the first occurrence is replaced; CheckMsgInfo has already refused text
                // containing the sign twice.
                text = string.Format("$[{0} {1} {2} {3}]$", (int)si.nType, si.dwData, colorNum, si.strSign);
                strOut += text;

                strBak += string.Format("<color=#0099FFFF>{0}</color>", si.strSign);

                strOut += behind;
                strBak += behind;
            }
            else
            {
                strOut = text;
                strBak = text;
            }
        }
        else
        {
            strOut = text;
            strBak = text;
        }

        // The level check comes after the text checks, so a player below level 50 sees this
        // message only for text that would otherwise be sendable.
        if (player.HeroUserInfo.ucLevel < 50)
        {
            ND.AddMsg3(ECommon.ECommon_Pigeon_Send_Bind_8);
            return;
        }
        else
        {
            string strTip = strBak;
            strTip += "\n\n";
            if (player.pigeonSend.GetVipFreePigeonTimes() > 0)
            {
                strTip += ND.GET_STR(ECommon.ECommon_isUseFreetimes);
            }
            else if (player.pigeonSend.GetPigeonTimesByToken() > 0 && player.m_TokenMoney >= 5)
            {
                strTip += ND.GET_STR(ECommon.ECommon_isUseToken);
            }
            else
            {
                strTip += ND.GET_STR(ECommon.ECommon_isSendPigeon);
            }

            // The hero's user id is prefixed in <[...]> form and the result kept in m_oldText for
            // OnSendPiegon.
            string sz = string.Format("<[{0}]> {1}", player.HeroUserId, strOut);
            m_oldText = sz;
            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strTip, OnSendPiegon, ND.GET_STR(ECommon.ECommon_Tip), ND.GET_STR(ECommon.Button_SureButton), ND.GET_STR(ECommon.Button_CancelButton));
        }
    }

    /// <summary>
    /// Only Ok sends m_oldText and clears the input; any other result keeps the text for editing.
    /// </summary>
    void OnSendPiegon(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        switch (enumResult)
        {
            case GuiCommonDlg.EnumCommonDlgResult.Ok:
                Network.StructMsg.MsgName.SendPigeon(m_oldText);
                inputField.text = "";
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Message-driven refresh of the cost tip, ignored while the window is inactive.
    /// </summary>
    public void FlushNetwork(int nType)
    {
        if (!gameObject.activeSelf)
            return;

        FlushCur();
    }

    /// <summary>
    /// Below VIP 4 the tip is formatted with the remaining token send count; at VIP 4 or above a
    /// fixed string is shown.
    /// </summary>
    private void FlushCur()
    {
        HeroData player = Singleton<GameManager>.Instance.heroDataPool;

        if (player.HeroUserInfo.dwVipLevel < 4)
        {
            mTxtTip.text = string.Format(ND.GET_STR(EChatLogic.Tip_Cost_Pigeon), player.pigeonSend.GetPigeonTimesByToken());
        }
        else
        {
            mTxtTip.text = ND.GET_STR(EChatLogic.Tip_Cost_Vip_Pigeon);
        }
    }

#region curText
    public Text m_TxtCopy;

    /// <summary>
    /// A click on this window closes the emotion panel if it is open.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
	{
        if (wndEmotion.gameObject.activeSelf)
        {
            wndEmotion.gameObject.SetActive(false);
        }
    }
#endregion
}

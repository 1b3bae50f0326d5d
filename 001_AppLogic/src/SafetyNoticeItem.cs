/*
 * Drives one row of a scrolling safety notice list, showing either a notice or a date separator
 * depending on the entry that AppManager's shared safetyNoticeData returns for this row's index.
 * ScrollCellIndex stores the index and calls Flush. Flush reads the entry, picks the row kind, and
 * calls FlushState to enable one widget set and set the row height. For a notice row, the notice's
 * stored state picks the read or unread panel, and its type picks the strings shown. Clicking an
 * unread notice row marks it, redraws, refreshes the main top panel and opens the detail dialog.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using CppMsg;
using UnityEngine.UI;
using Base;
using AppLogic;

/// <summary>
/// SafetyNoticeItem
/// </summary>
public class SafetyNoticeItem : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Widgets of the read layout. Flush writes the title, body and time here for every notice row,
    /// and the _UnRead fields below take copies for the unread layout.
    /// </summary>
    public Text mTitle;
    public Text mText;
    public Text mTimeTitle;
    public Image mTextIco;

    /// <summary>
    /// FlushState enables this label only for separator rows, the reverse of the notice widgets.
    /// </summary>
    public Text TimeSplite;

    /// <summary>
    /// Type icons: the safety icon is shown for notices whose NewNotice is not Simple, and the
    /// general icon for Simple ones.
    /// </summary>
    public Image mImgSafety;
    public Image mImgGeneral;

    /// <summary>
    /// Unread-layout copies. Flush fills their title and body from mTitle and mText only while the
    /// notice is unread, but it writes the time field in either state.
    /// </summary>
    public Text mTitle_UnRead;
    public Text mText_UnRead;
    public Text mTimeTitle_UnRead;
    public Image mTextIco_UnRead;

    public Text TimeSplite_UnRead;

    public Image mImgSafety_UnRead;
    public Image mImgGeneral_UnRead;

    /// <summary>
    /// Containers of the two layouts. Flush activates exactly one of them for each notice row, and
    /// separator rows always use the unread container.
    /// </summary>
    public Transform tfReadPanel;
    public Transform tfUnReadPanel;

    #region Unity Message
    /// <summary>
    /// Caches components from the same GameObject. Any of them may be missing, so FlushState checks
    /// each for null before use.
    /// </summary>
    public void Awake()
    {
        selectable = GetComponent<Selectable>();
        element = GetComponent<LayoutElement>();
        selectImage = GetComponent<Image>();

    }

	/// <summary>
	/// Handles a click on the row. Only notice rows react; they open the detail dialog, and an
	/// unread notice is first marked through the shared data object.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
        Debug.Log(mIndex);
        // The entry is read again at click time rather than kept from the last Flush, so the click
        // acts on whatever the data object now holds at mIndex.
        TimeAndData item = Singleton<AppManager>.Instance.safetyNoticeData.GetStateByIndex(mIndex);
        // Only notice rows (state 0) react. Separator rows fall through, and FlushState also makes
        // their Selectable non-interactable.
        if (item.state == 0)
        {
            if (mbRead == false)
            {
                // The state change is keyed by the notice timestamp, not by mIndex. Flush runs
                // after this call so that mbRead and the panels are re-read from the notice, and
                // the top panel's notice indicator is refreshed last.
                Singleton<AppManager>.Instance.safetyNoticeData.ModifyStateByIndex(item.timeStamp);
                Flush();
                AppLogic.MainScene.Common.GuiMainTopPanel.FlashNoticeState();
            }

            // The dialog receives the timestamp as its only string argument, so it finds the
            // notice by that value. Read rows open it too, without being marked again.
            CppMsgStrInfo dlg = new CppMsgStrInfo();
            dlg.infos.Add(item.timeStamp.ToString());
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg, dlg, AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, false);
        }
        
    }

	/// <summary>
	/// Binds this cell to a data index and redraws it. For example, index 5 names the GameObject
	/// "Cell 5". This is the only place here that changes mIndex, so a reused cell shows new
	/// content only after this runs.
	/// </summary>
	private void ScrollCellIndex(int idx)
	{
		mIndex = idx;
        string name = "Cell " + idx.ToString();
		this.gameObject.name = name;

        Flush();
 
    }

    /// <summary>
    /// Redraws the row from the entry at mIndex. State 0 builds a notice row from the matching
    /// SafetyNotice; any other state builds a date separator from the entry's timestamp.
    /// </summary>
    public void Flush()
    {
        TimeAndData item = Singleton<AppManager>.Instance.safetyNoticeData.GetStateByIndex(mIndex);

        string strInfo;
        if (item.state == 0)
        {
            // Enables the notice widgets and sets the taller notice height before any content is
            // written.
            FlushState(false);
            SafetyNotice safe = Singleton<AppManager>.Instance.safetyNoticeData.GetSafetyNoticebByIndex(item.timeStamp);
            // If no notice matches the timestamp, nothing below runs and the row keeps whatever
            // text and panel state it already had.
            if (safe != null)
            {
                // A State that is neither UnRead nor ReadEd leaves mbRead unchanged. It then keeps
                // the value from this cell's previous notice, or false on first use.
                if (safe.State == (byte)EnumSafetyNoticeState.SafetyNoticeState_UnRead)
                {
                    mbRead = false;
                }
                else
                {
                    if (safe.State == (byte)EnumSafetyNoticeState.SafetyNoticeState_ReadEd)
                    {
                        mbRead = true;
                    }
                }
                // Both panels are toggled together, so exactly one of them is active for a notice
                // row.
                tfReadPanel.gameObject.SetActive(mbRead);
                tfUnReadPanel.gameObject.SetActive(!mbRead);

                // Non-Simple notices build their text from string-table templates chosen by
                // NotifyType. Simple notices use the title and content carried on the notice
                // itself.
                if (safe.NewNotice != (byte)EnumSafetyNoticNew.SafetyNoticeNew_Simple)
                {
                    // Shows only the 24-hour hour and minute. For example, a stamp at 9:05 in the
                    // evening shows 21:05.
                    DateTime d = TimeStamp.StampToDateTime(safe.TimeStamp);
                    String time = d.ToString("HH:mm");
                    mTimeTitle.text = time;
                    mTimeTitle_UnRead.text = time;

                    // strInfo stays empty, so the first placeholder of each title template, if it
                    // has one, is filled with an empty string.
                    strInfo = "";

                    mImgSafety.gameObject.SetActive(true);
                    mImgSafety_UnRead.gameObject.SetActive(true);
                    mImgGeneral.gameObject.SetActive(false);
                    mImgGeneral_UnRead.gameObject.SetActive(false);

                    // A NotifyType value with no case below leaves mTitle and mText as they were
                    // from this cell's previous content.
                    SafetyNoticeType type = (SafetyNoticeType)safe.NotifyType;

                    switch (type)
                    {
                        case SafetyNoticeType.NotifyType_Offline:
                            {
                                // Each case picks a title id from a read/unread pair (an unread
                                // offline notice uses 30045, a read one 30040) and a body id that
                                // does not depend on read state. The body is formatted with the
                                // passport from PassportInfoMgr.TransForShow and/or safe.Param, as
                                // each case passes them.
                                int Id = mbRead ? 30040 : 30045;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30016), safe.Param);
                            }
                            break;
                        case SafetyNoticeType.NotifyType_Bind:
                            {
                                // Bind, UBind, Replay and UnbindFromWeb share the 30041/30046
                                // title pair. Bind and Replay also share body 30018, and UBind and
                                // UnbindFromWeb share body 30020, each with both passport and
                                // Param.
                                int Id = mbRead ? 30041 : 30046;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport), safe.Param);
                            }
                            break;
                        case SafetyNoticeType.NotifyType_UBind:
                            {
                                int Id = mbRead ? 30041 : 30046;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport), safe.Param);
                            }
                            break;
                        case SafetyNoticeType.NotifyType_lockGame:
                            {
                                // The four lock and unlock cases and AutoUnlockGame share the
                                // 30043/30048 title pair and differ only in body id. Each body
                                // gets only the passport.
                                int Id = mbRead ? 30043 : 30048;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30031), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_lockLogin:
                            {
                                int Id = mbRead ? 30043 : 30048;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30032), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_UnlockGame:
                            {
                                int Id = mbRead ? 30043 : 30048;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30033), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_UnlockLogin:
                            {
                                int Id = mbRead ? 30043 : 30048;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30034), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_Replay:
                            {
                                int Id = mbRead ? 30041 : 30046;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport), safe.Param);
                            }
                            break;
                        case SafetyNoticeType.NotifyType_SetEmail:
                            {
                                // The email, question and secure-phone cases share the 30042/30047
                                // title pair. Only ChangeSecurePhone formats its body with
                                // safe.Param instead of the passport.
                                int Id = mbRead ? 30042 : 30047;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30022), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_SetQuestion:
                            {
                                int Id = mbRead ? 30042 : 30047;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30023), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ChangeSecurePhoneApplay:
                            {
                                int Id = mbRead ? 30042 : 30047;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30024), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ChangeSecurePhone:
                            {
                                int Id = mbRead ? 30042 : 30047;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30025), safe.Param);
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ChangeEmail:
                            {
                                int Id = mbRead ? 30042 : 30047;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30026), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ChangeQuetion:
                            {
                                int Id = mbRead ? 30042 : 30047;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30027), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ChangePassword:
                            {
                                // ChangePassword alone uses the 30044/30049 title pair.
                                int Id = mbRead ? 30044 : 30049;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30028), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_AutoUnlockGame:
                            {
                                int Id = mbRead ? 30043 : 30048;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30030), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_UnbindFromWeb:
                            {
                                int Id = mbRead ? 30041 : 30046;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport), safe.Param);
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ForgetPwdAppeal:
                            {
                                // From here on, the appeal and reset cases use the single title id
                                // 30510 whatever the read state, with bodies 30500 through 30509
                                // in case order.
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30500), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ResetBelongAttr:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30501), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ResetAdultAttr:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30502), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ResetPayPwd:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30503), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_ClearStorageLockAppeal:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30504), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_UnfreezeRole:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30505), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_LostEquipAppeal:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30506), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_GetBackEquipAppeal:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30507), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_BanRoleAppeal:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30508), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;
                        case SafetyNoticeType.NotifyType_UnbanRoleAppeal:
                            {
                                int Id = 30510;
                                mTitle.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)Id), strInfo);
                                mText.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30509), AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(safe.Passport));
                            }
                            break;

                    }
                }
                else
                {
                    // Simple notices switch to the general icon and assign the title and content
                    // directly, without string.Format, so any braces in them are shown as they
                    // are.
                    mImgSafety.gameObject.SetActive(false);
                    mImgSafety_UnRead.gameObject.SetActive(false);
                    mImgGeneral.gameObject.SetActive(true);
                    mImgGeneral_UnRead.gameObject.SetActive(true);

                    DateTime d = TimeStamp.StampToDateTime(safe.TimeStamp);
                    String time = d.ToString("HH:mm");
                    mTimeTitle.text = time;
                    mTimeTitle_UnRead.text = time;

                    mTitle.text = safe.title;
                    mText.text = safe.content;
                }

                // Read rows leave the unread texts alone; those are rewritten the next time this
                // cell draws an unread notice.
                if (mbRead == false)
                {
                    mTitle_UnRead.text = mTitle.text;
                    mText_UnRead.text = mText.text;
                }
            }
           
        }
        else 
        {
            // Separator rows always use the unread container, whatever mbRead holds, and
            // FlushState(true) disables every notice widget.
            tfReadPanel.gameObject.SetActive(false);
            tfUnReadPanel.gameObject.SetActive(true);

            FlushState(true);

            // Only the date parts are compared, so a stamp at any time during the same calendar
            // day as DateTime.Now counts as today.
            DateTime ttmTime = TimeStamp.StampToDateTime(item.timeStamp.ToString());
            DateTime ttmTimeDay = ttmTime.Date;
            if (ttmTimeDay == DateTime.Now.Date)
            {
                TimeSplite_UnRead.text = "今天";
                // Returns early so that neither the previous-day label nor the date format below
                // overwrites the current-day label.
                return;
            }

            // The day before today. For example, shortly after midnight a stamp from late the
            // previous evening still gets this label, because only dates are compared.
            DateTime lessOneDay = DateTime.Now.Date;
            lessOneDay = lessOneDay.AddDays(-1);
            if (lessOneDay.Date == ttmTime.Date)
            {
                TimeSplite_UnRead.text = "昨天";
            }
            else
            {
                // Older dates use year/month/day without zero padding and with a trailing space.
                // The stamp is converted again here instead of reusing ttmTime.
                TimeSplite_UnRead.text = TimeStamp.StampToDateTime(item.timeStamp.ToString()).ToString("yyyy/M/d ");
            }
        }
    }

    /// <summary>
    /// Switches the row between separator mode (true) and notice mode (false). It sets the enabled
    /// flag on components in both layouts alike, so the active panel alone decides which set is
    /// visible. The same flag also sets clickability, the background image and the row height.
    /// </summary>
    private void FlushState( bool bTimeSplit )
    {
        mTitle.enabled = !bTimeSplit;
        mText.enabled = !bTimeSplit;
        mTimeTitle.enabled = !bTimeSplit;
        mTextIco.enabled = !bTimeSplit;

        mImgSafety.enabled = !bTimeSplit;
        mImgGeneral.enabled = !bTimeSplit;

        TimeSplite.enabled = bTimeSplit;

        mTitle_UnRead.enabled = !bTimeSplit;
        mText_UnRead.enabled = !bTimeSplit;
        mTimeTitle_UnRead.enabled = !bTimeSplit;
        mTextIco_UnRead.enabled = !bTimeSplit;

        mImgSafety_UnRead.enabled = !bTimeSplit;
        mImgGeneral_UnRead.enabled = !bTimeSplit;

        TimeSplite_UnRead.enabled = bTimeSplit;

        // Each cached component is optional. A missing one is skipped, and the row keeps its
        // prefab settings for that part.
        if (selectable != null)
        {
            selectable.interactable = !bTimeSplit;
        }
        if (selectImage != null)
        {
            selectImage.enabled = !bTimeSplit;
        }
        if (element != null)
        {
            // Separator rows get a preferred height of 74 and notice rows 134, so a layout group
            // sizes the two kinds differently. Without a LayoutElement, the height is not set
            // here.
            if (bTimeSplit)
            {
                element.preferredHeight = 74;
            }
            else
            {
                element.preferredHeight = 134;
            }
        }
    }

    #endregion

    #region member
    /// <summary>
    /// Cached in Awake and possibly null, so every use is guarded.
    /// </summary>
    private Selectable selectable;
    private LayoutElement element;
    private Image selectImage;

    /// <summary>
    /// Data index set by ScrollCellIndex. It starts at 0, so a cell flushed or clicked before
    /// binding reads the first entry.
    /// </summary>
    private int mIndex = 0;
    /// <summary>
    /// Read flag from the last Flush of a notice row. OnPointerClick relies on it to decide whether
    /// to mark the notice, so it must be current before a click.
    /// </summary>
    private bool mbRead;
    #endregion
}

/*
 * Fills a dialog with one stored safety notice and keeps the detail panel's height matched to its
 * text. The notice is chosen by an index that arrives as the only entry of the init message. Init
 * looks the notice up in the app manager's safety notice data and may update its state there. It
 * then uses one of two layouts: a new-style notice shown as one formatted body and its own title,
 * or a typed notice whose title, account label, account and detail text come from numbered string
 * entries chosen by the notice type. Init and OnUpdate share the cached LayoutElement, so OnUpdate
 * needs Init to have run first.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A GUIBaseWindow whose content is set only by its Init override. None of the public fields is
/// assigned in this class, and all are used without null checks, so each must be set before Init or
/// OnUpdate runs.
/// </summary>
public class NoticeInfoDlg : GUIBaseWindow
{
    /// <summary>
    /// Shown for new-style notices and for every listed notice type except the offline one. Hidden
    /// at the start of each Init that gets exactly one info entry.
    /// </summary>
    public UnityEngine.UI.Image ImgmyIco;
    /// <summary>
    /// Shown only for the offline notice type. A single Init never leaves both this icon and
    /// ImgmyIco visible.
    /// </summary>
    public UnityEngine.UI.Image ImgPhoneIco;

    /// <summary>
    /// Gets the notice's own title for new-style notices. Otherwise it gets a title entry picked by
    /// type, and several types share the same entry.
    /// </summary>
    public UnityEngine.UI.Text TxtTitle;
    /// <summary>
    /// In every typed branch, receives the notice's passport as converted by TransForShow.
    /// </summary>
    public UnityEngine.UI.Text TxtAccount;

    /// <summary>
    /// Label shown before the account. It is entry 30035 for the offline type, 30511 for the two
    /// equipment appeal types and 30038 for every other listed type.
    /// </summary>
    public UnityEngine.UI.Text TxtAccountTitle;
    /// <summary>
    /// Written only on the typed path, from the notice time stamp. New-style notices leave it
    /// unchanged.
    /// </summary>
    public UnityEngine.UI.Text TxtTime;
    /// <summary>
    /// Detail text of typed notices. Its preferred height sets panelInfo's height in both Init and
    /// OnUpdate.
    /// </summary>
    public UnityEngine.UI.Text TxtInfo;
    /// <summary>
    /// Body of new-style notices. It is cleared whenever a typed notice is shown, so old content
    /// does not stay inside the hidden panel.
    /// </summary>
    public UnityEngine.UI.Text TxtNewText;
    /// <summary>
    /// Container for typed notices. Once a notice is found, it is active exactly when newPanel is
    /// inactive.
    /// </summary>
    public UnityEngine.GameObject noticePanel;
    public UnityEngine.GameObject newPanel;
    /// <summary>
    /// Parent of the detail text that gets resized. It must carry a LayoutElement, because the
    /// cached reference is used without a null check.
    /// </summary>
    public UnityEngine.GameObject panelInfo;

    /// <summary>
    /// Fetched from panelInfo on the first Init and reused after that. It is null until then.
    /// </summary>
    private UnityEngine.UI.LayoutElement layout;

    /// <summary>
    /// Keeps panelInfo's preferred height equal to TxtInfo's preferred height plus 60, checked on
    /// every update so a text height that changes after Init is still followed. For example, a text
    /// height of 240 gives the element 300. It reads layout directly, so it relies on Init having
    /// run once.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
        // Comparing first means the property is written only when the two values differ, not on
        // every update.
        if(layout.preferredHeight != (TxtInfo.preferredHeight + 60f))
            layout.preferredHeight = TxtInfo.preferredHeight + 60f;
    }
    /// <summary>
    /// Builds the dialog from initInfo, whose infos list should hold one entry: the notice index in
    /// text form. With any other count only the layout height changes, so earlier content and icon
    /// states stay as they were.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo,bool bIsReturn)
    {
        // The component lookup runs once, and later calls reuse the cached element.
        if(layout == null)
        {
            layout = panelInfo.GetComponent<LayoutElement>();
        }
        if (initInfo.infos.Count == 1)
        {
            // Convert.ToInt32 parses the entry's string form, so "12" gives index 12. Non-numeric
            // text throws FormatException, and Init stops before any UI change.
            Int32 indexId = System.Convert.ToInt32(initInfo.infos[0].ToString());
            // Both icons are hidden before the lookup, so at most one branch below turns a single
            // icon back on. If the notice is missing or its type is not listed, both stay hidden.
            ImgmyIco.gameObject.SetActive(false);
            ImgPhoneIco.gameObject.SetActive(false);
            // Looks the notice up by the parsed index. A null result skips every content update
            // and keeps titles, texts and panel states from any earlier Init.
            SafetyNotice msg = Singleton<AppManager>.Instance.safetyNoticeData.GetSafetyNoticebByIndex(indexId);
            if (msg != null)
            {
                // Only a notice whose State is 0 goes to ModifyStateByIndex, with the same index
                // used for the lookup. This happens before any display work and for both layouts.
                if(msg.State == 0)
                {
                    Singleton<AppManager>.Instance.safetyNoticeData.ModifyStateByIndex(indexId);
                }
                // NewNotice equal to 1 selects the new-style layout. Any other value, including 0,
                // goes to the typed layout.
                if (msg.NewNotice == 1)
                {
                    // Turning newPanel on and noticePanel off together keeps exactly one of the
                    // two visible.
                    newPanel.gameObject.SetActive(true);
                    noticePanel.gameObject.SetActive(false);
                    // ND.GET_STR(30516) supplies the format and the notice content fills {0}.
                    // TxtTime, TxtAccount and TxtInfo are not written here, so the height set at
                    // the end still comes from whatever TxtInfo held before.
                    TxtNewText.text = String.Format(ND.GET_STR(30516), msg.content);
                    TxtTitle.text = msg.title;
                    // The new-style layout shows ImgmyIco whatever the NotifyType is.
                    ImgmyIco.gameObject.SetActive(true);
                }
                else
                {
                    newPanel.gameObject.SetActive(false);
                    noticePanel.gameObject.SetActive(true);
                    TxtNewText.text = "";
                    // NotifyType is cast to the enum without a range check. A value that matches
                    // no listed member leaves the title, account and detail texts unchanged and
                    // shows no icon, but the panels, time and cleared body are still updated.
                    SafetyNoticeType type = (SafetyNoticeType)msg.NotifyType;
                    // Entry 30037 is the format and the converted time stamp is its {0}. The
                    // pattern gives month and day without leading zeros, three spaces, then
                    // 24-hour time with two-digit hour, minute and second. In a .NET custom format
                    // the slash takes the current culture's date separator.
                    TxtTime.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30037),Base.TimeStamp.StampToDateTime(msg.TimeStamp).ToString("yyyy/M/d   HH:mm:ss"));
                    // Each branch below follows the same four steps: title entry, account label
                    // entry, displayed passport, then a detail string built from a type-specific
                    // entry and wrapped as {0} of entry 30036.
                    if ((type == SafetyNoticeType.NotifyType_Offline))
                    {
                        // The offline type is the only one whose detail uses msg.Param as the sole
                        // argument, as {0} of entry 30016.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30015);
                        // String.Format with no arguments still parses the entry as a format, so
                        // any braces in it are read as format syntax.
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30035));
                        // Formatting with "{0}" turns the TransForShow result into its string
                        // form, and a null result becomes an empty string.
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30016), msg.Param);
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        // This is the only place ImgPhoneIco is turned on.
                        ImgPhoneIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_Bind)
                    {
                        // Bind and Replay share title 30017 and detail entry 30018.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30017);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));

                        // The empty string fills {0} and msg.Param fills {1} of entry 30018. The
                        // unbind types use the same two-argument pattern with entry 30020.
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018), "", msg.Param);
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_UBind)
                    {
                        // UBind and UnbindFromWeb share title 30019 and detail entry 30020, so
                        // both give the same text for the same notice data.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30019);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));

                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020), "", msg.Param);
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_lockGame)
                    {
                        // The lock, unlock and auto-unlock types all use title 30029 and differ
                        // only in the detail entry, which ranges from 30030 to 30034.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        // The empty string is the only argument, so msg.Param never appears in
                        // these details.
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30031), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_lockLogin)
                    {
                        // Same steps as the game lock, with detail entry 30032.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30032), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_UnlockGame)
                    {
                        // Detail entry 30033, with the same title and label as the other lock
                        // types.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30033), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_UnlockLogin)
                    {
                        // Detail entry 30034 closes the run of lock and unlock entries.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30034), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_Replay)
                    {
                        // Replay uses the same title and detail entries as Bind, so its text
                        // differs from a Bind notice only through msg.Param and the passport.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30017);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30018), "", msg.Param);
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_SetEmail)
                    {
                        // SetEmail, SetQuestion, both secure phone types, ChangeEmail and
                        // ChangeQuetion share title 30021. Each has its own detail entry, from
                        // 30022 to 30027.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30022), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_SetQuestion)
                    {
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30023), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ChangeSecurePhoneApplay)
                    {
                        // The phone change request and the phone change itself differ only in
                        // detail entry, 30024 against 30025.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30024), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ChangeSecurePhone)
                    {
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30025), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ChangeEmail)
                    {
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30026), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ChangeQuetion)
                    {
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30021);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30027), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ChangePassword)
                    {
                        // ChangePassword has its own title, 30039, and uses detail entry 30028.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30039);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30028), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_AutoUnlockGame)
                    {
                        // AutoUnlockGame reuses the lock title 30029 with detail entry 30030,
                        // which no other type uses.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30029);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30030), "");
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_UnbindFromWeb)
                    {
                        // Same title, label and detail entries as UBind, including msg.Param as
                        // {1}.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30019);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30020), "", msg.Param);
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ForgetPwdAppeal)
                    {
                        // From here to the last branch, every type uses title 30510 and a detail
                        // entry between 30500 and 30509 whose {0} is the displayed passport. The
                        // account therefore appears both in TxtAccount and inside the detail text.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30500),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ResetBelongAttr)
                    {
                        // Detail entry 30501, with the same title and label as the appeal types
                        // around it.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30501),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ResetAdultAttr)
                    {
                        // Detail entry 30502, filled with the displayed passport like its
                        // neighbours.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30502),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ResetPayPwd)
                    {
                        // Detail entry 30503, built the same way as the branches before it.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30503),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_ClearStorageLockAppeal)
                    {
                        // Detail entry 30504, with the displayed passport as its only argument.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30504),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_UnfreezeRole)
                    {
                        // Detail entry 30505, with the displayed passport as its only argument.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30505),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_LostEquipAppeal)
                    {
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        // The two equipment appeal types are the only ones that use account label
                        // 30511.
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30511));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30506),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_GetBackEquipAppeal)
                    {
                        // Same label 30511 as the lost equipment appeal, with detail entry 30507.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30511));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30507),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_BanRoleAppeal)
                    {
                        // Detail entry 30508, back on the common account label 30038.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30508),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                    else if (type == SafetyNoticeType.NotifyType_UnbanRoleAppeal)
                    {
                        // The last listed type, with detail entry 30509. Types after this fall
                        // through with texts unchanged.
                        TxtTitle.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30510);
                        TxtAccountTitle.text = String.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30038));
                        TxtAccount.text = String.Format("{0}", AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        string paramInfo = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30509),
                            AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(msg.Passport));
                        TxtInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30036), paramInfo);
                        ImgmyIco.gameObject.SetActive(true);
                    }
                }
                
            }
        }
        // Runs on every Init path, including a missing notice or a count other than one, so the
        // panel is sized at once instead of waiting for the next OnUpdate. For example, a detail
        // text 120 units tall gives 180.
        layout.preferredHeight = TxtInfo.preferredHeight + 60f;
    }
    
}

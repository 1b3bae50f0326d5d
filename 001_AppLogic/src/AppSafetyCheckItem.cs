/*
 * Builds one row of the app safety-check list for a passport and handles taps on it. SetData reads
 * that passport's exam data and fills in the name, icon and status text. It returns whether that
 * check passed, and it records the two pass flags that Show later uses to decide whether the
 * security-password row appears at all. Show then reveals the row, either at once or after a timed
 * loading spinner. OnClicked opens the lock dialog or an instructions page chosen by item id.
 * ChangeBgState swaps the row background from a small sprite cache shared by every row.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.Passport;
using AppLogic;

public class AppSafetyCheckItem : MonoBehaviour
{
    public Image imgItem;
    public Text nameText;
    public Text statusText;
    public GameObject arrow;
    public LayoutElement layoutElement;
    public GameObject loadingImage;
    public Image backgroundImage;

    /// <summary>
    /// The background sprites are static, so every row shares one copy per index. Each is loaded
    /// lazily the first time ChangeBgState asks for that index.
    /// </summary>
    private static Sprite item0Sprite;
    private static Sprite item1Sprite;
    private static Sprite item2Sprite;
    private static Sprite item3Sprite;

    public int ListPositionType { get; set; }

    /// <summary>
    /// This is the check id given to the last successful SetData. OnClicked and Show branch on it,
    /// so it must be set before either is used.
    /// </summary>
    private uint itemId;
    public uint ItemID { get { return itemId; } }
    private string url;
    private string passportName;
    public bool bItemMovedToSuggestedFlag;

    /// <summary>
    /// This multiplier builds the config key for a status string as id * Prefix + state value. It
    /// keeps each item's status strings in their own block of 1000 keys.
    /// </summary>
    const uint Prefix = 1000u;

    /// <summary>
    /// Only SetData writes these two flags. The security-password case sets both, and the
    /// login-lock case sets only the lock flag. Show combines them to decide whether the
    /// security-password row is hidden.
    /// </summary>
    bool isSecKeyItemPassed;
    bool isLoginLockItemPassed;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// This fills the row for check id and returns that check's pass flag. It returns false without
    /// touching any field or widget when the passport has no exam data. Ids that match no case also
    /// give false, after the name and icon are set.
    /// </summary>
    public bool SetData(uint id, string passport)
    {
        PassportExamData examData = Singleton<PassportExamDataManager>.Instance.GetExamData(passport);
        if (null == examData)
        {
            return false;
        }

        itemId = id;
        passportName = passport;
        bool flag = false;
        // The display name and the icon path both come from the numeric id. The icon, for example,
        // is loaded as the atlas entry named after the id plus ".png".
        nameText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById(id);
        imgItem.sprite = ResManager.LoadAssetMulti<Sprite>(@"Textures/Atlas/AppSafetyCheck/"+id+".png");
        // The status text is hidden here and only shown again by Show or LoadFinish, so a freshly
        // filled row shows no status until Show is called.
        loadingImage.SetActive(false);
        statusText.gameObject.SetActive(false);
        // This resets the text to white while keeping its alpha, so a reused row does not keep the
        // warning tint from an earlier failed check.
        statusText.color = new Color(1, 1, 1, statusText.color.a);
        switch (id)
        {
            //安全密码提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_SETTING:
                int secKeyValue = examData.secKey;
                // The key holds both the item and its state. For example, if id were 3 and secKey
                // 2, the lookup key would be 3 * 1000 + 2 = 3002.
                statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + secKeyValue));
                flag = examData.issecKeyPass;
                this.isSecKeyItemPassed = flag;
                // The login-lock result is copied here as well, because Show needs it for this row
                // even when the login-lock row itself is never set up.
                this.isLoginLockItemPassed = examData.isloginLockPass;
                if (!flag)
                {
                    // A failed check is tinted (1, 0.612, 0), and the alpha is kept.
                    statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                }
                url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
                break;
            //安全锁提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_LOCK_INSTRUCTION:
                int loginLockValue = examData.loginLock;
                statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + loginLockValue));
                flag = examData.isloginLockPass;
                if (!flag)
                {
                    statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                }
                this.isLoginLockItemPassed = flag;
                break;
            //身份证提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_IDENTITY_REMIND:
                int idCardStatus = examData.idCardStatus;
                statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + idCardStatus));
                flag = examData.isidCardStatusPass;
                // Unlike the other cases, this one sets the colour both ways: white when passed
                // and pure red when not.
                statusText.color = flag ? new Color(1, 1, 1, statusText.color.a) : new Color(1, 0, 0, statusText.color.a);
                url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
                break;
            //安全手机提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_BIND_PHONE:
                string secPhoneValue = examData.secPhone;
                flag = examData.issecPhonePass;
                if (!flag)
                {
                    // When the phone check fails, the status is left blank rather than looked up,
                    // so only the tint marks the failure.
                    statusText.text = string.Empty;
                    statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                }
                else
                {
                    statusText.text = secPhoneValue;
                }
                url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
                break;
            //安全问题提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_QUESTION:
                int secQuestionValue = examData.secQuestion;
                statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + secQuestionValue));
                flag = examData.issecQuestionPass;
                if (!flag)
                {
                    statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                }
                url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
                break;
            //安全邮箱提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_BIND_MAIL:
                string secEmailValue = examData.secEmail;
                flag = examData.issecEmailPass;
                if (!flag)
                {
                    // The failed mail status uses the key with state 0, which is id * 1000,
                    // because this check has no numeric state in the exam data.
                    statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById(id * Prefix);
                    statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                }
                else
                {
                    statusText.text = secEmailValue;
                }
                url = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetUrlById(id);
                break;
            //密码安全性提醒
            case AppSafetyCheckDlg.SECURITY_PASSWORD_PWD:
                int pwdLevel = examData.pwdLevel;
                statusText.text = Singleton<GameContents>.Get().safetyCheckItemDefConfig.GetStrById((uint)(id * Prefix + pwdLevel));
                flag = examData.ispwdLevelPass;
                if (!flag)
                {
                    statusText.color = new Color(1, 0.612f, 0, statusText.color.a);
                }
                // The password-strength row hides its arrow because OnClicked does nothing for
                // this id.
                arrow.SetActive(false);
                break;
            default:
                break;
        }
        return flag;
    }
    public void OnClicked()
    {
        // The login-lock item opens the lock dialog with the passport name, instead of an
        // instructions page.
        if (ItemID == AppSafetyCheckDlg.SECURITY_PASSWORD_LOCK_INSTRUCTION)
        {
            CppMsg.CppMsgStrInfo param = new CppMsg.CppMsgStrInfo();
            param.infos.Add(passportName);

            // The extra marker is added only the first time. The preference is then set to 1, so
            // every later tap passes the passport name alone.
            if (PlayerPreferenceData.HaveShownLoginLockInstruction == 0)
            {
                param.infos.Add("isShowFromAppSafetyCheck");
                PlayerPreferenceData.HaveShownLoginLockInstruction = 1;
            }
            // This opens the lock dialog and passes the safety-check dialog as the one to go back
            // to.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg
                                                     , param
                                                     , AppMainScene.EnumSubDlg.AppSafetyCheckDlg
                                                     , false);

            return;
        }
        else if (ItemID == AppSafetyCheckDlg.SECURITY_PASSWORD_PWD)
        {
            // Tapping the password-strength row has no effect.
            return;
        }
        else
        {
            CppMsg.CppMsgStrInfo param = new CppMsg.CppMsgStrInfo();
            switch (ItemID)
            {
                //安全密码提醒
                case AppSafetyCheckDlg.SECURITY_PASSWORD_SETTING:
                    // The first entry is the instructions page index. InstructionsDlg parses it
                    // and shows panels[index], so setting, identity, phone, question and mail map
                    // to pages 5, 4, 3, 2 and 1.
                    param.infos.Add(5.ToString());
                    AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg
                                                            , param
                                                            , AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn
                                                            , false);
                    break;
                //身份证提醒
                case AppSafetyCheckDlg.SECURITY_PASSWORD_IDENTITY_REMIND:
                    param.infos.Add(4.ToString());
                    AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg
                                                            , param
                                                            , AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn
                                                            , false);
                    break;
                //安全手机提醒
                case AppSafetyCheckDlg.SECURITY_PASSWORD_BIND_PHONE:
                    param.infos.Add(3.ToString());
                    AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg
                                                            , param
                                                            , AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn
                                                            , false);
                    break;
                //安全问题提醒
                case AppSafetyCheckDlg.SECURITY_PASSWORD_QUESTION:
                    param.infos.Add(2.ToString());
                    AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg
                                                            , param
                                                            , AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn
                                                            , false);
                    break;
                //安全邮箱提醒
                case AppSafetyCheckDlg.SECURITY_PASSWORD_BIND_MAIL:
                    param.infos.Add(1.ToString());
                    AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg
                                                            , param
                                                            , AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn
                                                            , false);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 显示条目，可选显示加载动画
    /// </summary>
    /// <param name="loadingSeconds">加载时间</param>
    public void Show(float loadingSeconds, bool isLoading, float height = 90)
    {
        // The security password row is hidden unless its own check passed and the login lock check
        // did not; both flags come from this item's SetData, so SetData must run before Show.
        if (itemId == AppSafetyCheckDlg.SECURITY_PASSWORD_SETTING && (isLoginLockItemPassed || !isSecKeyItemPassed))
        {
            this.gameObject.SetActive(false);
            return;
        }

        // Any row that Show reveals is marked with position type 1.
        ListPositionType = 1;
        layoutElement.preferredHeight = height;
        // The object is activated before StartCoroutine, because a coroutine cannot start on an
        // inactive GameObject.
        this.gameObject.SetActive(true);
        if (isLoading)
        {
            StartCoroutine(ShowLoading(loadingSeconds));
        }
        else
        {
            loadingImage.SetActive(false);
            statusText.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// This waits one frame before showing the spinner, then waits loadingSeconds and shows the
    /// status through LoadFinish. If the row is deactivated in the meantime, Unity stops the
    /// coroutine and the status stays hidden.
    /// </summary>
    IEnumerator ShowLoading(float loadingSeconds)
    {
        yield return null;
        loadingImage.SetActive(true);
        yield return new WaitForSeconds(loadingSeconds);
        LoadFinish();
    }

    /// <summary>
    /// This hides the spinner and shows the status. It is public, so callers can end the loading
    /// state early; a running ShowLoading will still call it again when its wait ends.
    /// </summary>
    public void LoadFinish()
    {
        loadingImage.SetActive(false);
        statusText.gameObject.SetActive(true);
    }

    /// <summary>
    /// This sets the row background from the index 0 to 3. Any other index leaves the background
    /// unchanged.
    /// </summary>
    public void ChangeBgState (int index)
    {
        switch (index)
        {
            case 0:
                {
                    if (item0Sprite == null)
                    {
                        item0Sprite = ResManager.LoadAssetMulti<Sprite>(@"Textures/Atlas/AppSafetyCheck/Item0.png");
                    }
                    // If the load failed, the current background is kept and the cache stays null,
                    // so the next call tries the load again.
                    if (item0Sprite != null)
                    {
                        backgroundImage.sprite = item0Sprite;
                    }
                    break;
                }
            case 1:
                {
                    if (item1Sprite == null)
                    {
                        item1Sprite = ResManager.LoadAssetMulti<Sprite>(@"Textures/Atlas/AppSafetyCheck/Item1.png");
                    }
                    if (item1Sprite != null)
                    {
                        backgroundImage.sprite = item1Sprite;
                    }
                    break;
                }
            case 2:
                {
                    if (item2Sprite == null)
                    {
                        item2Sprite = ResManager.LoadAssetMulti<Sprite>(@"Textures/Atlas/AppSafetyCheck/Item2.png");
                    }
                    if (item2Sprite != null)
                    {
                        backgroundImage.sprite = item2Sprite;
                    }
                    break;
                }
            case 3:
                {
                    if (item3Sprite == null)
                    {
                        item3Sprite = ResManager.LoadAssetMulti<Sprite>(@"Textures/Atlas/AppSafetyCheck/Item3.png");
                    }
                    if (item3Sprite != null)
                    {
                        backgroundImage.sprite = item3Sprite;
                    }
                    break;
                }
        }
    }
}

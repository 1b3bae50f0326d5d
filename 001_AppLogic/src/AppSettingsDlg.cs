/*
 * Drives the settings window: it fills localized labels and shows a masked account, the points
 * total, the app version status, the size of clearable cache files and the Wi-Fi image-download
 * switch. Init and Flush refresh the version, cache size and switch, and the points text follows
 * IntegralChange broadcasts registered in Awake and removed in OnDestroy. Cleaning is a
 * confirm-then-delete flow: OnClean hands the file list to AbsoluteFile on a worker thread, the
 * finish event only sets mCleanFinish, and OnUpdate picks that flag up in the update loop to
 * refresh the size and close the wait dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using AppLogic;
using System;
using Base;
using System.IO;
using System.Threading;
using ProtoBuf;
using AppLogic.MainScene.Passport;

public class AppSettingsDlg : GUIBaseWindow
{
    public Text lblAccount;

    public Text lblActions;

    public Text lblSendReview;

    public Text lblHelp;

    public Text lblAbout;
    
    public Text accountText;


    /// <summary>
    /// 积分
    /// </summary>
    public Text lblIntegral;
    public Text integralText;

    /// <summary>
    /// 关于子面板
    /// </summary>
    public GameObject aboutSubPanel;

    /// <summary>
    /// 按钮文字
    /// </summary>
    public Text aboutText;

    public Text appNameText;

    public Text appVerText;

    public Text appCorpText;

    public Text appCorpText2;

    public Text txtNewVersion;

    public GameObject ImageUpdate;

    public MyGUI.GUICtrl.CtrlSwitch ctrlSwitch;

    public Text fileSizeText;

    /// <summary>
    /// Created by the first confirmed clean and then reused, so its two event handlers are attached
    /// only once.
    /// </summary>
    AbsoluteFile mAbsoluteFile;

    /// <summary>
    /// Set to true only by the worker thread's finish event and consumed by OnUpdate; every other
    /// path sets it back to false.
    /// </summary>
    public  bool mCleanFinish = false;

    public Transform tfUpdatePanel;

    /// <summary>
    /// Cache size in megabytes from the last FlushFileSize; BtnClean reads it to decide whether
    /// there is anything to clean.
    /// </summary>
    public float m_FileSize = 0;

    // Use this for initialization
    void Awake()
    {
        // The labels are filled only when the string config is loaded; otherwise they keep
        // whatever text they already had.
        if (Singleton<GameContents>.Instance != null
            && Singleton<GameContents>.Instance.strDefConfig != null)
        {
            lblAccount.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20016);
            lblActions.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20018);
            lblSendReview.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20019);
            lblHelp.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20020);
            lblAbout.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20021);
            lblIntegral.text = ND.GET_STR(20039);
            
            aboutText.text = lblAbout.text;
            
            appNameText.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20022); 
            
            // The version label is string 20023 followed directly by the local binary version.
            appVerText.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20023) + ResManager.Instance.GetBinVersion();
            
            appCorpText.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20024);
            
            appCorpText2.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(20025);

            txtNewVersion.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30176);
            ImageUpdate.SetActive(false);
        }

        // 接收积分变化的广播消息，刷新界面。
        MessageHelper.AddListener(MessageName.IntegralChange, new MessageHandler(IntegralChangeHandler));

        if (tfUpdatePanel != null)
        {
            tfUpdatePanel.gameObject.SetActive(true);
        }
    }

    public void OnDestroy()
    {
        // Removing with a new delegate works because delegates to the same method on the same
        // instance compare equal.
        MessageHelper.RemoveListener(MessageName.IntegralChange, new MessageHandler(IntegralChangeHandler));
    }

    private void IntegralChangeHandler()
    {
        // Does nothing until both the text and the points data exist, so it can be called before
        // the data arrives.
        if( integralText != null && Singleton<AppManager>.Get().integralData != null)
        {
            integralText.text = Singleton<AppManager>.Get().integralData.iTotalIntegral.ToString();
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {

        base.Init(initInfo, bIsReturn);
        // The first info entry is taken as the account, and the masking below expects it to have
        // at least 9 characters.
        if (initInfo != null)
        {
            //隐藏部分账号显示
            string account = initInfo.infos[0];
            // Characters 3 to 8 are replaced by six asterisks, for example "abcdefghijk" becomes
            // "abc******jk".
            string encrypAccount = account.Substring(0, 3) + "******" + account.Substring(9, account.Length - 9);

            accountText.text = encrypAccount;
        }

        // Init runs the same three refreshes as Flush, then also refreshes the points text.
        FlushVersion();
        FlushFileSize();
        FlushWifiSetting();
        // 积分界面
        IntegralChangeHandler();
    }
    public override void Flush()
    {
        FlushVersion();
        FlushFileSize();
        FlushWifiSetting();
    }

    private void FlushVersion()
    {
        // When PackageManager reports that an update is needed, the text shows the remote version
        // and the update marker is shown; otherwise the default text is restored and the marker is
        // hidden.
        if (PackageManager.Instance.IsAppVersionNeedUpdate(false))
        {
            txtNewVersion.text = string.Format( ND.GET_STR(30177),PackageManager.Instance.m_BinVersionNumberRemote);
            ImageUpdate.SetActive(true);
        }
        else
        {
            txtNewVersion.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(30176);
            ImageUpdate.SetActive(false);
        }
    }

    public void FlushFileSize()
    {
        // Resets the finish flag before recounting.
        mCleanFinish = false;
        string path = PahtUtils.TemporaryCachePath() ;
        string fileEs = ".apk" ;
        long fileSize = 0;
        DirectoryInfo info = new DirectoryInfo(path);
        if (info.Exists)
        {
            foreach (string f in Directory.GetFiles(path))
            {
                // A file counts when the text after its last dot occurs inside ".apk"; for
                // example, "x.apk" gives "apk", which matches.
                if (fileEs.IndexOf(f.Substring(f.LastIndexOf(".") + 1)) > -1)
                {
                    FileInfo fi = new FileInfo(f);
                    if (fi.Exists)
                    {
                        fileSize += fi.Length;
                    }
                }
            }
        }


        // Every file in the log directory is counted whatever its extension; subfolders are not
        // searched here or in the cache folder.
        DirectoryInfo logDir = new DirectoryInfo(LogModule.GetLogPath());
        if (logDir.Exists)
        {
            foreach (FileInfo file in logDir.GetFiles())
            {
                fileSize += file.Length;

            }
        }
   
        
        // Bytes are converted to megabytes, so 5,242,880 bytes gives 5 and the text reads "5 M".
        m_FileSize = fileSize / 1024f / 1024f;
        fileSizeText.text = string.Format("{0} M" , Math.Round(m_FileSize,2)); 




    }
    protected override void OnShow(bool show)
    {
        // The points text is refreshed each time the window is shown, not only on broadcasts.
        base.OnShow(show);
        
        // 积分界面
        IntegralChangeHandler();
    }


    public void ShowAboutSubDlg()
    {
        // 激活关于界面
        aboutSubPanel.SetActive(true);

    }

    public void HideAboutSubDlg()
    {
        // 隐藏关于界面
        aboutSubPanel.SetActive(false);
        // Closing About also refreshes the version status, so the update marker is current after a
        // version check.
        FlushVersion();
    }


    public void BtnLogoutClick()
    {
        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10050), this.LogoutSelectResult, "",
                                                                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10051),
                                                                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10052));
    }
    void LogoutSelectResult(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Only Ok passes the logout click to the native GUI handler and hides this window; any
        // other result leaves the window as it is.
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            //整个的返回
            CppInterface.CppGuiEventHandler.Instance.Handle(CppInterface.CrtlIdDef.AppMain_LogoutBtn, CppInterface.EnumGuiEventType.ClickDown);
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 投诉建议按钮按下处理
    /// </summary>
    public void BtnSendReviewClic()
    {
        string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();

        string subAccount ="";

        // The sub-account stays empty when there is no current passport, and the signature below
        // is built with that empty string.
        CppMsg.CppMsgPassportInfo pass =Singleton<PassportInfoMgr>.Instance.GetCurrPassport();
        if (pass != null)
        {
            subAccount = pass.passportName;
        }

        string time = TimeStamp.GetNowTimeStamp();
        //需要跟后台一致，不能修改
        string key = "YOUR_REVIEW_SIGN_KEY";

        // The signature is the MD5 of account, sub-account, timestamp and key joined in this order
        // as UTF-8; the key must match the value the server uses.
        string ikey = Base.Elroria.PDesc.Std_Encrypt_MD5(account + subAccount + time + key,"UTF-8");

        string url = Singleton<GameContents>.Instance.commonConfig.GetStrValue("ReviewURL");


        // The configured template receives six values in order: {0} account, {1} sub-account, {2}
        // signature, {3} timestamp, {4} device model, {5} operating system.
        url = string.Format(url,account, subAccount, ikey, time, SystemInfo.deviceModel, SystemInfo.operatingSystem);

        // Only spaces, such as those in device or OS names, are encoded as %20; other characters
        // are left unchanged.
        url = url.Replace(" ", "%20");

        LogModule.LogDebug("Url:{0}", url);

        ND.ShowWeb(url, ND.GET_STR(10304), AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
    }

    public void BtnUpdate()
    {
        PackageManager.Instance.CheckVersion();
    }

    /// <summary>
    /// 游戏说明按钮
    /// </summary>
    public void ShowInstructionsDlg()
    {
        CppMsg.CppMsgStrInfo initInfo = new CppMsg.CppMsgStrInfo();
        // A single "0" entry is passed as init info, and SettingsDlg is given as the dialog to
        // return to.
        initInfo.infos.Add((0).ToString());
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.InstructionsDlg, initInfo, AppMainScene.EnumSubDlgAppCommon.SettingsDlg,false);
    }
    /// <summary>
    /// 游戏帮助按钮
    /// </summary>
    public void BtnHelpClikc()
    {
        ND.ShowWeb(Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_HELP"), ND.GET_STR(10165), AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
    }

    public void BtnClean()
    {
        double data = Math.Round(m_FileSize, 2);

        // The check uses the size rounded to two decimals, so 4 KB (about 0.0038 MB) counts as
        // zero and shows the nothing-to-clean message.
        if (data <= double.Epsilon && data >= -double.Epsilon)
        {
            ND.ADD_MSG(30692);
            mCleanFinish = false;
            return;
        }

        string  strMsg = ND.GET_STR(30690);
        
        // Only an Ok result in OnClean starts the deletion.
        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strMsg, this.OnClean, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));


        
    }

    /// <summary>
    /// Collects the same files that FlushFileSize measures, as full paths.
    /// </summary>
    void GetFileList(out List<string> fileList)
    {
        fileList = new List<string>();
        string path = PahtUtils.TemporaryCachePath();
        string fileEs = ".apk";
        DirectoryInfo info = new DirectoryInfo(path);
        if (info.Exists)
        {
            foreach (string f in Directory.GetFiles(path))
            {
                if (fileEs.IndexOf(f.Substring(f.LastIndexOf(".") + 1)) > -1)
                {
                    FileInfo fi = new FileInfo(f);
                    if (fi.Exists)
                    {
                        fileList.Add(fi.FullName);
                    }
                }
            }
        }

        DirectoryInfo logDir = new DirectoryInfo(LogModule.GetLogPath());
        if (logDir.Exists)
        {
            foreach (FileInfo file in logDir.GetFiles())
            {
                fileList.Add(file.FullName);

            }
        }
    }

    void OnClean(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (mAbsoluteFile == null)
            {
                mAbsoluteFile = new AbsoluteFile();
                mAbsoluteFile.FinishDeleteEvent += Dfile_FinishDeleteEvent;
                mAbsoluteFile.DeleteErrorEvent += Dfile_DeleteErrorEvent;
            }
            List<string> fileList;
            GetFileList(out fileList);
            // If the files disappeared after the size was measured, the list can be empty, and the
            // same nothing-to-clean message is shown.
            if (fileList.Count <= 0)
            {
                ND.ADD_MSG(30692);
                mCleanFinish = false;
                return;
            }
            else
            {
                mCleanFinish = false;

                
                // The wait dialog has a timeout; on timeout CommonDlgCallBack recounts the size.
                ND.ShowWaitWithTimeoutCallback(ND.GET_STR(30691), CommonDlgCallBack);

                // DoDelete receives the list as its object parameter and runs off the main thread,
                // so the UI stays responsive while files are deleted.
                Thread fileThread = new Thread(new ParameterizedThreadStart(mAbsoluteFile.DoDelete));
                fileThread.Start(fileList);
                
            }
        }
    }

    void CommonDlgCallBack( MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Only the timeout result is handled here; other results are ignored.
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut)
        {
            LogModule.LogDebug("delete file  error WaitTimeOut ");
            FlushFileSize();
        }
    }



    void Dfile_FinishDeleteEvent(object sender, EventArgs e)
    {
        // Runs on the worker thread, so it only sets the flag and leaves all UI work to OnUpdate.
        mCleanFinish = true;
    }

    void Dfile_DeleteErrorEvent(object sender, EventArgs e)
    {
        if (mAbsoluteFile != null)
        {
            // Logs the error text that AbsoluteFile recorded.
            LogModule.LogDebug("delete file  error  {0}",mAbsoluteFile.ErrorString);
        }
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();

        // The flag is polled every update, so the refresh, the closing of the wait dialog and the
        // done message happen once in the update loop.
        if (mCleanFinish)
        {
            FlushFileSize();
            ND.CloseWait();
            ND.ADD_MSG(30692);
            mCleanFinish = false;
        }
    }


    public void BtnChangeWifiSetting()
    {
        // Defaults to false when there is no user setting.
        bool downO = false;

        if (Singleton<GameManager>.Instance.myUserSetting != null)
        {
            downO = Singleton<GameManager>.Instance.myUserSetting.DownImgOnlyInWifi();
        }
        //只wifi下下载大图
        string  strMsg = ND.GET_STR(30693);
        // The prompt depends on the current state: 30693 when Wi-Fi-only is on, 30694 when it is
        // off.
        if (!downO)
        {
            strMsg = ND.GET_STR(30694);
        }
        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strMsg, this.BtnWifiSetting, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
    }
    void BtnWifiSetting(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            bool downO = false;

            if (Singleton<GameManager>.Instance.myUserSetting != null)
            {
                downO = Singleton<GameManager>.Instance.myUserSetting.DownImgOnlyInWifi();
                // Confirming flips the setting and redraws the switch; without a user setting
                // nothing changes.
                Singleton<GameManager>.Instance.myUserSetting.SetOnlyWifi(!downO);
                FlushWifiSetting();
            }



        }

    }

    private void FlushWifiSetting()
    {
        bool downO = false;

        if (Singleton<GameManager>.Instance.myUserSetting != null)
        {
            downO = Singleton<GameManager>.Instance.myUserSetting.DownImgOnlyInWifi();
        }

        // The switch mirrors the setting and shows Off when there is no user setting.
        if (downO)
        {
            ctrlSwitch.SwitchState = MyGUI.GUICtrl.CtrlSwitch.EnumSwitchState.On;
        }
        else
        { 
            ctrlSwitch.SwitchState = MyGUI.GUICtrl.CtrlSwitch.EnumSwitchState.Off;
        }
      
    }


}

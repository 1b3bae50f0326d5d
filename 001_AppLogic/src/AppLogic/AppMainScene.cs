/*
 * Runs the app's main scene UI as two separate layers of dialogs, each loaded from a prefab the
 * first time it is needed and shown at most one at a time per layer: main dialogs go under the
 * AppMainUICanvas object and common dialogs under AppCommonDlgCanvas. OnAwake builds the prefab
 * path tables and registers handlers for native messages 100, 101, 103, 118 and 161; those
 * handlers, and other classes through the static ShowDlg, ShowAppCommonDlg, GetDlg and
 * GetAppCommonDlg entry points, switch dialogs by enum value. The entry points find the scene
 * object once and cache it in a static field. The currently shown dialog of each layer is kept in
 * static fields, and Start (also reached through Reflash) hides both current dialogs and resets
 * those fields before signalling scene start to the native side.
 */
using UnityEngine;
using CppInterface;
using Network;
using AppLogic.MainScene;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.SignIn;
using AppLogic.MainScene.QRCodeLogin;

namespace AppLogic
{
    /// <summary>
    /// 应用级实体可操作对象，当对象已产生时可以控制此对象
    /// </summary>
    public class AppMainScene:AppSceneBase
	{
        /// <summary>
        /// Numeric failure codes that QueryMyInterflowResult parses from the first string of
        /// message 161; any other number falls to that switch's default branch.
        /// </summary>
        private enum EnumQueryMyInterflowResult : int
        {
            NOT_BIND = 11,                      //不是普通账号绑定通行证则不能生成授权码
            INVALID = 12,                       //二维码失效 (参数不对)
            NOT_INFO = 13,                      //授权码未生成
        }

        /// <summary>
        /// Cached scene instance shared by the static entry points; Unity's overloaded null check
        /// treats a destroyed object as null, so after the scene object is destroyed the next
        /// static call searches for it again.
        /// </summary>
        private static AppMainScene pMainScene = null;
		
#region 通行证界面
        /// <summary>
        /// Each value is an index into m_ArrSubDlgPrefebPaths and m_ArrSubDlgs, so adding a dialog
        /// means adding a value before MaxIndex and assigning its path in InitSubDlgConfig.
        /// </summary>
        public enum EnumSubDlg : int
        {
            LoginDlg = 0,                       //登陆背景界面
            AppMainDlg,                         //通行证主界面
            PassportListDlg,                    //通行证列表界面
            AddPassportDlg,                     //添加通行证
            AddPassportVeriCodeDlg,             //添加通行证验证码界面
            PassportUnBindDlg,                  //通行证解绑界面
            LoginDlg2,                          //通行证 混合登录界面
            AppLoginLockDlg,                    //手机登录安全提示界面
            QRCodeLoginDlg,                     //二维码界面
            QRCodeLoginConfirmDlg,              //二维码确认
            ConnectionLogDlg,                   //登录日志界面
            SecretLockDlg,                      //锁区管理界面
            AppSafetyCheckDlg,                  //账号安全检测界面
            SecretToolMainDlg,                  //账号贴纸界面
            InfoDlg,							//消息界面
            NovelReaderDlg,                     //小说阅读界面
            TaskInfoDlg,                        //任务/活动信息界面
            MyScore,                            //我的积分
            TaskSurvey,                         //问卷调查
            TaskAandQ,		                    //问卷调查QA
            MeDlg,                              //我界面
            TaskShareMain,                      //分享任务主界面
            LotteryMap,				            //大富翁
            SignIn,					            //每日签到
            SharePreview,                       //分享预览
            GameLockDlg,                        //游戏锁
            /// <summary>
            /// Alias of GameLockDlg (25), not a new slot; it marks where the app dialogs end.
            /// </summary>
            LastMainUi = GameLockDlg,           //最后一个应用主界面,之后为游戏界面
            // 游戏登录界面
            GameDlgBegin = 30,			        //游戏选区登录界面,此界面开始各个界面可以在游戏界面中浮动显示的界面
            /// <summary>
            /// Numbering restarts after GameDlgBegin = 30, so this is 31 and indices 26 to 29
            /// belong to no member; their slots stay null and ShowSubDlg's loop skips them.
            /// </summary>
            GameChooseServerVersion,	        //游戏登陆添加区服界面
            GameChooseServerSection,	        //游戏登陆添加服界面
            GameChooseServer,		            //游戏登陆添加角色界面
            GameMainDlg,			            //游戏登陆界面
            GameSocialDlg,              	    //社交界面
            GameMonsterMergeDlg,	            //宝贝融合界面
            GameBackPackageDlg,		            //游戏背包界面
            GameChatDlg,			            //游戏聊天界面
            GameMyZone,                         //个人物品兑换商城
            GameMonsterPackage,                 //游戏宝贝背包界面
            GameWndPlayer,                      //玩家面板界面
            GameMarketDlg,			            //游戏商城(魂界商店)

            /// <summary>
            /// Counts to 43, which sizes both main-layer arrays; it also serves as the "nothing
            /// shown" value and as the default returnDlg.
            /// </summary>
            MaxIndex,
        }
        
        /// <summary>
        /// Prefab path per EnumSubDlg index; members given no path in InitSubDlgConfig keep a null
        /// entry.
        /// </summary>
        private string[] m_ArrSubDlgPrefebPaths =null;

        /// <summary>
        /// Instantiated dialog per EnumSubDlg index, filled lazily by LoadDlgPrefeb; a null entry
        /// means not yet loaded or the load failed.
        /// </summary>
        private GUIBaseWindow[] m_ArrSubDlgs =null;

        public static EnumSubDlg CurrShowDlg{get{return currShowDlg;}}
        /// <summary>
        /// Static, so it outlives any one scene instance; MaxIndex means no main-layer dialog is
        /// shown, and Start sets it back to that.
        /// </summary>
        private static EnumSubDlg currShowDlg = EnumSubDlg.MaxIndex;

        /// <summary>
        /// Must run before any show or get call, because until then all four dialog arrays are
        /// null; OnAwake calls it right after the base setup.
        /// </summary>
        private void InitSubDlgConfig()
        {
            // Sized by MaxIndex so that casting any member below MaxIndex to int is a valid index.
            m_ArrSubDlgPrefebPaths = new string[(int)EnumSubDlg.MaxIndex];
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.LoginDlg] = "Prefab/GUI/AppMainScene/LoginDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AppMainDlg] = "Prefab/GUI/AppMainScene/AppMainDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.PassportListDlg] = "Prefab/GUI/AppMainScene/Passport/PassportListDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AddPassportDlg] = "Prefab/GUI/AppMainScene/Passport/AddPassportDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AddPassportVeriCodeDlg] = "Prefab/GUI/AppMainScene/Passport/AddPassportVeriCodeDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.PassportUnBindDlg] = "Prefab/GUI/AppMainScene/Passport/PassportUnBindtDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.LoginDlg2] = "Prefab/GUI/AppMainScene/LoginDlg2.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.SecretLockDlg] = "Prefab/GUI/AppMainScene/SecretTools/SecureLockDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AppLoginLockDlg] = "Prefab/GUI/AppMainScene/AppLoginLock/AppLoginLockDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.QRCodeLoginDlg] = "Prefab/GUI/AppMainScene/AppQRCodeLogin/QRCodeLoginDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.QRCodeLoginConfirmDlg] = "Prefab/GUI/AppMainScene/AppQRCodeLogin/QRCodeLoginConfirm.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.ConnectionLogDlg] = "Prefab/GUI/AppMainScene/AppConnectionLog/ConnectionLogDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.AppSafetyCheckDlg] = "Prefab/GUI/AppMainScene/AppSafetyCheck/AppSafetyCheckDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.SecretToolMainDlg] = "Prefab/GUI/AppMainScene/SecretTools/SecretToolMainDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.InfoDlg] = "Prefab/GUI/AppMainScene/Info/InfoDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.NovelReaderDlg] = "Prefab/GUI/Novel/NovelRead.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.TaskInfoDlg] = "Prefab/GUI/Task/WndTaskInfo.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.MyScore] = "Prefab/GUI/ScoreMall/MyScore.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.TaskSurvey] = "Prefab/GUI/Task/SurveyDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.TaskAandQ] = "Prefab/GUI/Task/AandQDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.MeDlg] = "Prefab/GUI/AppMainScene/MeDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.TaskShareMain] = "Prefab/GUI/Task/WndTaskShareMain.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.LotteryMap] = "Prefab/GUI/AppMainScene/LotteryMap/LotteryMap.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.SignIn] = "Prefab/GUI/AppMainScene/SignIn/SignIn.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.SharePreview] = "Prefab/GUI/Task/WndSharePreview.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameLockDlg] = "Prefab/GUI/AppMainScene/SecretTools/GameLockDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChooseServerVersion] = "Prefab/GUI/ServerDialog/ChooseVersionView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChooseServerSection] = "Prefab/GUI/ServerDialog/ChooseSectionView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChooseServer] = "Prefab/GUI/ServerDialog/ChooseServerView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMainDlg] = "Prefab/GUI/GameMain/GameMain.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameSocialDlg] = "Prefab/GUI/SocialView/SocialView.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMonsterMergeDlg] = "Prefab/GUI/MonsterMerge/MonsterMergeDlg.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameBackPackageDlg] = "Prefab/GUI/Package/BackPackage.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameChatDlg] = "Prefab/GUI/ChatPanel.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMonsterPackage] = "Prefab/GUI/MonsterBackpackAndRepository/MonsterPackageMain.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameWndPlayer] = "Prefab/GUI/WndPlayer/WndPlayer.prefab";
            m_ArrSubDlgPrefebPaths[(int)EnumSubDlg.GameMarketDlg] = "Prefab/GUI/Market/MarketDlg.prefab";

            // Every slot starts null; dialogs are only created when first shown or preloaded.
            m_ArrSubDlgs = new GUIBaseWindow[(int)EnumSubDlg.MaxIndex];

            // EnumSubDlgAppCommon starts at 1, so slot 0 and any member without an assigned path
            // stay null.
            m_ArrSubDlgPrefebPathsAppCommon = new string[(int)EnumSubDlgAppCommon.MaxIndex];
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SafetyNoticeDlg] = "Prefab/GUI/SafetyNoticeDlg/SafetyNoticeDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.NoticeInfoDlg] = "Prefab/GUI/SafetyNoticeDlg/NoticeInfoDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.WebView] = "Prefab/GUI/WebViewDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SettingsDlg] = "Prefab/GUI/AppMainScene/AppSettings/SettingsDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.InstructionsDlg] = "Prefab/GUI/AppMainScene/InstructionsDlg/InstructionsDlg.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SecretTokenWnd] = "Prefab/GUI/AppMainScene/SecretTokenWnd.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.ScoreMall] = "Prefab/GUI/ScoreMall/ScoreMall.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.ScoreMallEditActor] = "Prefab/GUI/ScoreMall/EditActor.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.ScoreMallEditAddress] = "Prefab/GUI/ScoreMall/EditAdress.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.ScoreMallPlaceOrder] = "Prefab/GUI/ScoreMall/PlaceOrder.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.ScoreMallExchangeSuccess] = "Prefab/GUI/ScoreMall/ExchangSuccess.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.CustomChooseServerVersion] = "Prefab/GUI/ServerDialog/CustomChooseVersionView.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.CustomGameChooseServerSection] = "Prefab/GUI/ServerDialog/CustomChooseSectionView.prefab";
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.CustomGameChooseServer] = "Prefab/GUI/ServerDialog/CustomChooseServerView.prefab";
            //SignInNote
            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.SignInNote] = "Prefab/GUI/AppMainScene/SignIn/SignInNote.prefab";

            m_ArrSubDlgPrefebPathsAppCommon[(int)EnumSubDlgAppCommon.DallanexAuthorizeDlg] = "Prefab/GUI/AppMainScene/AppQRCodeLogin/DallaNexAuthorizeConfirm.prefab";

            // Same lazy scheme as m_ArrSubDlgs but for the common layer on its own canvas.
            m_ArrSubDlgsAppCommon = new GUIBaseWindow[(int)EnumSubDlgAppCommon.MaxIndex];
        }

        /// <summary>
        /// Static entry point for showing a main-layer dialog; returnDlg is stored on the dialog as
        /// its return target unless bIsReturn is true, and the call does nothing if no AppMainScene
        /// object exists.
        /// </summary>
        public static void ShowDlg(EnumSubDlg subDlg, CppMsg.CppMsgStrInfo info = null, EnumSubDlg returnDlg = EnumSubDlg.MaxIndex, bool bIsReturn = false)
        {
            // Lazy lookup repeated in every static entry point; FindObjectOfType scans the loaded
            // scene, so the result is cached.
            if (pMainScene == null)
            {
                pMainScene = FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if(pMainScene != null)
            {
                pMainScene.ShowSubDlg(subDlg, info, returnDlg, bIsReturn);
            }
        }

        //重置UI
        public static void Reflash()
        {
            if (pMainScene == null)
            {
                pMainScene = FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                pMainScene.ReflashInner();
            }
        }
        /// <summary>
        /// Reuses Start so a refresh hides both current dialogs, resets the shown-dialog fields to
        /// MaxIndex and raises the scene-start event again, just as on first start.
        /// </summary>
        private void ReflashInner()
        {
            Start();
        }

        /// <summary>
        /// Order matters: InitSubDlgConfig has to run before the handlers are registered, because a
        /// handler that arrives and calls ShowSubDlg indexes the arrays it creates.
        /// </summary>
        protected override void OnAwake()
        {
            BuglyAgent.SetScene(11571);

            LogModule.LogDebug("AppMainScene OnAwake");
            base.OnAwake();
            InitSubDlgConfig();
            // Each native message id maps to one handler; the same id and delegate pairs must be
            // removed in OnDestroy_SubClass, or the singleton receiver would keep calling a
            // destroyed scene.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(100, OnStartCppCall);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(101, OnAppLoginResult);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(103, OnAppLogout);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(118, OnSafetyNoticeLogCall);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(161, QueryMyInterflowResult);
            MessageHelper.AddListener(MessageName.HeavnIntegralChange, OnIntegralChange);
        }

        /// <summary>
        /// Mirror of OnAwake's registrations; any handler added there needs its removal here.
        /// </summary>
        protected override void OnDestroy_SubClass()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>(100, OnStartCppCall);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>(101, OnAppLoginResult);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>(103, OnAppLogout);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>(118, OnSafetyNoticeLogCall);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsg.CppMsgStrInfo>(161, QueryMyInterflowResult);
            MessageHelper.RemoveListener(MessageName.HeavnIntegralChange, OnIntegralChange);
        }

        // Use this for initialization
        protected void Start()
        {
            // Called by Unity at scene start and again by ReflashInner; it clears whatever dialogs
            // the static fields say are showing, so a stale value left from an earlier instance
            // does not block the next ShowSubDlg through its same-dialog check.
            LogModule.LogDebug("AppMainScene OnStart");
            // Cleanup failures are logged and swallowed so the scene-start event below is still
            // sent.
            try
            {
                GUIBaseWindow dlg = null;
                // Closes any shared pop-up dialogs before the layer dialogs are hidden.
                MyGUI.CommonDlg.GuiCommonDlg.Instance.CloseAll();
                // When currShowDlgAppCommon is MaxIndex (19), the array length 19 is not greater
                // than 19, so GetAppCommonDlgInner returns null and this block is skipped.
                dlg = GetAppCommonDlgInner(currShowDlgAppCommon);
                if (dlg != null)
                {
                    dlg.gameObject.SetActive(false);
                    dlg.Leave();
                    currShowDlgAppCommon = EnumSubDlgAppCommon.MaxIndex;
                }
                // Same pattern for the main layer; a MaxIndex of 43 against an array of length 43
                // yields null.
                dlg = GetSubDlg(currShowDlg);
                if (dlg != null)
                {
                    dlg.gameObject.SetActive(false);
                    dlg.Leave();
                    currShowDlg = EnumSubDlg.MaxIndex;
                }

            }
            catch (System.Exception ex)
            {
                LogModule.Warn("Exception in AppLogic.AppMainScene.OnStart: {0}, StackTrace:{1}", ex.Message, ex.StackTrace);
            }
            // Sent after the reset, so whatever the native side replies with finds both layers
            // empty.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMainScene, EnumGuiEventType.SceneStart);

            //先判断APP有没有新版本
            if (ResManager.Instance.IsAppVersionNeedUpdate())
            {
                // The version check runs as a coroutine on this scene object and does not delay
                // the rest of Start.
                StartCoroutine(PackageManager.Instance.StartCheckVersion(true));
            }
        }

        /// <summary>
        /// Handler for message 100; the first string chooses the start screen, and any other value
        /// or an empty list changes nothing.
        /// </summary>
        void OnStartCppCall(CppMsg.CppMsgStrInfo msg)
        {
            if (msg.infos.Count > 0)
            {
                // Not signed in yet: show the login background dialog.
                if (msg.infos[0] == "LoginDlg")
                {
                    ShowSubDlg(EnumSubDlg.LoginDlg);
                }
                else if (msg.infos[0] == "HaveLogined")
                {
                    // Already signed in: open the main dialog and, if safety notice data exists,
                    // let it perform its automatic log jump.
                    Singleton<AppManager>.Instance.IsShowWhenOffline = false;
                    ShowSubDlg(EnumSubDlg.AppMainDlg);
                    InitAppMainDlg();
                    if (Singleton<AppManager>.Instance.safetyNoticeData != null)
                    {
                        Singleton<AppManager>.Instance.safetyNoticeData.AutoLogJumpAction();
                    }
                }
            }
        }
        void OnSafetyNoticeLogCall(CppMsg.CppMsgStrInfo msg)
        {
            if (Singleton<AppManager>.Instance.safetyNoticeData != null)
            {
                Singleton<AppManager>.Instance.safetyNoticeData.AddLogFormCpp(msg);
            }
        }
        void InitAppMainDlg()
        {
             
        }

        #region  AppLogin

        /// <summary>
        /// Callback of the login error OK dialog; whatever the dialog result, the user goes back to
        /// the login dialog.
        /// </summary>
        void OnAppLoginFail(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            ShowSubDlg(EnumSubDlg.LoginDlg);
        }
        /// <summary>
        /// Shared by the successful login path; it assumes safetyNoticeData is set, since it is
        /// used without a null check here.
        /// </summary>
        void OnAppLoginSuccess()
        {
            Singleton<AppManager>.Instance.IsShowWhenOffline = false;
            ShowSubDlg(EnumSubDlg.AppMainDlg);
            Singleton<AppManager>.Instance.safetyNoticeData.ClearnJumpAction();
        }

        /// <summary>
        /// Handler for message 101; the first string is "success" or an error code, and an optional
        /// second string carries error text to show as is.
        /// </summary>
        public void OnAppLoginResult(CppMsg.CppMsgStrInfo msg)
        {
            // The wait dialog is closed first so it never stays on screen, whatever the outcome.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msg.infos.Count >= 1)
            {
                // On success the main dialog is shown, the device token is sent to the native side
                // as a DeviceToken key/value pair, the online state is set and loaded, and task
                // and share-reward state is reset before the task list is queried again.
                if (msg.infos[0] == "success")
                {
                    OnAppLoginSuccess();
                    // The token is formatted with {0}, so a null token is sent as an empty string
                    // value.
                    CppMsg.CppMsgKeyValuePair kvp = new CppMsg.CppMsgKeyValuePair();
                    kvp.strValue = string.Format("{0}", Singleton<AppManager>.Instance.DeviceToken);
                    kvp.strKey = "DeviceToken";
                    MySingleton<CppMsgSender>.Instance.Send(kvp, CppMsgId.PushInfoToCpp);
                    LogModule.LogDebug("普通登录发送 DeviceToken{0}", Singleton<AppManager>.Instance.DeviceToken);
                    //在线状态
                    Singleton<AppManager>.Instance.safetyNoticeData.IsOnLine = true;
                    Singleton<AppManager>.Instance.safetyNoticeData.LoadData();
                    //清除任务信息
                    Singleton<GameManager>.Instance.taskManager.Reset();
                    //任务分享奖励，重置
                    Singleton<TaskShareMgr>.Instance.Reset();
                    //重新查询一次任务信息
                    MsgQueryTaskC2SHandler.QueryTaskC2S();
                }
                else
                {
                    string errCode;
                    // A non-empty second string wins; otherwise the first string is passed to
                    // LoginErrorCodeTranslate to get the text.
                    if (msg.infos.Count >= 2 && msg.infos[1] != string.Empty && msg.infos[1] != "")
                    {
                        errCode = msg.infos[1];
                    }
                    else
                    {
                        errCode = LoginErrorCodeTranslate.TranslateLoginErrorCode(msg.infos[0]);
                    }
                    // Code "12" is shown only when neither login dialog is open; e.g. infos ["12"]
                    // with LoginDlg2 showing gives no pop-up, but with AppMainDlg showing it does,
                    // and every other code always pops up.
                    if (msg.infos[0] != "12" || ((CurrShowDlg != EnumSubDlg.LoginDlg && CurrShowDlg != EnumSubDlg.LoginDlg2)))
                    {
                        // String 10009 is used as a format string with errCode in {0}; closing the
                        // OK dialog runs OnAppLoginFail.
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(
                            string.Format(
                                Singleton<GameContents>.Get().strDefConfig.GetStrById(10009u),errCode),OnAppLoginFail);
                    }
                }
            }
        }
        /// <summary>
        /// Handler for message 103: app-level login state is cleared first, then the login dialog
        /// is shown.
        /// </summary>
        public void OnAppLogout(CppMsg.CppMsgStrInfo msg)
        {
            Singleton<AppManager>.Instance.ClearWhenAppLogout();
            ShowSubDlg(EnumSubDlg.LoginDlg);
        }
        /// <summary>
        /// 获取验证码失败
        /// </summary>
        public void OnReqVeriCodeFail()
        {
           
        }
        #endregion
        /// <summary>
        /// Switches the main layer to subDlg: loads it if needed, calls Leave on any other active
        /// dialog, makes only subDlg active, sets its return target and calls Init with infos.
        /// </summary>
        private void ShowSubDlg(EnumSubDlg subDlg, CppMsg.CppMsgStrInfo infos = null, EnumSubDlg returnDlg = EnumSubDlg.MaxIndex,bool bIsReturn = false)
        {
            // Asking for the dialog already shown returns at once, so Init is not called again and
            // infos are dropped; use Reflash first to force a rebuild.
            if (currShowDlg == subDlg)
            {
                return;
            }
            // Loading comes before the loop so that a newly created dialog takes part in it and is
            // shown in the same call.
            LoadDlgPrefeb(subDlg);
            if (m_ArrSubDlgs != null)
            {
                for (int i = 0; i < m_ArrSubDlgs.Length; i++)
                {
                    if (m_ArrSubDlgs[i] != null)
                    {
                        // Leave runs only for dialogs that are active in the hierarchy and are not
                        // the target, so hidden dialogs are not told to leave twice.
                        if (m_ArrSubDlgs[i].gameObject.activeInHierarchy && subDlg != (EnumSubDlg)i && m_ArrSubDlgs[i] != null) //先调用界面离开的代码
                        {
                            m_ArrSubDlgs[i].Leave();
                        }
                        // Every loaded dialog is set inactive except the target, which keeps at
                        // most one main-layer dialog visible.
                        m_ArrSubDlgs[i].gameObject.SetActive(subDlg == (EnumSubDlg)i);
                        // On a return navigation the dialog keeps its earlier return target
                        // instead of taking returnDlg.
                        if (!bIsReturn && subDlg == (EnumSubDlg)i  && m_ArrSubDlgs[i] != null)
                        {
                            m_ArrSubDlgs[i].SetReturnToDlg(returnDlg, EnumSubDlgAppCommon.MaxIndex);
                        }
                        if (subDlg == (EnumSubDlg)i  && m_ArrSubDlgs[i] != null)
                        {
                            // Init runs after the dialog is active, so it can rely on its game
                            // object being enabled.
                            m_ArrSubDlgs[i].Init(infos, bIsReturn);
                        }
                    }
                }
                // Updated even when the target failed to load, in which case nothing in the layer
                // is visible but the field still names subDlg.
                currShowDlg = subDlg;
            }
            // Remembers the last of the four game login panels shown, in a static field on
            // GuiMainBottomPanel.
            if (subDlg == EnumSubDlg.GameMainDlg 
                || subDlg == EnumSubDlg.GameChooseServer
                || subDlg == EnumSubDlg.GameChooseServerSection
                || subDlg == EnumSubDlg.GameChooseServerVersion)
            {
                GuiMainBottomPanel.myGameLastShowPanel = subDlg;
            }
            // Opening the game main dialog also preloads the chat and social dialogs;
            // LoadDlgPrefeb leaves them inactive, so they are ready without being shown.
            if (subDlg == EnumSubDlg.GameMainDlg)
            {
                LoadDlgPrefeb(EnumSubDlg.GameChatDlg);
                LoadDlgPrefeb(EnumSubDlg.GameSocialDlg);
            }
        }

        /// <summary>
        /// Instantiates subDlg's prefab once under AppMainUICanvas and stores its GUIBaseWindow; an
        /// already loaded slot, a missing canvas or a failed load leave the slot as it was, with a
        /// warning for the failed load.
        /// </summary>
        private void LoadDlgPrefeb(EnumSubDlg subDlg)
        {
            if (m_ArrSubDlgs[(int)subDlg] == null)
            {
                // GameObject.Find only returns active objects, so the canvas must be active when a
                // dialog is first loaded.
                GameObject parObj = GameObject.Find("AppMainUICanvas");
                if (parObj != null)
                {
                    GameObject dlgPrefeb = ResManager.LoadAsset<GameObject>(
                        m_ArrSubDlgPrefebPaths[(int)subDlg]);
                    if (dlgPrefeb != null)
                    {
                        GameObject dlgObj = GameObject.Instantiate<GameObject>(dlgPrefeb);
                        if (dlgObj != null)
                        {
                            RectTransform dlgTransForm = dlgObj.GetComponent<RectTransform>();
                            // Re-parented, scaled to 1, centred, sized through a zero sizeDelta
                            // and left inactive; ShowSubDlg decides when it becomes visible.
                            dlgTransForm.SetParent(parObj.transform);
                            dlgTransForm.localScale = Vector3.one;
                            dlgTransForm.anchoredPosition = new Vector2(0, 0);
                            dlgTransForm.gameObject.SetActive(false);
                            dlgTransForm.sizeDelta = new Vector2(0, 0);
                            // Null if the prefab has no GUIBaseWindow component, which leaves the
                            // slot empty and means the prefab loads again on the next request.
                            m_ArrSubDlgs[(int)subDlg] = dlgObj.GetComponent<GUIBaseWindow>();
                        }
                        else
                        {
                            LogModule.Warn("Can not Instantiate prefeb:{0}",
                                m_ArrSubDlgPrefebPaths[(int)subDlg]);
                        }
                    }
                    else
                    {
                        LogModule.Warn("Can not load prefeb:{0}",
                            m_ArrSubDlgPrefebPaths[(int)subDlg]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the loaded dialog for subDlg, or null if it is not loaded or the index is at or
        /// past the array length (e.g. MaxIndex).
        /// </summary>
        private GUIBaseWindow GetSubDlg(EnumSubDlg subDlg)
        {
            if (m_ArrSubDlgs.Length > (int)subDlg)
            {
                return m_ArrSubDlgs[(int)subDlg];
            }
            return null;
        }

        #endregion

        #region AppLogic.AppCommonDlg
        /// <summary>
        /// 应用公用界面
        /// </summary>
        public enum EnumSubDlgAppCommon : int
        {
            /// <summary>
            /// Starts at 1, so index 0 of the common arrays is never used.
            /// </summary>
            SafetyNoticeDlg = 1,							//游戏在公告
            NoticeInfoDlg,									//公告详细信息界面
            WebView,                                        //WebView
            SettingsDlg,                                    //应用设置
            InstructionsDlg,                                //应用说明
            SecretTokenWnd,                                 //密函解锁
            ScoreMall,                                      //积分商城
            /// <summary>
            /// Has no prefab path assigned in InitSubDlgConfig, so its slots stay null.
            /// </summary>
            MyScore,                                        //我的积分
            ScoreMallEditActor,                             //个人信息编辑
            ScoreMallEditAddress,                           //邮寄地址添加
            ScoreMallPlaceOrder,                            //下订单
            ScoreMallExchangeSuccess,                       //兑换成功

            CustomChooseServerVersion,                      //自定义服务选择服务器
            CustomGameChooseServerSection,                  //自定义服务选择分区
            CustomGameChooseServer,	                        //自定义服务选择角色

            SignInNote,					                    //签到信息
            DallanexAuthorizeDlg,                               //贴纸登录
            /// <summary>
            /// Used as a returnDlg value (e.g. by OnIntegralChange and QueryMyInterflowResult) and
            /// has no prefab of its own.
            /// </summary>
            CloseWhenReturn,                                //BtnReturn作用：关闭当前界面

            MaxIndex,
        }

        /// <summary>
        /// Prefab path per EnumSubDlgAppCommon index, filled in InitSubDlgConfig.
        /// </summary>
        string[] m_ArrSubDlgPrefebPathsAppCommon = null;

        /// <summary>
        /// Instantiated common dialogs, created on first show by ShowAppCommonDlgInner.
        /// </summary>
        GUIBaseWindow[] m_ArrSubDlgsAppCommon = null;

        public static EnumSubDlgAppCommon CurrShowDlgAppCommon { get { return currShowDlgAppCommon; } }
        /// <summary>
        /// Static like currShowDlg; MaxIndex means no common dialog is recorded as shown.
        /// </summary>
        private static EnumSubDlgAppCommon currShowDlgAppCommon = EnumSubDlgAppCommon.MaxIndex;

        /// <summary>
        /// Static entry point for the common layer; it works independently of the main layer, so a
        /// main dialog stays visible beneath it.
        /// </summary>
        public static void ShowAppCommonDlg(EnumSubDlgAppCommon subDlg, CppMsg.CppMsgStrInfo info = null, EnumSubDlgAppCommon returnDlg = EnumSubDlgAppCommon.MaxIndex, bool bIsReturn = false)
        {
            if (pMainScene == null)
            {
                pMainScene = FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                pMainScene.ShowAppCommonDlgInner(subDlg, info, returnDlg, bIsReturn);
            }
        }

        /// <summary>
        /// Unlike ShowSubDlg there is no same-dialog check, so showing the current common dialog
        /// again calls Leave and Init on it once more.
        /// </summary>
        private void ShowAppCommonDlgInner(EnumSubDlgAppCommon subDlg, CppMsg.CppMsgStrInfo infos = null, EnumSubDlgAppCommon returnDlg = EnumSubDlgAppCommon.MaxIndex,bool bIsReturn = false)
        {
            // MaxIndex only clears the record and hides nothing; the dialog that was showing stays
            // active until another call replaces it.
            if (subDlg == EnumSubDlgAppCommon.MaxIndex)
            {
                currShowDlgAppCommon = subDlg;
                return;
            }

            // Same lazy load as LoadDlgPrefeb, inlined here, but the dialog is placed under
            // AppCommonDlgCanvas.
            if (m_ArrSubDlgsAppCommon[(int)subDlg] == null)
            {
                GameObject parObj = GameObject.Find("AppCommonDlgCanvas");
                if (parObj != null)
                {
                    GameObject dlgPrefeb = ResManager.LoadAsset<GameObject>(m_ArrSubDlgPrefebPathsAppCommon[(int)subDlg]);
                    if (dlgPrefeb != null)
                    {
                        GameObject dlgObj = GameObject.Instantiate<GameObject>(dlgPrefeb);
                        if (dlgObj != null)
                        {
                            RectTransform dlgTransForm = dlgObj.GetComponent<RectTransform>();
                            dlgTransForm.SetParent(parObj.transform);
                            dlgTransForm.localScale = Vector3.one;
                            dlgTransForm.anchoredPosition = new Vector2(0, 0);
                            dlgTransForm.gameObject.SetActive(false);
                            dlgTransForm.sizeDelta = new Vector2(0, 0);
                            m_ArrSubDlgsAppCommon[(int)subDlg] = dlgObj.GetComponent<GUIBaseWindow>();
                        }
                        else
                        {
                            LogModule.Warn("Can not Instantiate prefeb:{0}", m_ArrSubDlgPrefebPathsAppCommon[(int)subDlg]);
                        }
                    }
                    else
                    {
                        LogModule.Warn("Can not load prefeb:{0}", m_ArrSubDlgPrefebPathsAppCommon[(int)subDlg]);
                    }

                }
            }

            // The loop follows the ShowSubDlg pattern: leave other active dialogs, activate only
            // the target, set its return target unless returning, then Init.
            if (m_ArrSubDlgsAppCommon != null)
            {
                for (int i = 0; i < m_ArrSubDlgsAppCommon.Length; i++)
                {
                    if (m_ArrSubDlgsAppCommon[i] != null)
                    {
                        if (m_ArrSubDlgsAppCommon[i].gameObject.activeInHierarchy && subDlg != (EnumSubDlgAppCommon)i && m_ArrSubDlgsAppCommon[i] != null) //先调用界面离开的代码
                        {
                            m_ArrSubDlgsAppCommon[i].Leave();
                        }
                        // Only the target stays active, so at most one common dialog is visible.
                        m_ArrSubDlgsAppCommon[i].gameObject.SetActive(subDlg == (EnumSubDlgAppCommon)i);
                        if (!bIsReturn && subDlg == (EnumSubDlgAppCommon)i  && m_ArrSubDlgsAppCommon[i] != null)
                        {
                            // The main-layer return target is passed as MaxIndex, so a common
                            // dialog can only return within the common layer.
                            m_ArrSubDlgsAppCommon[i].SetReturnToDlg(EnumSubDlg.MaxIndex, returnDlg);
                        }
                        if (subDlg == (EnumSubDlgAppCommon)i  && m_ArrSubDlgsAppCommon[i] != null)
                        {
                            m_ArrSubDlgsAppCommon[i].Init(infos, bIsReturn);
                        }
                    }
                }
                // Recorded even when loading failed, so GetAppCommonDlg(currShowDlgAppCommon) can
                // then return null.
                currShowDlgAppCommon = subDlg;
            }
        }

        #endregion
        #region AppLogic.AppCommonDlg公用函数
        /// <summary>
        /// Static access to a loaded main-layer dialog; it returns null if the scene object or the
        /// dialog is missing.
        /// </summary>
        public static GUIBaseWindow GetDlg(EnumSubDlg subDlg)
        {
            if (pMainScene == null)
            {
                pMainScene = FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                return pMainScene.GetSubDlg(subDlg);
            }
            return null;
        }
        /// <summary>
        /// Static access to a loaded common dialog, with the same null cases as GetDlg.
        /// </summary>
        public static GUIBaseWindow GetAppCommonDlg(EnumSubDlgAppCommon subDlg)
        {
            if (pMainScene == null)
            {
                pMainScene = FindObjectOfType(typeof(AppMainScene)) as AppMainScene;
            }
            if (pMainScene != null)
            {
                return pMainScene.GetAppCommonDlgInner(subDlg);
            }
            return null;
        }

        /// <summary>
        /// Bounds check as in GetSubDlg; MaxIndex (19) against length 19 gives null.
        /// </summary>
        private GUIBaseWindow GetAppCommonDlgInner(EnumSubDlgAppCommon subDlg)
        {
            if (m_ArrSubDlgsAppCommon.Length > (int)subDlg)
            {
                return m_ArrSubDlgsAppCommon[(int)subDlg];
            }
            return null;
        }
        #endregion

        #region 积分兑换
        /// <summary>
        /// Listener for HeavnIntegralChange: it opens the sign-in note dialog and tells it to show
        /// the new points, and closing it uses CloseWhenReturn.
        /// </summary>
        private void OnIntegralChange()
        {
            ShowAppCommonDlg(EnumSubDlgAppCommon.SignInNote, null, EnumSubDlgAppCommon.CloseWhenReturn);
            // Reads the dialog through the current-dialog field; if the load failed the slot is
            // null and the cast and call are skipped.
            GUIBaseWindow dlg = GetAppCommonDlg(currShowDlgAppCommon);
            if (dlg != null)
            {
                ((GUISignInNote)dlg).ShowHeavn();
            }
        }

        /// <summary>
        /// Handler for message 161: "success" either refreshes the open DallanexAuthorizeDlg or
        /// opens it, and a failure code shows a message or closes that dialog.
        /// </summary>
        private void QueryMyInterflowResult(CppMsg.CppMsgStrInfo msg)
        {
            LogModule.LogDebug("=============QueryMyInterflowResult");
            if (msg.infos.Count >= 1)
            {
                LogModule.LogDebug("=============Success");
                // If the dialog is already open only its countdown is refreshed; otherwise it is
                // opened with the whole message as its Init data.
                if (msg.infos[0] == "success")
                {
                    if (currShowDlgAppCommon == EnumSubDlgAppCommon.DallanexAuthorizeDlg)
                    {
                        LogModule.LogDebug("=============currShowDlgAppCommon == EnumSubDlgAppCommon.DallanexAuthorizeDlg");
                        GUIBaseWindow dlg = GetAppCommonDlg(EnumSubDlgAppCommon.DallanexAuthorizeDlg);
                        if (dlg != null)
                        {
                            int protectTime = 0;
                            // A fifth string that is not a number leaves protectTime at 0, because
                            // TryParse writes 0 on failure.
                            int.TryParse(msg.infos[4],out protectTime);
                            ((GuiDallaNexAuthorizeConfirmDlg)dlg).FlashCountDown(protectTime);
                        }
                    }
                    else
                    {
                        LogModule.LogDebug("=============Send by Server");
                        // All shared pop-ups are closed before the dialog opens on top.
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.CloseAll();
                        // Called directly on this instance rather than through the static wrapper,
                        // with CloseWhenReturn as its return target.
                        ShowAppCommonDlgInner(EnumSubDlgAppCommon.DallanexAuthorizeDlg, msg, EnumSubDlgAppCommon.CloseWhenReturn);

                        //如果绑定了通行证则发起请求授权码
                        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() > 0)
                        {
                            // The authorization info is requested only when at least one passport
                            // is bound, by raising the same click event the confirm dialog uses.
                            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_QueryAuthorizeInfo, EnumGuiEventType.ClickDown);
                        }
                    }
                }
                else
                {
                    int ec = 0;
                    // A numeric first string is a result code; any other first string falls to the
                    // else branch below.
                    if (int.TryParse(msg.infos[0], out ec))
                    {
                        LogModule.LogDebug("=============Fail:{0}", ec);
                        switch (ec)
                        {
                            // Codes 11 and 12 share format string 10370, each filling it with its
                            // own message string.
                            case (int)EnumQueryMyInterflowResult.NOT_BIND:
                                ND.ShowOk(
                                    string.Format(ND.GET_STR(10370u), ND.GET_STR(10372u)));
                                break;
                            case (int)EnumQueryMyInterflowResult.INVALID:
                                ND.ShowOk(
                                    string.Format(ND.GET_STR(10370u), ND.GET_STR(10371u)));
                                break;
                            // Code 13 does not refresh the dialog; it runs the dialog's own return
                            // button handler, and only when that dialog is currently shown.
                            case (int)EnumQueryMyInterflowResult.NOT_INFO:
                                //不知道什么时候刷新界面，所以让GuiDallaNexAuthorizeConfirmDlg自己触发
                                if (currShowDlgAppCommon == EnumSubDlgAppCommon.DallanexAuthorizeDlg)
                                {
                                    GUIBaseWindow dlg = GetAppCommonDlg(EnumSubDlgAppCommon.DallanexAuthorizeDlg);
                                    if (dlg != null)
                                    {
                                        ((GuiDallaNexAuthorizeConfirmDlg)dlg).BtnReturnClick();
                                    }
                                }
                                break;
                            // Other numeric codes show the second string in format 10370, and
                            // nothing is shown when there is no second string.
                            default:
                                if (msg.infos.Count >= 2)
                                {
                                    ND.ShowOk(
                                        string.Format(ND.GET_STR(10370u), msg.infos[1]));
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Same fallback as the default case, for a first string that is not a
                        // number.
                        if (msg.infos.Count >= 2)
                        {
                            ND.ShowOk(
                                    string.Format(ND.GET_STR(10370u), msg.infos[1]));
                        }
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Bootstraps the app from a single persistent object: the first instance survives scene loads,
 * starts resource preparation, and once resources are ready initializes the app and game managers
 * before loading the AppMain scene. Each frame it drives the manager updates, watches network
 * reachability and fires a delayed authorization query after the app returns to the foreground. It
 * also handles two native messages, a kick-off and a passport rebind notice, by showing dialogs.
 * The pause and focus handlers share flags with Update, so one background-and-return cycle leads
 * to at most one query.
 */
namespace AppLogic
{
	using UnityEngine;
	using Base;
	using UnityEngine.UI;
	using Network;
	using UnityEngine.SceneManagement;
	using System.Collections;
	using UnityEngine.Events;
	using MyGUI.CommonDlg;
	using CppMsg;
	using CppInterface;
	using AppLogic.MainScene.AppSafetyCheck;
	using AppLogic.MainScene.Passport;

	internal class AppStart : MonoBehaviour
	{
        public Text txtMsg;
		/// <summary>
		/// Passport name taken from the last rebind notice, kept so OnRebind can reopen the
		/// add-passport dialog with it.
		/// </summary>
		private string m_strPassportName = "";
		private static AppStart mInstance;
		/// <summary>
		/// True only on the instance kept as the singleton; Start and OnDestroy act only when it is
		/// set.
		/// </summary>
		private bool m_BIsFirst;
		/// <summary>
		/// Starts true so the first pause or focus loss is counted as leaving the foreground.
		/// </summary>
		private bool m_BIsAppFront = true;
		/// <summary>
		/// Set by QueryAuthorizeInfo and cleared by Update once the delayed query has been handled.
		/// </summary>
		private bool m_BSendReqAfterTime;
		private float m_FSendReqBeginTime;
		private bool m_BIsNeedSendQueryAuth;
		/// <summary>
		/// Zero means MonitorNetState has not yet recorded a baseline.
		/// </summary>
		private float m_FLastCheckTime;
		private NetworkReachability m_LastReachability;
		private NetworkReachability m_CurReachability;
		private string m_S4GTip = "当前使用2G/3G/4G网络";
		private string m_SWifiTip = "当前使用Wifi网络";

		public static AppStart Instance { get { return mInstance; } }

		void Awake()
		{
			string strDebugFile = Base.PahtUtils.PersistentDataPath() + "/BoxServer.ini";
            Singleton<AppManager>.Instance.IsDebug = FileUtils.IsFileExist(strDebugFile);
			BuglyAgent.ConfigDebugMode(false);
			BuglyAgent.SetScene(11570);

			BuglyAgent.EnableExceptionHandler();
			Screen.fullScreen = false;

			// The first instance becomes the singleton and survives scene loads; any later copy
			// destroys its own GameObject, so the setup below runs once.
			if (mInstance == null)
			{
				m_BIsFirst = true;
				mInstance = this;
				DontDestroyOnLoad(this.gameObject);
				Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
				Application.targetFrameRate = 15;
				Application.runInBackground = true;
				this.gameObject.AddComponent<GameLogic.SceneMgr> ();
				// ResourceOnAllUpdated must be registered before Start calls ResManager.Init.
				ResManager.onPrepareResources = ResourceOnAllUpdated;
				MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgKickOff>((int)(CppMsgId.KickOff), OnKickOff);
				MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)(CppMsgId.PassportKickBind), OnPassportKickBind);
				PlayerPreferenceData.Register();
			}
			else if (mInstance != this)
			{
				Destroy(this.gameObject);
			}
			//每次推出游戏都重新获取devicetoken
			Singleton<AppManager>.Instance.DeviceToken = PlatFormFunc.GetDeviceToken();
		}

		void OnDestroy()
		{
			// Only the kept instance removes the kick-off handler and shuts AppManager down, so
			// destroying a duplicate leaves the shared state alone.
			if (m_BIsFirst)
			{
				MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgKickOff>((int)(CppMsgId.KickOff), OnKickOff);
				Singleton<AppManager>.Get().OnDestroy();
			}

		}

		// Use this for initialization
		void Start()
		{
			if (m_BIsFirst)
			{
				StartCoroutine(AutoUpdate());
			}
		}

		/// <summary>
		/// Waits for the end of the first frame before starting resource preparation.
		/// </summary>
		IEnumerator AutoUpdate()
		{
			yield return new WaitForEndOfFrame();
			ResManager.Init();
		}

		/// <summary>
		/// Order matters: AppManager, then GameManager, are initialized before OnAppStart, and the
		/// AppMain scene is loaded only after all three, half a second later.
		/// </summary>
		void ResourceOnAllUpdated()
		{
			LogModule.LogDebug("======================AutoUpdate finish");
			// AppManager.Initialize runs here, once resources are present.
			Singleton<AppManager>.Instance.Initialize();
			Singleton<GameManager>.Instance.Initialize();
			LogModule.LogDebug("======================Initialize finish");
			Singleton<AppManager>.Instance.OnAppStart();
			LogModule.LogDebug("======================Enter AppMain Scene");
			StartCoroutine(EnterMainScene());
		}

		IEnumerator EnterMainScene()
		{
			yield return new WaitForSeconds(0.5f);
			SceneManager.LoadScene("AppMain");
		}

		/// <summary>
		/// Clears logged-in state, then shows the kick-off time and device name; if formatting
		/// fails, a fallback message with empty arguments is shown instead. Both paths end in
		/// DoAfterKickOff, which refreshes the main scene.
		/// </summary>
		public void OnKickOff(CppMsgKickOff msg)
		{
			try
			{
				Singleton<AppManager>.Instance.ClearWhenAppLogout();
				string time = DateTimeEx.ConvertServerTime(msg.timestamp);

				string message = string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById(30001), time, msg.devicename);
				GuiCommonDlg.Instance.dlgOk.ShowMsg(message, DoAfterKickOff);
			}
			catch(System.Exception ex)
			{
				LogModule.Warn("OnKickOff Exception:{0}", ex.ToString());
				string message = string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById(10030), "", "");
				GuiCommonDlg.Instance.dlgOk.ShowMsg(message, DoAfterKickOff);
			}
		}

        public void PushOpenDialg(string strMessage)
        {
			if (Singleton<AppManager>.Instance.safetyNoticeData != null)
				Singleton<AppManager>.Instance.safetyNoticeData.OpenDialg(strMessage);
        }

		public void JumpNoticeInfoDlg(string strMessage)
		{
			if (Singleton<AppManager>.Instance.safetyNoticeData != null)
				Singleton<AppManager>.Instance.safetyNoticeData.JumpNoticeInfoDlg(strMessage);
		}

        public void DeviceTokenCallbalck(string strDeviceToken)
        {
            // An empty token is ignored; otherwise it is stored and pushed to the native side
            // under the key DeviceToken.
            if (strDeviceToken !="")
            {
                Singleton<AppManager>.Instance.DeviceToken = strDeviceToken;
                CppMsgKeyValuePair msg = new CppMsgKeyValuePair();
                msg.strValue = string.Format("{0}", strDeviceToken); 
                msg.strKey = "DeviceToken";
                MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppMsgId.PushInfoToCpp);
            }
           

        }

		void DoAfterKickOff(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			AppMainScene.Reflash();
		}

		//拒绝安全需求后，收到被绑定邮箱时，收到的系统消息
		void OnPassportKickBind(CppMsgStrInfo msg)
		{
			// Needs at least two entries: the first is the passport name, which is also kept for
			// OnRebind.
			if (msg.infos.Count >= 2)
			{
				string message = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(30013), msg.infos[0], msg.infos[1]);

				m_strPassportName = msg.infos[0];
				Singleton<MainScene.AppSafetyCheck.PassportExamDataManager>.Instance.SetNeedChecKAgain(m_strPassportName);

				GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(message, OnRebind, Singleton<GameContents>.Instance.strDefConfig.GetStrById(10077),
					Singleton<GameContents>.Instance.strDefConfig.GetStrById(30005), Singleton<GameContents>.Instance.strDefConfig.GetStrById(30004));
			}
		}

		void OnRebind(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			// Passport info is re-requested whatever button was pressed; only Ok reopens the
			// add-passport dialog with the stored name and shows a wait dialog.
			Singleton<MainScene.Passport.PassportInfoMgr>.Instance.ReqPassportInfo(false);

			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				CppMsgStrInfo msg = new CppMsgStrInfo();
				msg.infos.Add(m_strPassportName);

				AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, msg, AppMainScene.CurrShowDlg, false);
				GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10079), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012), null, 20.0f);
			}
		}

		void ReflashPassportInfo(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			Singleton<MainScene.Passport.PassportInfoMgr>.Instance.ReqPassportInfo(false);
		}
		// Update is called once per frame
		void Update()
		{
			// IP translation is processed first, then the app and game managers update, then the
			// network is checked, all in this order every frame.
			IpTranslate.Process();
			Singleton<AppManager>.Get().Update();
			Singleton<GameManager>.Get().Update();

			//监测网络情况
            MonitorNetState();
			// The delayed query fires on the first frame more than one real second after
			// QueryAuthorizeInfo, for example at 101.02 when it was set at 100.0; it is sent only
			// when at least one passport is bound, and the flag is cleared either way.
			if (m_BSendReqAfterTime && m_FSendReqBeginTime < Time.realtimeSinceStartup
				&& Time.realtimeSinceStartup - m_FSendReqBeginTime > 1.0f)
			{
				if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() > 0)
				{
					LogModule.LogDebug("===================QueryAuthorizeInfo");
                    MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_QueryAuthorizeInfo, EnumGuiEventType.ClickDown);
				}
				m_BSendReqAfterTime = false;
			}
		}

		void OnApplicationPause(bool pauseStatus)
		{
			LogModule.LogDebug("============OnApplicationPause:{0}",pauseStatus);
			// Pause and focus loss can both arrive for one trip to the background; the query flag
			// is raised only on the first of them, while the app still counts as in front.
			if(pauseStatus)
			{
				if (m_BIsAppFront)
				{
					m_BIsNeedSendQueryAuth = true;
				}
				m_BIsAppFront = false;
				// A live game connection is marked to reconnect if it drops while the app is in
				// the background.
				if (Singleton<GameManager>.Instance != null && Singleton<GameManager>.Instance.OnLineState)
				{
					LogModule.LogDebug("Enable IsNeedReconnectWhenDisconnect");
					Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = true;
				}
			}
			else
			{
				// On return, whichever of pause or focus arrives first schedules the query and
				// clears the flag, so the second does not schedule it again.
				if(m_BIsNeedSendQueryAuth)
				{
					QueryAuthorizeInfo();
					m_BIsNeedSendQueryAuth = false;
				}
				m_BIsAppFront = true;
			}
		}

		void OnApplicationFocus(bool bFocus)
		{
			LogModule.LogDebug("===============OnApplicationFocus:{0}",bFocus);
			if(!bFocus)
			{
				if (m_BIsAppFront)
				{
					m_BIsNeedSendQueryAuth = true;
				}
				m_BIsAppFront = false;
				if (Singleton<GameManager>.Instance != null && Singleton<GameManager>.Instance.OnLineState)
				{
					LogModule.LogDebug("Enable IsNeedReconnectWhenDisconnect");
					Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = true;
				}
			}
			else
			{
				
				if(m_BIsNeedSendQueryAuth)
				{
					QueryAuthorizeInfo();
					m_BIsNeedSendQueryAuth = false;
				}
				m_BIsAppFront = true;
			}
		}

		/// <summary>
		/// Sends nothing itself; it arms the timer that Update checks.
		/// </summary>
		void QueryAuthorizeInfo()
		{
			m_BSendReqAfterTime = true;
			m_FSendReqBeginTime = Time.realtimeSinceStartup;
		}

		void OnApplicationQuit()
		{
		}

		/// <summary>
		/// Records a baseline on the first call, then checks reachability about once per second of
		/// game time, toggling the no-network overlay and reacting to changes.
		/// </summary>
		void MonitorNetState()
		{
			if (System.Math.Abs(m_FLastCheckTime) < 0.0001f)
			{
				m_LastReachability = Application.internetReachability;
				m_FLastCheckTime = Time.time;
			}

			if (Time.time - m_FLastCheckTime > 1.0f)
			{
				m_CurReachability = Application.internetReachability;

				if (GuiCommonDlg.Instance != null && GuiCommonDlg.Instance.guiNotNetwork != null)
				{
					if (m_CurReachability == NetworkReachability.NotReachable)
					{
						// The overlay is shown only when it is not already active and has not been
						// temporarily hidden.
						if (!GuiCommonDlg.Instance.guiNotNetwork.gameObject.activeInHierarchy
							&& !GuiCommonDlg.Instance.guiNotNetwork.HideTemp)
						{
							GuiCommonDlg.Instance.guiNotNetwork.gameObject.SetActive(true);
						}
					}
					else if(GuiCommonDlg.Instance.guiNotNetwork.gameObject.activeInHierarchy)
					{
						GuiCommonDlg.Instance.guiNotNetwork.gameObject.SetActive(false);
					}
				}

				if (m_CurReachability != m_LastReachability)
				{
					// Network calls are made only when leaving a reachable state; going from not
					// reachable to reachable only shows a tip.
					if (m_LastReachability != NetworkReachability.NotReachable)
					{
						if (m_CurReachability == NetworkReachability.NotReachable)
						{
							LogModule.LogDebug("NetworkReachability.NotReachable");
							if (Singleton<AppManager>.Instance != null && Singleton<AppManager>.Instance.appNetwork != null)
							{
								// Losing the network drops both the app and the game connections.
								Singleton<AppManager>.Instance.appNetwork.DisconnectServer();
								Singleton<AppManager>.Instance.appNetwork.ConnectLost();
							}
							
							if (Singleton<GameManager>.Instance != null && Singleton<GameManager>.Instance.gameNetwork != null)
							{
								Singleton<GameManager>.Instance.gameNetwork.DisconnectServer();
								Singleton<GameManager>.Instance.gameNetwork.ConnectLost();
							}
						}
						else
						{
							if (Singleton<AppManager>.Instance != null && Singleton<AppManager>.Instance.appNetwork != null)
							{
								LogModule.LogDebug("=======================Connected:{0}, CurrNetType:{1}, UsingNetType:{2}",
									Singleton<AppManager>.Instance.appNetwork.IsConnected(), m_CurReachability, Singleton<AppManager>.Instance.appNetwork.CurrUseNetType);
								// When switching between two reachable types, for example from
								// Wifi to carrier data, the app connection is dropped only if it
								// is connected over a type other than the new one; the game
								// connection is left alone.
								if (Singleton<AppManager>.Instance.appNetwork.IsConnected()
									&& Singleton<AppManager>.Instance.appNetwork.CurrUseNetType != m_CurReachability)
								{
									LogModule.LogDebug("DistConnect , CurrNetType:{0}, UsingNetType:{1}",
										m_CurReachability, Singleton<AppManager>.Instance.appNetwork.CurrUseNetType);
									Singleton<AppManager>.Instance.appNetwork.DisconnectServer();
								}
							}
						}
					}

					// A tip is shown for carrier data and for local network; becoming not
					// reachable shows none.
					switch (m_CurReachability)
					{
						case NetworkReachability.ReachableViaCarrierDataNetwork:
							if (GuiCommonDlg.Instance != null && GuiCommonDlg.Instance.dlgTip != null)
							{
								GuiCommonDlg.Instance.dlgTip.ShowMsg(m_S4GTip, 2.0f);
							}
							break;
						case NetworkReachability.ReachableViaLocalAreaNetwork:
							if (GuiCommonDlg.Instance != null && GuiCommonDlg.Instance.dlgTip != null)
							{
								GuiCommonDlg.Instance.dlgTip.ShowMsg(m_SWifiTip, 2.0f);
							}
							break;
					}

					m_LastReachability = m_CurReachability;
				}
				m_FLastCheckTime = Time.time;
			}
		}
	}
}

/*
 * Singleton that owns the app's top-level services. Initialize creates the network logic, data
 * holders and message handlers once. OnAppStart then starts the native side and pushes device,
 * path, version and network index values to it. Update pumps native messages, the network and
 * passport state each frame, and ClearWhenAppLogout resets those services on logout. Initialize
 * must run before OnAppStart and ClearWhenAppLogout, because both dereference appNetwork and the
 * data holders that Initialize creates; OnDestroy signals native shutdown and then disconnects.
 */
using AppLogic;
using static AppLogic.AppMainScene;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.ConnectionLog;
using AppLogic.MainScene.Info;
using CppInterface;
using CppMsg;
using Network;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.Login;
using AppLogic.MainScene.Integral;
using AppLogic.MainScene.Novel;

[ExecuteInEditMode]
public class AppManager : Singleton<AppManager>
{
	public GUIManager guiManager;

	private bool m_Initialized;

	/// <summary>
	/// Defaults to true; PushInfoToCpp sends it to native code as the isDebugBuild value, so a
	/// change must be made before OnAppStart to reach the native side.
	/// </summary>
	private bool m_BIsDebug = true;

	private bool m_BIsShowWhenOffline;

	public NetWorkLogic appNetwork;

	public LoginRecordData loginRecordData;

    public IntegralData integralData;

    public NovelData novelData;

	public SafetyNoticeData safetyNoticeData = new SafetyNoticeData();

	private string m_StrDeviceToken = "";

	public bool IsDebug
	{
		get
		{
			return this.m_BIsDebug;
		}
		set
		{
			this.m_BIsDebug = value;
		}
	}

	public bool IsShowWhenOffline
	{
		get
		{
			return this.m_BIsShowWhenOffline;
		}
		set
		{
			this.m_BIsShowWhenOffline = value;
		}
	}

	public uint RunningScene
	{
		get;
		set;
	}

	public string DeviceToken
	{
		get
		{
			return this.m_StrDeviceToken;
		}
		set
		{
			this.m_StrDeviceToken = value;
		}
	}

	/// <summary>
	/// Runs each frame in a fixed order: queued native messages are drained first, then the network
	/// is ticked if Initialize has created it, then passport state is updated.
	/// </summary>
	public void Update()
	{
		MySingleton<CppMsgReceiver>.Instance.OnUpdate();
		if (this.appNetwork != null)
		{
			this.appNetwork.Update();
		}
		Singleton<PassportInfoMgr>.Instance.OnUpdate();
	}

	public void OnDestroy()
	{
		// Native shutdown is signalled before the server connection is closed; appNetwork is
		// null-checked because OnDestroy can run without Initialize ever having been called.
		LogicCppInterface.AppDestory();
		if (this.appNetwork != null)
		{
			this.appNetwork.DisconnectServer();
		}
	}

	public void Initialize()
	{
		// Guards against repeated setup; a second call would otherwise replace appNetwork and call
		// every RegisterHandler again.
		if (this.m_Initialized)
		{
			return;
		}
		this.m_Initialized = true;
		Singleton<GameContents>.Get().Initialize();
		Singleton<PassportInfoMgr>.Instance.Init();
		// appNetwork must exist before OnAppStart, because PushInfoToCpp reads its native network
		// index and its two encryptor indexes.
		this.appNetwork = new NetWorkLogic(true, true, true);
		this.safetyNoticeData.LoadData();
		this.loginRecordData = new LoginRecordData();
		this.integralData = new IntegralData();
        this.novelData = new NovelData();
		// Registration comes after the data holders are created, so all of them exist by the time
		// any handler is registered.
		MsgSecureNotifyHandler.RegisterHandler();
		MsgLoginRecord.RegisterHandler();
		MsgPassportExam.RegisterHandler();
		MsgDialogBoxHandler.RegisterHandler();
		AppLogic.MainScene.Integral.MsgIntegral.RegisterHandler();
        MsgSyndicateInfo.RegisterHandler();
		MsgSynDeviceInfoHandler.RegisterHandler();
		MsgAutoLoginUrlHandler.RegisterHandler();
		MsgNewNotifyS2CHandler.RegisterHandler();
		MsgNotifysInfoS2CHandler.RegisterHandler();
		PassportLoginHandler.RegisterHandler();
    }

	public void OnAppStart()
	{
		// Host-side values are pushed between AppStart and AppStart2, so the native side gets
		// paths, versions and network indexes after its first start step and before its second.
		LogicCppInterface.AppStart();
		this.PushInfoToCpp();
		Singleton<GameManager>.Instance.PushInfoToCpp();
		LogicCppInterface.AppStart2();
	}

	public void OnConnectToAppServer()
	{
		LogicCppInterface.OnConnectToAppServer();
	}

	public void PlaySceneMusic()
	{
	}

	private void PushInfoToCpp()
	{
		// Each value goes to native code as its own key/value message with id PushInfoToCpp, and
		// each key names one setting.
		CppMsgKeyValuePair pathInfo = new CppMsgKeyValuePair();
		pathInfo.strValue = Base.PahtUtils.PersistentDataPath();
		pathInfo.strKey = "persistentDataPath";
		MySingleton<CppMsgSender>.Instance.Send(pathInfo, CppMsgId.PushInfoToCpp);
		pathInfo.strValue = LogModule.GetLogPath();
		pathInfo.strKey = "logFilePath";
		MySingleton<CppMsgSender>.Instance.Send(pathInfo, CppMsgId.PushInfoToCpp);
		CppMsgKeyValuePair cppMsgKeyValuePair = new CppMsgKeyValuePair();
		cppMsgKeyValuePair.strValue = (this.IsDebug ? "true" : "false");
		cppMsgKeyValuePair.strKey = "isDebugBuild";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = SystemInfo.deviceModel;
		cppMsgKeyValuePair.strKey = "DeviceName";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = PlatFormFunc.GetPlatformStr();
		cppMsgKeyValuePair.strKey = "PlatformStr";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = "false";
		cppMsgKeyValuePair.strKey = "isUnityEditor";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
        // The network and encryptor indexes are formatted as decimal strings, e.g. index 3 is sent
        // as "3".
        cppMsgKeyValuePair.strValue = string.Format("{0}", appNetwork.CppNetWorkLogicIndex);
		cppMsgKeyValuePair.strKey = "AppNetworkIndex";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = string.Format("{0}", appNetwork.RecvEncryptorIndex);
		cppMsgKeyValuePair.strKey = "AppRecvEncryptorIndex";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = string.Format("{0}", appNetwork.SendEncryptorIndex);
		cppMsgKeyValuePair.strKey = "AppSendEncryptorIndex";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = ResManager.Instance.GetBinVersion();
		cppMsgKeyValuePair.strKey = "BinVersion";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = string.Format("{0}", ResManager.Instance.GetResVersion());
		cppMsgKeyValuePair.strKey = "ResVersion";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		// deviceModel carries the name that AppleDeviceModelIdentifier resolves from
		// SystemInfo.deviceModel, while DeviceName above carries the raw model string.
		cppMsgKeyValuePair.strValue = AppleDeviceModelIdentifier.GetInstance().GetModelName(SystemInfo.deviceModel);
		cppMsgKeyValuePair.strKey = "deviceModel";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		cppMsgKeyValuePair.strValue = SystemInfo.operatingSystem;
		cppMsgKeyValuePair.strKey = "operatingSystem";
		MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		TextAsset textAsset = ResManager.LoadAsset<TextAsset>("DataConfigs/GameNetBufAdjust.bytes");
		// The buffer adjustment config is optional: it is sent as UTF-8 text only when the asset
		// loads and has at least one byte, otherwise the key is not sent at all.
		if (textAsset != null && textAsset.bytes != null && textAsset.bytes.Length > 0)
		{
			string strValue = Encoding.UTF8.GetString(textAsset.bytes);
			cppMsgKeyValuePair.strValue = strValue;
			cppMsgKeyValuePair.strKey = "gamenetbufadjust";
			MySingleton<CppMsgSender>.Instance.Send(cppMsgKeyValuePair, CppMsgId.PushInfoToCpp);
		}
    }

	public void ClearWhenAppLogout()
	{
		// The connection is dropped first, then passport, exam, QR-login, integral, login-record
		// and novel state is cleared, and only then does the Disconnect broadcast go out.
		Singleton<AppManager>.Instance.appNetwork.DisconnectServer();
		Singleton<PassportInfoMgr>.Instance.ClearInfo();
		Singleton<PassportExamDataManager>.Instance.Clear();
		GuiQRCodeLoginDlg.DoWhenLogout();
		integralData.ClearAll();
		loginRecordData.Clear();
        novelData.Clear();
		MessageHelper.Broadcast(MessageName.Disconnect);
		// UI and session flags are reset so the next login starts on GameMainDlg, with the safety
		// notice marked offline and task state reset.
		GuiMainBottomPanel.myGameLastShowPanel = EnumSubDlg.GameMainDlg;
		Singleton<AppManager>.Instance.safetyNoticeData.IsOnLine = false;
		Singleton<GameManager>.Instance.taskManager.Reset();
        Singleton<TaskShareMgr>.Instance.Reset();
	}
}

/*
 * Static bridge from C# to an Android Java helper object. The static constructor fetches the
 * current Unity activity and obtains the helper's instance from it, and the public methods forward
 * to it by method name. The directory and device-token getters ask Java once and cache the string
 * in static fields, and several methods return a default when the helper is absent. Battery level
 * is read from the activity's battery broadcast rather than through the helper.
 */
using System;
using UnityEngine;
using Base;


public class PlatFormFunc
{    
	private static AndroidJavaObject mPlatFormFunc;
    private static AndroidJavaObject context;

	private static String strCacheDir;
	private static String strExternalCacheDir;
	private static String strFileDir;
    private static String strDeviceToken;

    /// <summary>
    /// Runs once, before the first member access; later calls rely on both stored references
    /// resolved here.
    /// </summary>
    static PlatFormFunc()
	{
        AndroidJavaClass unityActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        context = unityActivity.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaClass ajc = new AndroidJavaClass("com.nd.zsmy.PlatFormFunc");
		mPlatFormFunc = ajc.CallStatic<AndroidJavaObject>("getInstance", context);
	}

    #region Public function

    /// <summary>
    /// Returns true whatever happens on the Java side.
    /// </summary>
    public static bool OpenSystemSetDlg()
	{
		mPlatFormFunc.Call("OpenSystemSetDlg");
        return true;
	}
	
	public static void MessageBox(String title, String content)
	{
		mPlatFormFunc.Call("MessageBox", title,content);
    }

    public static void Vibrate()
    {
        mPlatFormFunc.Call("vibrate");
    }
	
	public static void ShowToast(String content, int nDuration)
	{
		mPlatFormFunc.Call("ShowToast", content, nDuration);
	}

	public static void installApk(string strApkName)
	{
		mPlatFormFunc.Call("installApk", strApkName);
	}
	
	public static void CopytoClipboard(string strText)
	{
		mPlatFormFunc.Call("CopytoClipboard", strText);
    }
	
	public static String GetCacheDir()
	{
		// A null from Java leaves the cache empty, so the call repeats next time; once a non-null
		// value is stored it is kept from then on.
		if (mPlatFormFunc == null) return "";
		
		if (strCacheDir == null)
		{
			strCacheDir = (String)mPlatFormFunc.Call<String>("GetCacheDir");
		}
		
		return strCacheDir;
	}
	
	public static String GetExternalCacheDir()
	{
		if (mPlatFormFunc == null) return "";
		
		if (strExternalCacheDir == null)
		{
			strExternalCacheDir = (String)mPlatFormFunc.Call<String>("GetExternalCacheDir");
		}
		return strExternalCacheDir;
	}
	
	public static String GetFileDir()
	{

		if (mPlatFormFunc == null) return "";
		
		if (strFileDir == null)
		{
			strFileDir = (String)mPlatFormFunc.Call<String>("GetFileDir");
		}
		
		return strFileDir;
		
    }

    public static String GetDeviceToken()
    {
        if (mPlatFormFunc == null) return "";

        if (strDeviceToken == null)
        {
            strDeviceToken = (String)mPlatFormFunc.Call<String>("GetDeviceToken");
        }
        return strDeviceToken;
    }

    public static void Notices(string title, string custom, string message)
    {
        if (mPlatFormFunc == null) return ;

        mPlatFormFunc.Call("Notices", title, custom, message);
    }

	public static float GetBatteryQuantity()
	{
        // Only Android queries the device; other platforms, a null activity or a thrown exception
        // all fall through to 0.
        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                if (context != null)
                {
                    using (AndroidJavaObject intentFilter = new AndroidJavaObject("android.content.IntentFilter", new object[] { "android.intent.action.BATTERY_CHANGED" }))
                    {
                        // Passing a null receiver returns the current sticky battery broadcast
                        // without registering a listener.
                        using (AndroidJavaObject batteryIntent = context.Call<AndroidJavaObject>("registerReceiver", new object[] { null, intentFilter }))
                        {
                            int level = batteryIntent.Call<int>("getIntExtra", new object[] { "level", -1 });
                            int scale = batteryIntent.Call<int>("getIntExtra", new object[] { "scale", -1 });

                            if (level == -1 || scale == -1)
                            {
                                return 50.0f;
                            }
                            // Gives a fraction, not a percentage: level 45 of scale 100 returns
                            // 0.45.
                            return ((float)level / (float)scale);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                LogModule.Warn(e.ToString());
            }
        }
		return 0.0f;
	}

    public static String GetPlatformStr()
    {
        return "1";
    }
    #endregion

    /**
     **  Method:        hadAppInstall
     **  Description：  判断该应用是否安装   
     **/
    public static bool hadAppInstall(string strPackName)
    {
        // Reports false when the helper was never obtained.
        if (mPlatFormFunc == null) return false;
        return mPlatFormFunc.Call<bool>("hadAppInstall", strPackName);
        
    }

    /**
    **  Method:      startApp
    **  Description：  打开应用   
    **/
    public static void startApp(string strPackName, string strClassName)
    {
        if (mPlatFormFunc == null) return ;

        mPlatFormFunc.Call("startApp", strPackName, strClassName);
    }
}

/*
 * Static wrappers over Unity PlayerPrefs for account, display and timestamp settings; every setter
 * calls PlayerPrefs.Save right away. Register hooks two CppMsg ids, so the CppMsgReceiver side can
 * store a string under any key and read one back. Both directions carry the string as UTF-16
 * bytes.
 */
using System;
using UnityEngine;

public class PlayerPreferenceData
{
    public static int DefalutInt = -1;
    private static string keyAccount = "UserAccount";
    public static string LastAccount
    {
        get
        {
            // Returns null when no account has been stored.
            return PlayerPrefs.GetString(keyAccount, null);
        }
        set
        {
            PlayerPrefs.SetString(keyAccount, value);
            PlayerPrefs.Save();
        }
    }

    private static string keyAppFirstRun = "AppFirstRun";
    public static bool IsAppFirstRun
    {
        get
        {
            // An unset key counts as a first run, since the default is 1. Any stored value above 0
            // reads as true: 0 gives false, 1 gives true.
            return PlayerPrefs.GetInt(keyAppFirstRun, 1) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyAppFirstRun, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }
    private static string keySystemHideOtherPlayer = "SystemHideOtherPlayer";
    public static int SystemShowOtherPlayerCount
    {
        get
        {
            // The count is stored under the key SystemHideOtherPlayer and defaults to 30 when
            // unset.
            return PlayerPrefs.GetInt(keySystemHideOtherPlayer, 30);
        }
        set
        {
            PlayerPrefs.SetInt(keySystemHideOtherPlayer, value);
            PlayerPrefs.Save();
        }
    }
    private static string keyConnectionLogLastUpdate = "ConnLogLastUpdate";
    public static string ConnectionLogLastUpdateDate
    {
        get
        {
            // When unset, returns the current local time as yyyy-MM-dd HH:mm:ss without storing
            // it, so each read before the first set gives a fresh time.
            return PlayerPrefs.GetString(keyConnectionLogLastUpdate, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        set
        {
            PlayerPrefs.SetString(keyConnectionLogLastUpdate, value);
            PlayerPrefs.Save();
        }
    }
    private static string keyLastPassportSafetyCheckTimestamp = "LastPassportSafetyCheckTimestamp";
    public static string LastPassportSafetyCheckTimestamp
    {
        get
        {
            // No default is passed, so an unset key returns the PlayerPrefs default string.
            return PlayerPrefs.GetString(keyLastPassportSafetyCheckTimestamp);
        }
        set
        {
            PlayerPrefs.SetString(keyLastPassportSafetyCheckTimestamp, value);
            PlayerPrefs.Save();
        }
    }
    private static string keyLastServerListFetchTimestamp = "LastServerListFetchTimestamp";
    public static string LastServerListFetchTimestamp
    {
        get
        {
            return PlayerPrefs.GetString(keyLastServerListFetchTimestamp);
        }
        set
        {
            PlayerPrefs.SetString(keyLastServerListFetchTimestamp, value);
            PlayerPrefs.Save();
        }
    }
    private static string keyHaveShownLoginLockInstruction = "HaveShownLoginLockInstruction";
    public static int HaveShownLoginLockInstruction
    {
        get
        {
            return PlayerPrefs.GetInt(keyHaveShownLoginLockInstruction, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyHaveShownLoginLockInstruction, value);
            PlayerPrefs.Save();
        }
    }

    private static string keyHaveShownQRCodeTip = "HaveShownQRCodeTip";
    public static int HaveShownQRCodeTip
    {
        get
        {
            return PlayerPrefs.GetInt(keyHaveShownQRCodeTip, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyHaveShownQRCodeTip, value);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// DeleteAll clears every PlayerPrefs key of the app, not only the ones wrapped here, and does
    /// not call Save.
    /// </summary>
    public static void Reset()
    {
        PlayerPrefs.DeleteAll();
    }
    public static void Register()
    {
        // Id 119 routes save requests to RecvSaveReq, and id 120 routes read requests to GetInfo.
        MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgKeyBytesPair>(119, RecvSaveReq);
        MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(120, GetInfo);
    }

    public static void RecvSaveReq(CppMsg.CppMsgKeyBytesPair info)
    {
        // Encoding.Unicode decodes UTF-16 little-endian, which must match how the sender encoded
        // the bytes. GetInfo uses the same encoding when replying.
        string value = System.Text.Encoding.Unicode.GetString(info.bytesValue);
        PlayerPrefs.SetString(info.strKey, value);
        PlayerPrefs.Save();
        return;
    }
    public static void GetInfo(CppMsg.CppMsgStrInfo info)
    {
        // Only the first requested key is answered, and an empty request sends nothing.
        if (info.infos.Count < 1)
        {
            return;
        }
        CppMsg.CppMsgKeyBytesPair sendInfo = new CppMsg.CppMsgKeyBytesPair();
        string value = PlayerPrefs.GetString(info.infos[0]);
        sendInfo.bytesValue = System.Text.Encoding.Unicode.GetBytes(value);
        sendInfo.strKey = info.infos[0];
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(sendInfo, CppInterface.CppMsgId.PushInfoToCpp2);
    }
}

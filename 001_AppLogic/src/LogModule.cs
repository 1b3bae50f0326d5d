/*
 * Writes formatted log messages both to daily text files under a writable directory and to the
 * Unity console, with a byte-to-text helper alongside. The log directory is found once, when the
 * static path field is first initialised, by trying several platform locations in turn. Each level
 * method checks IsEnableLog first, builds a dated file name and a time-stamped line, then appends
 * the line through WriteLogToFile before echoing it to the console.
 */
using System.Runtime;
using System;
using UnityEngine;
using System.IO;

//LOG类，可直接调用此类输出错误信息或日志信息

public class LogModule
{
	/// <summary>
	/// Set once by GetLogPath when the class is first used, so every later call writes into the
	/// same directory for the rest of the run.
	/// </summary>
	static private string strLoginFilePath = GetLogPath();

	/// <summary>
	/// Debug mode enables every level; otherwise only error, warn and info pass, so LogDebug and
	/// Trace do nothing.
	/// </summary>
	public static bool IsEnableLog(LogLevel logLevel)
	{
		if (Singleton<AppManager>.Instance.IsDebug) { return true; }

		return (logLevel == LogLevel.error) || (logLevel == LogLevel.warn) || (logLevel == LogLevel.info);
	}

    /// <summary>
    /// Candidates are tried in a fixed order and the first whose "/Log" subfolder exists or can be
    /// created wins; if none works, a message box is shown and an empty string is returned.
    /// </summary>
    public static string GetLogPath()
    {
		//case Windous,IOS. or MAC
		string pss = Base.PahtUtils.PersistentDataPath();
        if (!string.IsNullOrEmpty(pss))
        {
            pss += "/Log";
            if (CreateLogDirect(pss)) { return pss; }
        }

		//case android, path: /data/data/packagename/cache/Log
		pss = Base.PahtUtils.TemporaryCachePath();
        if (!string.IsNullOrEmpty(pss))
        {
            pss += "/Log";
            if (CreateLogDirect(pss)) { return pss; }
        }

		//android
		pss = PlatFormFunc.GetFileDir();
        if (!string.IsNullOrEmpty(pss))
        {
            pss += "/Log";
            if (CreateLogDirect(pss)) { return pss; }
        }

		//android
		pss = PlatFormFunc.GetCacheDir();
        if (!string.IsNullOrEmpty(pss))
        {
            pss += "/Log";
            if (CreateLogDirect(pss)) { return pss; }
        }

		//case android
		pss = PlatFormFunc.GetExternalCacheDir();
        if (!string.IsNullOrEmpty(pss))
        {
            pss += "/Log";
            if (CreateLogDirect(pss)) { return pss; }
        }

		//error
		PlatFormFunc.MessageBox("Error", "Can not Get Writeable Path For Log");
		return "";
    }

	/// <summary>
	/// Returns true whether the folder already existed or was just created; any exception from the
	/// file system gives false, so the caller moves on to the next candidate.
	/// </summary>
	private static bool CreateLogDirect(string strPath)
	{
        try
        {
			if(!Directory.Exists(strPath)){Directory.CreateDirectory(strPath);}
            return true;
		}
        catch(Exception)
        {
            return false;
        }
	}

	//error
	public static void Error(string msg, params object[] args)
	{
		if (!IsEnableLog(LogLevel.error)) { return; }

		// The "yyyyMMdd" suffix starts a new file each calendar day; Info, LogDebug and Trace
		// share the "Log_" file, while Error and Warn each have their own.
		string filename = string.Format("{0}/Error_{1}.log", strLoginFilePath, System.DateTime.Now.ToString("yyyyMMdd"));
        // string.Format throws FormatException if msg has braces that do not match args, and that
        // happens before anything is written.
        string strLog = string.Format(msg, args);
        // The prefix carries the level and the time of day down to milliseconds, for example
        // "[Error:13:05:09.042]:".
        string errorMsg = string.Format("[Error:{0}]:{1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), strLog);
		WriteLogToFile(filename, errorMsg);

        Debug.LogError(errorMsg);
	}

	//warning
	public static void Warn(string msg, params object[] args)
	{
		if (!IsEnableLog(LogLevel.warn)) { return; }

		string filename = string.Format("{0}/Warn_{1}.log", strLoginFilePath, System.DateTime.Now.ToString("yyyyMMdd"));
        string strLog = string.Format(msg, args);
        string warnMsg = string.Format("[Warn:{0}]:{1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), strLog);
		WriteLogToFile(filename, warnMsg);

        Debug.LogWarning(warnMsg);
	}

	//info
	public static void Info(string msg, params object[] args)
	{
		if (!IsEnableLog(LogLevel.info)) { return; }

		string filename = string.Format("{0}/Log_{1}.log", strLoginFilePath, System.DateTime.Now.ToString("yyyyMMdd"));
        string strLog = string.Format(msg, args);
        string infoMsg = string.Format("[Info:{0}]:{1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), strLog);
		WriteLogToFile(filename, infoMsg);

        Debug.Log(infoMsg);
	}

	//debug
	public static void LogDebug(string msg, params object[] args)
	{
		if (!IsEnableLog(LogLevel.debug)) { return; }

		string filename = string.Format("{0}/Log_{1}.log", strLoginFilePath, System.DateTime.Now.ToString("yyyyMMdd"));
        string strLog = string.Format(msg, args);
        string debugMsg = string.Format("[Debug:{0}]:{1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), strLog);
		WriteLogToFile(filename, debugMsg);

        Debug.Log(debugMsg);
	}

	//trace
	public static void Trace(string msg, params object[] args)
	{
		if (!IsEnableLog(LogLevel.trace)) { return; }

		string filename = string.Format("{0}/Log_{1}.log", strLoginFilePath, System.DateTime.Now.ToString("yyyyMMdd"));
        string strLog = string.Format(msg, args);
        string traceMsg = string.Format("[Trace:{0}]:{1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), strLog);
		WriteLogToFile(filename, traceMsg);

        Debug.Log(traceMsg);
	}

	//byte數組轉成字符串
	public static string ByteToString(byte[] byteData, int nStartIndex, int nCount)
	{
		string strData = string.Empty;

		//整理傳回經MessagePacket解析過來的字串
		if (nStartIndex >= 0 && nStartIndex < byteData.Length)
		{
			// Each byte is appended as its decimal text with no separator, so bytes 1 and 23 give
			// "123"; the loop stops at index nCount or at the array end, whichever comes first.
			for (int i = nStartIndex; i < nCount && i < byteData.Length; i++)
			{
				strData += Convert.ToString(byteData[i]);
			}
		}

		return strData;
	}

	// 輸出Log到文件
	static private bool WriteLogToFile(string path, string text)
	{
        // The file is opened, written and closed on every call, so no handle stays open between
        // messages.
        try
        {
            FileStream fs = null;
            if (File.Exists(path))
            {
                fs = new FileStream(path, FileMode.Append);
            }
            else
            {
                fs = new FileStream(path, FileMode.Create);
            }

            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(text);

            sw.Close();
            sw.Dispose();
            fs.Close();
            fs.Dispose();

            return true;
        }
        catch(Exception e)
        {
            // A failed write is reported to the Unity console and gives false, while the calling
            // method still logs its message to the console.
            Debug.LogError(e.ToString());
            return false;
        }
	}
}

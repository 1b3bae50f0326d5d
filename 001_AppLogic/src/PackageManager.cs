/*
 * Checks for app and resource updates and downloads the app package. StartCheckVersion gets remote
 * version numbers and compares them with local versions adjusted by BinIgnore.txt and
 * ResIgnore.txt in persistent storage. It then calls GetPackageInfo to read the update flags and
 * URLs before showing an update dialog. DownPackage later downloads from the URL that
 * GetPackageInfo stored, resuming a partial file with an HTTP range request and reporting progress
 * through a callback. onStop sets a flag that the download loop checks between chunks, and Status
 * keeps the last WebException status.
 */
using System;
using UnityEngine;

public class PackageManager : MonoBehaviour
{
	public delegate void ProcessCallback(long count, long FileLength);

	public string m_BinVersionNumberRemote = string.Empty;

	public string m_strPackageDownUrl = string.Empty;

	public string m_strPackDocumentUrl = string.Empty;

	public string m_strResDocumentUrl = string.Empty;

	public string strPackMd5 = string.Empty;

	/// <summary>
	/// Found in the scene on first use or, if none exists, created on a GameObject kept across
	/// scene loads.
	/// </summary>
	private static PackageManager m_instance;

	private System.Net.WebExceptionStatus m_Status;

	private int m_VersionNumberRemote;

	public bool m_bForceUpdate;

	public bool m_bShowResDocument;

	private long FileLength;

	private long count;

	/// <summary>
	/// Byte offset in the local file where the download resumes; it is also the start of the Range
	/// sent to the server.
	/// </summary>
	private long sPosstion;

	public bool m_bPause;

	public static PackageManager Instance
	{
		get
		{
			if (null == PackageManager.m_instance)
			{
				PackageManager.m_instance = (UnityEngine.Object.FindObjectOfType(typeof(PackageManager)) as PackageManager);
				if (null == PackageManager.m_instance)
				{
					GameObject gameObject = new GameObject("PackageManager");
					UnityEngine.Object.DontDestroyOnLoad(gameObject);
					PackageManager.m_instance = gameObject.AddComponent<PackageManager>();
				}
			}
			return PackageManager.m_instance;
		}
	}

	public System.Net.WebExceptionStatus Status
	{
		get
		{
			return this.m_Status;
		}
	}

	/// <summary>
	/// nFlag 0 selects the bin version and BinIgnore.txt, and any other value selects the resource
	/// version and ResIgnore.txt. The stored version wins only when it is numerically higher once
	/// dots are removed: current "1.2.3" becomes 123 and stored "1.3.0" becomes 130, so "1.3.0" is
	/// returned. A missing, empty or blank file returns the current version.
	/// </summary>
	public string GetCurrentVersion(int nFlag)
	{
		string text = "";
		string path = "";
		if (nFlag == 0)
		{
			text = ResManager.Instance.GetBinVersion();
			path = Base.PahtUtils.PersistentDataPath() + "/BinIgnore.txt";
		}
		else
		{
			int resVersion = ResManager.Instance.GetResVersion();
			text = resVersion.ToString();
			path = Base.PahtUtils.PersistentDataPath() + "/ResIgnore.txt";
		}
		if (!System.IO.File.Exists(path))
		{
			return text;
		}
		System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
		System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream);
		string text2 = streamReader.ReadToEnd();
		streamReader.Close();
		fileStream.Close();
		if (string.IsNullOrEmpty(text2))
		{
			return text;
		}
		string text3 = text2.Trim();
		if (string.IsNullOrEmpty(text3))
		{
			return text;
		}
		string text4 = text.Replace(".", "");
		string text5 = text3.Replace(".", "");
		int num = 0;
		int num2 = 0;
		try
		{
			num = int.Parse(text4);
			num2 = int.Parse(text5);
		}
		catch (Exception)
		{
			LogModule.Warn("APP版本号非数字？！！！", new object[0]);
		}
		if (num >= num2)
		{
			return text;
		}
		return text3;
	}

	/// <summary>
	/// Overwrites the ignore file with the remote version last read: the bin version string for
	/// nFlag 0, otherwise the resource number, e.g. 42 is written as "42".
	/// </summary>
	public void IgnoreVersion(int nFlag)
	{
		string path = "";
		if (nFlag == 0)
		{
			path = Base.PahtUtils.PersistentDataPath() + "/BinIgnore.txt";
		}
		else
		{
			path = Base.PahtUtils.PersistentDataPath() + "/ResIgnore.txt";
		}
		System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create);
		System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream);
		string value = "";
		if (nFlag == 0)
		{
			value = this.m_BinVersionNumberRemote;
		}
		else
		{
			value = this.m_VersionNumberRemote.ToString();
		}
		streamWriter.WriteLine(value);
		streamWriter.Close();
		fileStream.Close();
	}

	public void CheckVersion()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			ND.ADD_MSG(30175u, new object[0]);
			return;
		}
		// Remote values are cleared before IgnoreVersion writes them, so the bin file gets an
		// empty line and the resource file gets "0". GetCurrentVersion then returns the installed
		// bin version, and it returns the installed resource version unless that parses below 0.
		this.m_BinVersionNumberRemote = string.Empty;
		this.m_VersionNumberRemote = 0;
		this.m_bForceUpdate = false;
		this.IgnoreVersion(0);
		this.IgnoreVersion(1);
		base.StartCoroutine(this.StartCheckVersion(false));
	}

	public System.Collections.IEnumerator StartCheckVersion(bool bOnce = false)
	{
		// bOnce takes the remote versions already held by ResManager instead of downloading the
		// version info file.
		if (bOnce)
		{
			this.m_BinVersionNumberRemote = ResManager.Instance.GetBinVersionRemote();
			this.m_VersionNumberRemote = ResManager.Instance.GetResVersionRemote();
		}
		else
		{
			string versionInfoUrl = ResManager.Instance.GetVersionInfoUrl();
			if (string.IsNullOrEmpty(versionInfoUrl))
			{
				yield break;
			}
			WWW versionRemoteWWW = new WWW(versionInfoUrl);
			yield return versionRemoteWWW;
			if (versionRemoteWWW.error != null)
			{
				LogModule.Warn("下载远程版本文件失败！" + versionRemoteWWW.error, new object[0]);
				if (!bOnce)
				{
					MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(30174u), null, "", 0);
				}
				yield break;
			}
			// -1 marks the resource version as unknown until TryGetVersionNumber fills it; if
			// parsing fails the coroutine ends without any dialog.
			this.m_VersionNumberRemote = -1;
			if (!ResManager.TryGetVersionNumber(versionRemoteWWW.text, out this.m_BinVersionNumberRemote, out this.m_VersionNumberRemote))
			{
				yield break;
			}
			versionRemoteWWW.Dispose();
		}
		// An app update takes precedence: when the remote bin version is newer than the
		// ignore-adjusted local one, package info is fetched and the dialog opens with the package
		// document URL and mode 0, and resources are not checked.
		if (ResManager.Instance.IsAppVersionUpdated(this.GetCurrentVersion(0), this.m_BinVersionNumberRemote))
		{
			yield return this.GetPackageInfo();
			MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(this.m_strPackDocumentUrl, 0);
			yield break;
		}
		LogModule.Info("程序不更新，本地缓存版本 {0}", new object[]
		{
			this.GetCurrentVersion(0)
		});
		// A resource update opens the dialog (mode 1) only when the package info asks to show the
		// resource document; otherwise control falls through to the common message, which is shown
		// when bOnce is false.
		if (this.IsResVersionNeedUpdate())
		{
			yield return this.GetPackageInfo();
			if (this.m_bShowResDocument)
			{
				MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(this.m_strResDocumentUrl, 1);
				yield break;
			}
		}
		else
		{
			LogModule.Info("程序资源不更新，本地缓存版本 {0}", new object[]
			{
				this.GetCurrentVersion(1)
			});
		}
		if (!bOnce)
		{
			MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(30174u), null, "", 0);
		}
		yield break;
	}

	private bool IsResVersionNeedUpdate()
	{
		int num = -1;
		// TryParse leaves 0 when the current version is not numeric. Remote 12 with current "10"
		// gives true; the remote field starts at 0, so before any check this returns false for any
		// non-negative current version.
		int.TryParse(this.GetCurrentVersion(1), out num);
		UnityEngine.Debug.Log(this.m_VersionNumberRemote);
		UnityEngine.Debug.Log(num);
		return this.m_VersionNumberRemote > num;
	}

	public bool ShowUpdateRes()
	{
		return this.IsResVersionNeedUpdate() && this.m_bShowResDocument;
	}

	public bool IsAppVersionNeedUpdate(bool bUseIgnore = false)
	{
		// Without a remote bin version ResManager decides; bUseIgnore compares against the
		// ignore-adjusted version, and otherwise the comparison uses the installed bin version.
		if (string.IsNullOrEmpty(this.m_BinVersionNumberRemote))
		{
			return ResManager.Instance.IsAppVersionNeedUpdate();
		}
		if (bUseIgnore)
		{
			return ResManager.Instance.IsAppVersionUpdated(this.GetCurrentVersion(0), this.m_BinVersionNumberRemote);
		}
		return ResManager.Instance.IsAppVersionUpdated(ResManager.Instance.GetBinVersion(), this.m_BinVersionNumberRemote);
	}

	public System.Collections.IEnumerator GetPackageInfo()
	{
		string url = ResManager.Instance.FormatUrl(ResManager.packageInfoFileName);
		UnityEngine.Debug.Log(url);
		WWW packageRemoteWWW = new WWW(url);
		yield return packageRemoteWWW;
		if (packageRemoteWWW.error != null)
		{
			yield break;
		}
		string text = packageRemoteWWW.text;
		// Lines are split on CRLF first and, if that yields fewer than five, on LF; if there are
		// still fewer than five lines, every field keeps its previous value.
		string[] array = text.Split(new string[]
		{
			"\r\n"
		}, StringSplitOptions.RemoveEmptyEntries);
		if (array.Length < 5)
		{
			array = text.Split(new string[]
			{
				"\n"
			}, StringSplitOptions.RemoveEmptyEntries);
		}
		if (array.Length >= 5)
		{
			string strSource = "";
			PackageManager.GetSplitString(array[0], ref strSource);
			int num = Convert.ToInt32(strSource);
			this.m_bForceUpdate = (num > 0);
			PackageManager.GetSplitString(array[1], ref strSource);
			num = Convert.ToInt32(strSource);
			this.m_bShowResDocument = (num > 0);
			PackageManager.GetSplitString(array[2], ref this.m_strPackDocumentUrl);
			PackageManager.GetSplitString(array[3], ref this.m_strResDocumentUrl);
			PackageManager.GetSplitString(array[4], ref this.m_strPackageDownUrl);
			if (!this.m_bForceUpdate && array.Length >= 6)
			{
				string strSource2 = "";
				PackageManager.GetSplitString(array[5], ref strSource2);
				if (ResManager.Instance.IsAppVersionUpdated(this.GetCurrentVersion(0), strSource2))
				{
					this.m_bForceUpdate = true;
				}
			}
			// The optional seventh line is the package MD5, trimmed; without it strPackMd5 is
			// cleared so an earlier value is not reused.
			if (array.Length >= 7)
			{
				PackageManager.GetSplitString(array[6], ref this.strPackMd5);
				if (!string.IsNullOrEmpty(this.strPackMd5))
				{
					this.strPackMd5 = this.strPackMd5.Trim();
				}
			}
			else
			{
				this.strPackMd5 = string.Empty;
			}
		}
		packageRemoteWWW.Dispose();
		yield break;
	}

	public static bool GetSplitString(string strSource, ref string strDest)
	{
		// Takes everything after the first '=', so "url=a=b" gives "a=b"; without '=' strDest
		// keeps its previous value and false is returned.
		int num = strSource.IndexOf('=');
		if (num != -1)
		{
			strDest = strSource.Substring(num + 1);
			return true;
		}
		return false;
	}

	public void InitDown()
	{
		this.m_Status = System.Net.WebExceptionStatus.Success;
	}

	/// <summary>
	/// Runs synchronously on the caller's thread. A resume keeps all but the last 1024 bytes of an
	/// existing file, e.g. a 5000-byte file resumes at 3976 and rewrites the tail. A missing file,
	/// a file of 1024 bytes or less, or bReset starts over with an empty file.
	/// </summary>
	public void DownPackage(string strFileName, PackageManager.ProcessCallback callBack, bool bReset = false)
	{
		this.m_Status = System.Net.WebExceptionStatus.Success;
		this.m_bPause = false;
		int num = 0;
		System.IO.FileStream fileStream = null;
		bool flag = true;
		if (System.IO.File.Exists(strFileName) && !bReset)
		{
			fileStream = System.IO.File.OpenWrite(strFileName);
			this.sPosstion = fileStream.Length;
			if (this.sPosstion > 1024L)
			{
				this.sPosstion -= 1024L;
				this.count = 0L;
				fileStream.Seek(this.sPosstion, System.IO.SeekOrigin.Begin);
				flag = false;
			}
		}
		if (flag)
		{
			if (fileStream != null)
			{
				fileStream.Close();
			}
			fileStream = new System.IO.FileStream(strFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			this.sPosstion = 0L;
			this.count = 0L;
			this.FileLength = 0L;
		}
		try
		{
			System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(PackageManager.Instance.m_strPackageDownUrl);
			httpWebRequest.Method = "GET";
			httpWebRequest.ContentType = "application/x-www-form-urlencoded";
			if (this.sPosstion > 0L)
			{
				// The Range header asks for bytes from sPosstion on; a response other than 206
				// Partial Content carries the whole file, so the local file is truncated and
				// counting restarts at 0.
				httpWebRequest.AddRange((int)this.sPosstion);
			}
			System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
			if (this.sPosstion > 0L && httpWebResponse.StatusCode != System.Net.HttpStatusCode.PartialContent)
			{
				fileStream.SetLength(0L);
				fileStream.Seek(0L, System.IO.SeekOrigin.Begin);
				this.sPosstion = 0L;
				this.count = 0L;
			}
			// Total size is the remaining length plus the kept prefix, e.g. 3976 + 6024 = 10000.
			// count starts at the prefix, so progress reads 3976 of 10000 before the first chunk.
			this.FileLength = httpWebResponse.ContentLength + this.sPosstion;
			System.IO.Stream responseStream = httpWebResponse.GetResponseStream();
			byte[] buffer = new byte[1024];
			if (this.count == 0L)
			{
				this.count += this.sPosstion;
			}
			// Reading stops at end of stream, when onStop sets m_bPause, or when the total is not
			// positive, such as an unknown content length of -1 on a fresh download.
			while ((num = responseStream.Read(buffer, 0, 1024)) > 0 && !this.m_bPause && this.FileLength > 0L)
			{
				fileStream.Write(buffer, 0, num);
				this.count += (long)num;
				if (callBack != null)
				{
					callBack(this.count, this.FileLength);
				}
			}
			fileStream.Close();
			responseStream.Close();
			httpWebResponse.Close();
			// On success the callback fires here with the final totals, and it fires once more
			// after the try block.
			if (callBack != null)
			{
				callBack(this.count, this.FileLength);
			}
		}
		catch (System.Net.WebException ex)
		{
			LogModule.Error("下载错误:{0}", new object[]
			{
				ex.Message
			});
			fileStream.Close();
			// Status keeps the WebException status so callers can tell a failed download from
			// Success, which both DownPackage and InitDown set.
			this.m_Status = ex.Status;
		}
		if (callBack != null)
		{
			callBack(this.count, this.FileLength);
		}
	}

	public void onStop()
	{
		this.m_bPause = true;
	}
}

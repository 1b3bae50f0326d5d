/*
 * Shows one novel in a list: cover, name, author, a type badge, new and changed flags, and
 * download controls. SetData fills the cell, or blanks it when given null, and loads the cover
 * from a local cache folder, fetching and caching it from the remote image URL when missing.
 * Because cells are reused, strLastImgUrl records the cover the cell currently wants, and a
 * finished load is applied only if it still matches. Progress is polled in Update, and
 * download-finish messages refresh the controls of the matching cell.
 */
namespace AppLogic.Novel
{
	using UnityEngine;
	using UnityEngine.UI;
	using System.IO;
	using System.Collections;
	using Base;
	using MyGUI.CommonDlg;
	using AppLogic.MainScene.Novel;

	public class GUINovelItemCellView: MonoBehaviour
	{
		public delegate void OnClickDele(NovelTitle itemInfo);
		public OnClickDele onClicked;

		public Image background;//Background picture
		public Image img;
		public Image type1;
		public Image type2;

		public Text Name1;
		public Text Name2;
		public Sprite spriteDefaultCover;

		public LayoutElement layout;

		public Image imgPgBg;
		public Image imgDownLoadProgress;
		public Text txtDownloadPercent;
		public Button btnDownLoad;
		public Button btnStopDownLoad;
		public Image imgIsNew;
		public Image imgIsChange;

		public NovelTitle itemInfo;
		/// <summary>
		/// Local cover path most recently requested; compared when a load finishes to drop covers
		/// meant for an earlier novel.
		/// </summary>
		private string strLastImgUrl = string.Empty;

		void Awake()
		{
			// Listens for download-finish messages. It is added in Awake and removed in OnDestroy.
			MessageHelper.AddListener<uint, ushort>(MessageName.NovelDownloadFinish, NovelDownFinish);
		}

		void OnDestroy()
		{
			MessageHelper.RemoveListener<uint, ushort>(MessageName.NovelDownloadFinish, NovelDownFinish);
		}

		public void SetData(NovelTitle info, bool bSmallerView)
		{
			// Small view uses width 250, otherwise 360.
			layout.preferredWidth = bSmallerView ? 250 : 360;
			// Set before the null check so that clicks on a blank cell are ignored.
			itemInfo = info;
			if (info == null)
			{
				SetNullItem();
				return;
			}

			background.color = new Color(0, 0, 0, 100);
			if (!img.gameObject.activeSelf)
				img.gameObject.SetActive(true);
			if (!Name1.gameObject.activeSelf)
				Name1.gameObject.SetActive(true);
			if (!Name2.gameObject.activeSelf)
				Name2.gameObject.SetActive(true);

			// Type 1 shows the first badge, type 2 the second, any other value neither.
			switch (info.usType)
			{
			case 1:
				type1.gameObject.SetActive(true);
				type2.gameObject.SetActive(false);
				break;
			case 2:
				type1.gameObject.SetActive(false);
				type2.gameObject.SetActive(true);
				break;
			default:
				type1.gameObject.SetActive(false);
				type2.gameObject.SetActive(false);
				break;
			}

			Name1.text = info.strName;
			Name2.text = info.strAuthor;

			itemInfo = info;

            if (itemInfo != null && img != null)
            {
                string strCoverDir = string.Format("{0}/{1}/{2}", PahtUtils.PersistentDataPath(), "NovelData", "CoverImg");
                string strLocalPath = string.Format("{0}/{1}", strCoverDir, itemInfo.strImgURL);
				// The cover is reloaded only when its path changes; the default cover is shown
				// until the load finishes.
				if (!strLastImgUrl.Equals(strLocalPath))
				{
					strLastImgUrl = strLocalPath;
					img.sprite = spriteDefaultCover;
					// Only paths resolving inside the cover folder are loaded or later written.
					if (IsPathInsideDir(strCoverDir, strLocalPath))
					{
						StartCoroutine(LoadImg(strLocalPath));
					}
					else
					{
						LogModule.Warn("Novel cover img path outside cover folder, path:{0}", strLocalPath);
					}
				}
            }

			SetDownloadCtrl();
			if(imgIsNew != null)
			{
				imgIsNew.gameObject.SetActive(itemInfo.usNew == 1);
			}

			if(imgIsChange != null)
			{
				imgIsChange.gameObject.SetActive(itemInfo.bShowChangeFlag);
			}

			if (txtDownloadPercent != null)
			{
				// The small view uses font size 32, the normal view 24.
				txtDownloadPercent.fontSize = bSmallerView ? 32 : 24;
			}
		}

		/// <summary>
		/// Shows progress and the stop button while this novel is downloading; otherwise hides them
		/// and shows the download button only if the novel can be downloaded.
		/// </summary>
		public void SetDownloadCtrl()
		{
			if (itemInfo == null)
			{
				return;
			}

			if(NovelDownLoadMgr.GetInstance().IsDowning(itemInfo.uNID, itemInfo.usType))
			{
			    imgPgBg.gameObject.SetActive(true);
			    imgDownLoadProgress.fillAmount = NovelDownLoadMgr.GetInstance().GetDoingPercent(itemInfo.uNID, itemInfo.usType);
				// Fill amount is shown as a truncated percentage, for example 0.456 gives "45%".
				txtDownloadPercent.text = string.Format("{0}%", (int)(imgDownLoadProgress.fillAmount * 100));
				if (btnDownLoad != null)
				{
					btnDownLoad.gameObject.SetActive(false);
				}
		        if (btnStopDownLoad != null)
				{
		            btnStopDownLoad.gameObject.SetActive(true);
				}
			}
			else
			{
		        if (imgPgBg != null)
				{
		            imgPgBg.gameObject.SetActive(false);
				}
		        if (btnStopDownLoad != null)
				{
		            btnStopDownLoad.gameObject.SetActive(false);
				}
				if (btnDownLoad != null)
				{
					btnDownLoad.gameObject.SetActive(itemInfo.bCanDownLoad);
				}
			}
		}

		void Update()
		{
			if (itemInfo != null && NovelDownLoadMgr.GetInstance().IsDowning(itemInfo.uNID, itemInfo.usType))
			{
				imgDownLoadProgress.fillAmount = NovelDownLoadMgr.GetInstance().GetDoingPercent(itemInfo.uNID, itemInfo.usType);
				txtDownloadPercent.text = string.Format("{0}%", (int)(imgDownLoadProgress.fillAmount * 100));
			}
		}

		/// <summary>
		/// Both paths are resolved to full form, so ".." segments are removed before comparing. A
		/// separator is appended to the folder so a sibling such as "CoverImg2/x.png" does not
		/// match the prefix "CoverImg". The comparison is ordinal and case-sensitive, and any
		/// exception from path resolution yields false.
		/// </summary>
		private static bool IsPathInsideDir(string strDir, string strPath)
		{
			try
			{
				string strFullDir = Path.GetFullPath(strDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				string strFullPath = Path.GetFullPath(strPath);
				return strFullPath.StartsWith(strFullDir, System.StringComparison.Ordinal);
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Loads the cached file if present; on a load error it only logs, leaving the default
		/// cover. If the file is missing, the remote fetch is started instead.
		/// </summary>
		IEnumerator LoadImg(string strPath)
		{
			if (itemInfo == null)
			{
				yield break;
			}

			if (File.Exists(strPath))
			{
				WWW w = new WWW("file:///" + strPath);
				yield return w;
				if (w.error != null)
				{
					LogModule.Warn("Load novel cover img error, path:{0}, reason:{1}", strPath, w.error);
				}
				else
				{
					Texture2D textureImg = w.texture;
					if (strPath.Equals(strLastImgUrl))
						img.sprite = Sprite.Create(textureImg, new Rect(0, 0, textureImg.width, textureImg.height), new Vector2(0.5f, 0.5f));
				}
			}
			else
			{
				StartCoroutine(GetNovelCoverImageRemote(itemInfo, strPath));
			}
		}

		/// <summary>
		/// Fetches the cover from the image base URL plus the novel's image name, shows it if still
		/// wanted, and caches it as PNG at savepath, where LoadImg finds it next time.
		/// </summary>
		public IEnumerator GetNovelCoverImageRemote(NovelTitle nt, string savepath)
		{
			if (string.IsNullOrEmpty(nt.strImgURL))
			{
				yield break;
			}
			WWW www = new WWW(NovelRequestManager.GetInstance().NovelImgUrl + nt.strImgURL);

			float time = 0;
			float progress = 0;
			// The download is dropped when WWW reports an error or its progress has stalled for
			// at least 10 seconds.
			while (!www.isDone)
			{
				yield return new WaitForEndOfFrame();
				if (string.IsNullOrEmpty(www.error) && time < 10)
				{
					LogModule.LogDebug("Cover image data received : " + www.progress * 100 + "%");
					if (progress < www.progress)
					{
						progress = www.progress;
					}
				}
				else
				{
					LogModule.Warn(www.error);
					www.Dispose();
					yield break;
				}

				if (Mathf.Abs(progress - www.progress) < 0.001f)
				{
					time += Time.deltaTime;
				}
				else
				{
					time = 0;
				}
			}

			if (www.isDone && string.IsNullOrEmpty(www.error))
			{
				Texture2D textureImg = www.texture;
				if (savepath.Equals(strLastImgUrl))
					img.sprite = Sprite.Create(textureImg, new Rect(0, 0, textureImg.width, textureImg.height), new Vector2(0.5f, 0.5f));

				// The file is the texture re-encoded as PNG, not the downloaded bytes.
				FileUtils.CheckTargetPath(savepath);
				System.IO.File.WriteAllBytes(savepath, textureImg.EncodeToPNG());
			}
		}

		/// <summary>
		/// Blanks the cell: clear background and every picture, label, badge, button and flag
		/// hidden.
		/// </summary>
		void SetNullItem()
		{
			background.color = Color.clear;
			if (img.gameObject.activeSelf)
				img.gameObject.SetActive(false);
			if (Name1.gameObject.activeSelf)
				Name1.gameObject.SetActive(false);
			if (Name2.gameObject.activeSelf)
				Name2.gameObject.SetActive(false);
			if (type1.gameObject.activeSelf)
				type1.gameObject.SetActive(false);
			if (type2.gameObject.activeSelf)
				type2.gameObject.SetActive(false);
			if (imgPgBg != null)
			{
				imgPgBg.gameObject.SetActive(false);
			}
			if (btnStopDownLoad != null)
			{
				btnStopDownLoad.gameObject.SetActive(false);
			}
			if (btnDownLoad != null)
			{
				btnDownLoad.gameObject.SetActive(false);
			}
			if (imgIsNew != null)
			{
				imgIsNew.gameObject.SetActive(false);
			}
			if (imgIsChange != null)
			{
				imgIsChange.gameObject.SetActive(false);
			}
		}

		public void OnClickHandler()
		{
			if (itemInfo == null)
			{
				return;
			}
			if (onClicked != null)
				onClicked(itemInfo);
		}

		public void ResetUI()
		{
		}

		public void BtnDownClick()
		{
			// On carrier data with the Wifi-only setting on, the user is asked first; otherwise
			// the handler is called as if Ok was chosen.
			if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork  &&
			    Singleton<NovelSettingMgr>.Instance.DownLoadWifiOnly)
			{
				GuiMsgBoxNovelNetSetting.Show(NetSetingMsgBoxHandler);
			}
			else
			{
				NetSetingMsgBoxHandler(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
			}
		}

		void NetSetingMsgBoxHandler(GuiCommonDlg.EnumCommonDlgResult enumResult)
		{
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
			{
				// The change flag is hidden and the controls refreshed only when the download
				// manager accepts the request.
				if (NovelDownLoadMgr.GetInstance().DownLoad(itemInfo))
				{
					if(imgIsChange != null)
					{
						imgIsChange.gameObject.SetActive(false);
					}
					
					SetDownloadCtrl();
				};
			}
		}

		public void BtnStopDownLoad()
		{
			NovelDownLoadMgr.GetInstance().StopDownLoad(itemInfo.uNID, itemInfo.usType);
		}

		/// <summary>
		/// Every cell receives the broadcast, so only the cell whose id and type both match
		/// refreshes.
		/// </summary>
		public void NovelDownFinish(uint uId, ushort usType)
		{
			if (itemInfo != null && itemInfo.usType == usType && itemInfo.uNID == uId)
			{
				SetDownloadCtrl();
			}
		}
	}
}

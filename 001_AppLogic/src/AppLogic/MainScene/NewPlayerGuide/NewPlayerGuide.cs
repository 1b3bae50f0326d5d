/*
 * Drives the new-player guide. Guide steps for each task are loaded from an INI config keyed by
 * task ID, and ContinueGuideTask advances through one task's steps. Each step opens or finds a
 * dialog, walks to a named control inside it and has the guide mask highlight that control,
 * optionally calling a method on the dialog. Steps whose dialog cannot be found or is inactive are
 * skipped, and when the steps run out the mask closes.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MyGUI.CommonDlg;

namespace AppLogic.MainScene.NewPlayerGuide
{
	/// <summary>
	/// One guide step: which page to use (pageType and pageID), the ';'-separated path to the
	/// control, and the arrow and text placement read from config.
	/// </summary>
	public class TaskGuideInfo
	{
		public PAGE_TYPE pageType { get; set; }
		public int pageID { get; set; }
		public string ctrName { get; set; }
		public string arrowIco { get; set; }
		public int arrowX { get; set; }
		public int arrowY { get; set; }
		public string content { get; set; }
		public int contentX { get; set; }
		public int contentY { get; set; }
		public int contentW { get; set; }
		public bool bGameGuide { get; set; }

		/// <summary>
		/// Passed to the mask together with the control, and set when the config value is above
		/// zero.
		/// </summary>
		public bool bListCtr { get; set; }

		/// <summary>
		/// Name of a method sent to the page's root object after the control is found; an empty
		/// name means none.
		/// </summary>
		public string ctrFunction { get; set; }
	}
	class NewPlayerGuide : Singleton<NewPlayerGuide>
	{
		Dictionary<int, List<TaskGuideInfo>> mMapTaskGuideInfo = new Dictionary<int, List<TaskGuideInfo>>();

		List<TaskGuideInfo> mCurTaskGuideInfo;
		/// <summary>
		/// Index of the current step. It is -1 before the first step, so the next ContinueGuideTask
		/// lands on step 0.
		/// </summary>
		int mGuideTaskStep = 0;

		public TaskGuideInfo GetCurGuideInfo()
		{
			if (mCurTaskGuideInfo != null && mGuideTaskStep >= 0 && mGuideTaskStep < mCurTaskGuideInfo.Count)
			{
				return mCurTaskGuideInfo[mGuideTaskStep];
			}

			return null;
		}

		void LoadTaskGuideInfo()
		{
			// Each section name is a task ID. A section holds guidestep, the step count, plus keys
			// suffixed with the step number, such as pageType0 and ctrName0.
			IniFile ini = new IniFile("DataConfigs/newplayerguide.bytes");

			foreach (DictionaryEntry sect in ini.hashTable)
			{
				string key = sect.Key as string;
				int nGuidStep = ini.ReadInt(key, "guidestep", 0);
				int bGameGuide = ini.ReadInt(key, "bGameGuide", 0);

				List<TaskGuideInfo> listGuideInfo = new List<TaskGuideInfo>();

				for (int i = 0; i < nGuidStep; i++)
				{
					TaskGuideInfo taskGuideInfo = new TaskGuideInfo();

					taskGuideInfo.pageType = (PAGE_TYPE)ini.ReadInt(key, String.Format("pageType{0}", i), 0);
					taskGuideInfo.pageID = ini.ReadInt(key, String.Format("pageID{0}", i), 0);
					taskGuideInfo.ctrName = ini.ReadString(key, String.Format("ctrName{0}", i), "error");
					taskGuideInfo.arrowIco = ini.ReadString(key, String.Format("arrowIco{0}", i), "error");
					taskGuideInfo.arrowX = ini.ReadInt(key, String.Format("arrowX{0}", i), 0);
					taskGuideInfo.arrowY = ini.ReadInt(key, String.Format("arrowY{0}", i), 0);
					taskGuideInfo.content = ini.ReadString(key, String.Format("content{0}", i), "error");
					taskGuideInfo.contentX = ini.ReadInt(key, String.Format("contentX{0}", i), 0);
					taskGuideInfo.contentY = ini.ReadInt(key, String.Format("contentY{0}", i), 0);
					taskGuideInfo.contentW = ini.ReadInt(key, String.Format("contentW{0}", i), 0);
					taskGuideInfo.bListCtr = ini.ReadInt(key, String.Format("bListCtr{0}", i), 0) > 0 ? true : false;
					taskGuideInfo.ctrFunction = ini.ReadString(key, String.Format("ctrFunction{0}", i), String.Empty);
					listGuideInfo.Add(taskGuideInfo);
				};

				// Convert.ToInt32 throws on a section name that is not a number.
				int nTaskID = Convert.ToInt32(key);

				mMapTaskGuideInfo.Add(nTaskID, listGuideInfo);
			}
		}

		public bool LoadGuideInfo(int idTask)
		{
			// The config is loaded lazily on first use.
			if (mMapTaskGuideInfo.Count <= 0)
			{
				LoadTaskGuideInfo();
			}

			// On a miss, TryGetValue sets mCurTaskGuideInfo to null, so a later ContinueGuideTask
			// ends the guide.
			bool bLoadFlag = mMapTaskGuideInfo.TryGetValue(idTask, out mCurTaskGuideInfo);

			if (bLoadFlag)
			{
				mGuideTaskStep = -1;
				return true;
			}
			else
			{
				return false;
			}
		}

		public void ResetInfo()
		{
			mMapTaskGuideInfo.Clear();
			LoadTaskGuideInfo();
		}

		public void StartGuideTask(int idTask, int nGuideTaskStep = -1)
		{
			LoadGuideInfo(idTask);
			// The default of -1 starts at step 0. Passing n resumes at step n+1, because
			// ContinueGuideTask increments first.
			mGuideTaskStep = nGuideTaskStep;
			ContinueGuideTask();
		}

		public void ContinueGuideTask()
		{
			mGuideTaskStep++;

			if (null == mCurTaskGuideInfo)
			{
				EndGuideTask();
				return;
			}

			if (mGuideTaskStep >= mCurTaskGuideInfo.Count)
			{
				EndGuideTask();
				return;
			}

			TaskGuideInfo curTaskGuideInfo = mCurTaskGuideInfo[mGuideTaskStep];
			if (null == curTaskGuideInfo)
			{
				EndGuideTask();
				return;
			}

			GuideDlgCanvas.Instance.wndMask.OnShow();

			GameObject guideGameObject = null;
			GameObject root = null;

			//获取要引导的按钮
			PAGE_TYPE pageType = curTaskGuideInfo.pageType;
			switch (pageType)
			{
				case PAGE_TYPE.SubDlg :
				{
					// Switches to the page only if it is not already shown.
					if (curTaskGuideInfo.pageID != (int)AppMainScene.CurrShowDlg)
					{
						AppMainScene.ShowDlg((AppMainScene.EnumSubDlg)curTaskGuideInfo.pageID, null, AppMainScene.CurrShowDlg);
					}

					GUIBaseWindow dlg = AppMainScene.GetDlg((AppMainScene.EnumSubDlg)curTaskGuideInfo.pageID);
					root = dlg.gameObject;
					guideGameObject = GetCtrlByName(dlg.gameObject.transform, curTaskGuideInfo.ctrName);
				}

					break;
				case PAGE_TYPE.SubDlgAppCommon :
				{
					GUIBaseWindow dlg = AppMainScene.GetAppCommonDlg((AppMainScene.EnumSubDlgAppCommon)curTaskGuideInfo.pageID);
					// Opens the common dialog only when it is not open yet, then looks it up
					// again.
					if (dlg == null)
					{
						AppMainScene.ShowAppCommonDlg((AppMainScene.EnumSubDlgAppCommon)curTaskGuideInfo.pageID, null, AppMainScene.CurrShowDlgAppCommon);
						dlg = AppMainScene.GetAppCommonDlg((AppMainScene.EnumSubDlgAppCommon)curTaskGuideInfo.pageID);
					}

					if (dlg != null)
					{
						root = dlg.gameObject;
						guideGameObject = GetCtrlByName(dlg.gameObject.transform, curTaskGuideInfo.ctrName);
					}
				}

					break;
				case PAGE_TYPE.GuiCommon :
				{
					root = GuiCommonDlg.Instance.GetDlgByID(curTaskGuideInfo.pageID);

					if (root != null)
					{
						guideGameObject = GetCtrlByName(root.transform, curTaskGuideInfo.ctrName);
					}
				}

					break;
			}

			if (guideGameObject != null)
			{
				GuideDlgCanvas.Instance.wndMask.SetCtrGameObject(guideGameObject, curTaskGuideInfo.bListCtr);

				//调用UI函数
				if (!string.IsNullOrEmpty(curTaskGuideInfo.ctrFunction))
				{
					// SendMessage calls that method by name on the components of root.
					root.SendMessage(curTaskGuideInfo.ctrFunction);
				}
			}

			// An unresolved or inactive page skips to the next step recursively, so a run of such
			// steps continues until one resolves or the list ends.
			if (null == root)
			{
				ContinueGuideTask();
				return;
			}

			if (!root.activeSelf)
			{
				ContinueGuideTask();
			}
		}

		public void EndGuideTask()
		{
			mGuideTaskStep = -1;
			mCurTaskGuideInfo = null;

			GuideDlgCanvas.Instance.wndMask.OnClose();

			ND.ADD_MSG("引导结束");
		}

		public GameObject GetCtrlByName(Transform tf, string strText)
		{
			// A path such as "a;b;c" finds child a, then b under it, then c. Once a segment is
			// missing, the result stays null.
			string[] split = strText.Split(new char[] { ';' });

			foreach (string ctr in split)
			{
				if (tf != null)
				{
					tf = tf.FindChild(ctr);
				}
			}

			return tf != null ? tf.gameObject : null;
		}
	}
}

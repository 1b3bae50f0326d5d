/*
 * Keeps the per-account list of security and announcement notices, saves it to a local file, and
 * turns push payloads into dialogs. LoadData reads one JSON notice per line from a file named
 * after the current account. Each AddData or AddLogFormCpp call appends a line to that file, and
 * SortData then orders, trims and indexes the list. SortData also builds TimeAndDataList, which
 * the list dialog binds to, with day headers mixed between items. A push that arrives before the
 * user is online is kept, either as a timestamp/type marker or as jumpAction, and replayed by
 * FlushJumpAction or AutoLogJumpAction.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyGUI;
using LitJson;


public class SafetyNoticeData
{
    /// <summary>
    /// Deferred handler for a push that needs the user online; set by JumpNoticeInfoDlg and run
    /// once by AutoLogJumpAction.
    /// </summary>
    public Action jumpAction = null;
    /// <summary>
    /// Passport taken from the last account-change push in OpenDialg, later passed to the
    /// add-passport dialog by OnRebind.
    /// </summary>
    private string strPassportName;
    /// <summary>
    /// Set by the first SortData, so GetNoticeState sorts and builds the view list at most once on
    /// its own.
    /// </summary>
    private bool bSortOnce = false;

    /// <summary>
    /// Together with timeStamp, this marks a notice that a push asked to open before it could be
    /// shown; FlushJumpAction consumes the marker and resets it to NotifyType_None and "-1".
    /// </summary>
    public SafetyNoticeType SecureNotifyType { get; set; }

    public string timeStamp { get; set; }

    /// <summary>
    /// False until AutoLogJumpAction or FlushJumpAction runs; while false, pushes are stored as
    /// pending instead of opening dialogs.
    /// </summary>
    public bool IsOnLine { get; set; }

    public SafetyNoticeData()
    {
        IsOnLine = false;
        bSortOnce = false;
    }

    public List<SafetyNotice> SafetyNoticeList = new List<SafetyNotice>();

    public List<TimeAndData> TimeAndDataList = new List<TimeAndData>();

    private string strFileName = "";

    /// <summary>
    /// Account whose file is loaded; LoadData reloads only when the current account differs from
    /// this value.
    /// </summary>
    private string mStrPhone = "";

    /// <summary>
    /// Upper bound on kept notices; SortData trims the list down to this count.
    /// </summary>
    public int iMaxRecordCount = 50;

    public void ClearnJumpAction()
    {
        if (jumpAction != null)
        {
            jumpAction = null;
            LogModule.LogDebug("我被清空了");
        }
    }

    /// <summary>
    /// Marks the user online and runs any deferred push action once, clearing it so it cannot fire
    /// twice.
    /// </summary>
    public void AutoLogJumpAction()
    {
        IsOnLine = true;
        if (jumpAction != null)
        {
            jumpAction();
            jumpAction = null;
        } else
        LogModule.LogDebug("AutoLogJumpAction null");
    }

    /// <summary>
    /// Marks the user online, loads this account's notices, and opens the detail dialog for the
    /// pending marker if a matching notice is now in the list.
    /// </summary>
    public void FlushJumpAction()
    {
        IsOnLine = true;
        LoadData();
        int index = GetSafetyIndexByTimeAndType(timeStamp,SecureNotifyType);

        if (index >= 0)
        {
            CppMsg.CppMsgStrInfo msgInput = new CppMsg.CppMsgStrInfo();
            msgInput.infos.Add((index).ToString());

            // The marker is reset before the dialog opens, so a later flush does not reopen the
            // same notice.
            SecureNotifyType = SafetyNoticeType.NotifyType_None;
            timeStamp = "-1";

            AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg, msgInput, AppLogic.AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, false);
        }
    }

    /// <summary>
    /// Shows a push payload as a popup. KickBox pushes show nothing. Password, secure-phone and
    /// web-unbind changes get an OK/Cancel dialog wired to OnRebind. All other types show the text
    /// in a single-button dialog.
    /// </summary>
    public void OpenDialg(string strMessage)
    {
        UMNoticeData msg = JsonMapper.ToObject<UMNoticeData>(strMessage);

        if (msg != null)
        {
            UmengSecureNotify type =UmengSecureNotify.UmengSecureNotify_ERROR;
            try
            {
                // If SecureNotifyType is not numeric, type stays UmengSecureNotify_ERROR and falls
                // through to the plain dialog.
                type = (UmengSecureNotify)Convert.ToInt32(msg.SecureNotifyType);
            }
            catch (Exception e)
            {
                LogModule.Warn("SafetyNoticeData AddLogFormCpp Convert.ToInt32 msg.infos[0] Except:{0}", e.ToString());
                
            }

            if (type == UmengSecureNotify.UmengSecureNotify_KickBox)
            {
                return ;
            }

            strPassportName = msg.passport;

            // The passport is stored first so OnRebind can pass it on once the user answers.
            if (type == UmengSecureNotify.UmengSecureNotify_ChangePassword || type == UmengSecureNotify.UmengSecureNotify_ChangeSecurePhone || type == UmengSecureNotify.UmengSecureNotify_UnbindFromWeb)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(msg.Text,
                    OnRebind,
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10077u),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(30005u),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(30004u)
                    );
                return ;
            }

            LogModule.LogDebug("我推送弹窗,OpenDialg");

            if (type == UmengSecureNotify.UmengSecureNotify_Replay)
            {
                if (Singleton<AppManager>.Instance.appNetwork != null && Singleton<AppManager>.Instance.appNetwork.IsConnected())
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(msg.Text,
                        null,
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(30002u),
                        0
                        );
                } else
                {
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(msg.Text,
                        null,
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(30002u),
                        0
                        );
                }
            } else
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(msg.Text,
                    null,
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(30002u),
                    0
                    );
            }

        }
    }

    /// <summary>
    /// Requests fresh passport info whatever the user chose. Only on Ok does it open the
    /// add-passport dialog, seeded with the stored passport, and show a wait dialog.
    /// </summary>
    private void OnRebind(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.ReqPassportInfo(false);
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            CppMsg.CppMsgStrInfo msgInput = new CppMsg.CppMsgStrInfo();
            msgInput.infos.Add(this.strPassportName);
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.AddPassportDlg, msgInput, AppLogic.AppMainScene.CurrShowDlg, false);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10079u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012u), null, 20f, 1f);

        }
    }

    /// <summary>
    /// Opens the connection-log dialog with the secret-tool main dialog as its return target, then
    /// initializes it if the lookup finds it.
    /// </summary>
    public void ExcetionIpLoginAction()
    {
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.ConnectionLogDlg, null, AppLogic.AppMainScene.EnumSubDlg.SecretToolMainDlg, false);
        AppConnectionLogDlg connectionLogDlg = AppLogic.AppMainScene.GetDlg(AppLogic.AppMainScene.EnumSubDlg.ConnectionLogDlg) as AppConnectionLogDlg;
        if (connectionLogDlg != null)
        {
            connectionLogDlg.Init();
        }
    }

    /// <summary>
    /// Routes a tapped push: KickBox refreshes passport info, an exception-IP login opens the
    /// connection log now or later, HTMLInfo goes to OpenDialg, and any other type is looked up by
    /// timestamp and type in the stored list.
    /// </summary>
    public void JumpNoticeInfoDlg(string strMessage)
    {
        LogModule.LogDebug("JumpNoticeInfoDlg");

        UMNoticeData msg = JsonMapper.ToObject<UMNoticeData>(strMessage);

        // Any earlier deferred action is dropped, so only the latest push can run after login.
        jumpAction = null;

        if (msg != null)
        {
            UmengSecureNotify type = UmengSecureNotify.UmengSecureNotify_ERROR;
            try
            {
                type = (UmengSecureNotify)Convert.ToInt32(msg.SecureNotifyType);
            }
            catch (Exception e)
            {
                LogModule.Warn("SafetyNoticeData JumpNoticeInfoDlg Convert.ToInt32 SecureNotifyType Except:{0}", e.ToString());
            }

            if (type == UmengSecureNotify.UmengSecureNotify_KickBox)
            {
                Singleton<AppLogic.MainScene.Passport.PassportInfoMgr>.Instance.ReqPassportInfo(false);
                return ;
            }

            if (type == UmengSecureNotify.UmengSecureNotify_ExcetionIpLogin)
            {
                // When offline, the action is kept in jumpAction for AutoLogJumpAction instead of
                // opening dialogs before login.
                if (IsOnLine)
                {
                    ExcetionIpLoginAction();
                } else
                    jumpAction = ExcetionIpLoginAction;
                return ;
            }

            if (type == UmengSecureNotify.UmengSecureNotify_HTMLInfo)
            {
                OpenDialg(strMessage);
                return ;
            }

            // Push types with no case in typeConvert become NotifyType_None, which no stored
            // notice from AddLogFormCpp codes 0–2 carries.
            SafetyNoticeType secureNotifyType = typeConvert(type);

            int index = GetSafetyIndexByTimeAndType(msg.timeStamp, secureNotifyType);

            LogModule.LogDebug("友盟类型{0}",type);

            LogModule.LogDebug("时间戳{0}类型{1}", msg.timeStamp, msg.SecureNotifyType);

            if (index >= 0)
            {
                LogModule.LogDebug("找到了");
                // Opening the dialog needs both a matching stored notice and an online user. In
                // every other case the marker is saved so FlushJumpAction can retry after
                // LoadData.
                if (IsOnLine)
                {
                    CppMsg.CppMsgStrInfo msgInput = new CppMsg.CppMsgStrInfo();
                    msgInput.infos.Add((index).ToString());

                    SecureNotifyType = SafetyNoticeType.NotifyType_None;
                    timeStamp = "-1";

                    AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.NoticeInfoDlg, msgInput, AppLogic.AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg, false);
                }
                else
                {
                    timeStamp = msg.timeStamp;
                    SecureNotifyType = secureNotifyType;

                    LogModule.LogDebug("还没登录的情况下标记{0}  {1}", timeStamp, SecureNotifyType);
                }
            } else
            {
                // The notice may not be stored yet, for example when the server record arrives
                // after the push, so the marker is kept for FlushJumpAction to try again.
                timeStamp = msg.timeStamp;
                SecureNotifyType = secureNotifyType;

                LogModule.LogDebug("没有找到标记{0}  {1}", timeStamp, SecureNotifyType);
            }
        }
    }

    /// <summary>
    /// 加载文件
    /// </summary>
    public void LoadData()
    {
        // Lists are recreated if null so the methods below can index them without checks.
        if (SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }

        if (TimeAndDataList == null)
        {
            TimeAndDataList = new List<TimeAndData>();
        }

        // Reads only when the current account changed; repeated calls for the same account keep
        // the in-memory list, including entries added since the last load.
        if(mStrPhone != CppInterface.CppInfoGetter.GetCurrBoxAccount())
        {
            mStrPhone = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            // For an empty account, the list and file name are left as they were.
            if (mStrPhone != "")
            {
                strFileName = "/" + mStrPhone + ".ini";
                SafetyNoticeList.Clear();
                string fullPath = Base.PahtUtils.PersistentDataPath() + strFileName;
                ArrayList arrNotify = null;

                // Each stored line is one JSON SafetyNotice; lines that deserialize to null are
                // skipped.
                if (FileUtils.IsFileExist(fullPath) && FileUtils.ReadStringFromFile(fullPath, ref arrNotify))
                {
                    for (int i = 0; i < arrNotify.Count; i++)
                    {
                        SafetyNotice data = JsonMapper.ToObject<SafetyNotice>(arrNotify[i] as string);

                        if (data != null)
                        {
                            SafetyNoticeList.Add(data);
                        }
                    }
                }

                // Sorting also trims to iMaxRecordCount, rebuilds TimeAndDataList and refreshes
                // the open list dialog.
                SortData();
            }
        }
    }

    /// <summary>
    /// 通过下标获取对应的数据
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public SafetyNotice GetSafetyNoticebByIndex(int nIndex)
    {
        // Out-of-range indexes return null, so callers must check before use.
        if (nIndex < 0 || nIndex >= SafetyNoticeList.Count)
        {
            return null;
        }

        return SafetyNoticeList[nIndex];
    }


    /// <summary>
    /// 通过时间戳和类型获取对应的下标
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <param name="nType"></param>
    /// <returns></returns>
    public int GetSafetyIndexByTimeAndType(string timeStamp,SafetyNoticeType nType)
    {
        // Returns 0 when the list is null, -1 when nothing matches, and otherwise the index of the
        // first entry with the same timestamp string and numeric type. The match is exact string
        // equality, so "0123" and "123" differ.
        if (SafetyNoticeList == null)
        {
            return 0;
        }

        for (int i = 0; i < SafetyNoticeList.Count;i++ )
        {
            if (SafetyNoticeList[i].TimeStamp == timeStamp && SafetyNoticeList[i].NotifyType == (int)nType )
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// 通过下标获取对应的数据
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public TimeAndData GetStateByIndex(int nIndex)
    {
        // Indexes into the view list built by ParseTimeSplite, not into SafetyNoticeList; null
        // when out of range.
        if (nIndex < 0 || nIndex >= TimeAndDataList.Count)
        {
            return null;
        }

        return TimeAndDataList[nIndex];
    }

    /// <summary>
    /// 添加安全通知
    /// </summary>
    public void AddData(NetMsg.SecureNotifyInfo msgNotifyInfo, bool bSort)
    {
        // Builds an unread (State 0) security notice from a server message and appends it to
        // memory and the account file; the timestamp number is stored as its string form.
        SafetyNotice data = new SafetyNotice();

        data.State = 0;
        data.NotifyType = msgNotifyInfo.type;
        data.Passport = msgNotifyInfo.passport;
        data.TimeStamp = msgNotifyInfo.timeStamp.ToString();
        data.Param = msgNotifyInfo.param;

        if (SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }

        SafetyNoticeList.Add(data);     

        //  对数据进行序列化存储 存进文件
        string strData = JsonMapper.ToJson(data);
        // The file only grows line by line here; whole-file rewrites happen in ModifyStateByIndex,
        // ReadAll and ClearAll.
        FileUtils.AppendStringToFile(Base.PahtUtils.PersistentDataPath() + strFileName, strData);
        // With bSort false the caller must call SortData later, or TimeAndDataList stays stale.
        if (bSort)
        {
            SortData();
        }
    }

    public void AddLogFormCpp(CppMsg.CppMsgStrInfo msg)
    {
        // Expects exactly four strings: [0] type code, [1] passport, [2] timestamp, [3] param. Any
        // other count adds nothing, but SortData still runs below.
        if (msg.infos.Count == 4)
        {
            SafetyNoticeType type = SafetyNoticeType.NotifyType_None;
            string passport = "";
            string param = "";
            int typeInt = 0;
            try
            {
                // A non-numeric code leaves typeInt at 0, so it is treated as an offline notice.
                typeInt = Convert.ToInt32(msg.infos[0]);
            }
            catch (Exception e)
            {
                LogModule.Warn("SafetyNoticeData AddLogFormCpp Convert.ToInt32 msg.infos[0] Except:{0}", e.ToString());
            }
            if (typeInt == 0)
            {
                type = SafetyNoticeType.NotifyType_Offline;
                passport = msg.infos[1];
                param = msg.infos[3];
                if (passport.Length >= 11)
                {
                    // Masks the middle of the value: an 11-character "abcdefghijk" becomes
                    // "abc******jk", keeping characters 0–2 and 9–10.
                    passport = passport.Substring(0, 3) + "******" + passport.Substring(9, 2);
                }
            }
            else if (typeInt == 1)
            {
                passport = msg.infos[1];
                param = msg.infos[3];
                if (param.Length >= 11)
                {
                    param = param.Substring(0, 3) + "******" + param.Substring(9, 2);
                }
                
                // Codes 1 and 2 mask the param instead of the passport. Any other code keeps type
                // None with empty passport and param.
                type = SafetyNoticeType.NotifyType_Bind;
            }
            else if (typeInt == 2)
            {
                passport = msg.infos[1];
                param = msg.infos[3];
                if (param.Length >= 11)
                {
                    param = param.Substring(0, 3) + "******" + param.Substring(9, 2);
                }
                type = SafetyNoticeType.NotifyType_UBind;
            }
            SafetyNotice data = new SafetyNotice();

            data.State = 0;
            data.NotifyType = (int)type;
            data.Passport = passport;
            data.TimeStamp = msg.infos[2];
            data.Param = param;

            if (SafetyNoticeList == null)
            {
                SafetyNoticeList = new List<SafetyNotice>();
            }

            SafetyNoticeList.Add(data);

            //  对数据进行序列化存储 存进文件
            string strData = JsonMapper.ToJson(data);
            FileUtils.AppendStringToFile(Base.PahtUtils.PersistentDataPath() + strFileName, strData);
        }
        
        SortData();
    }

    /// <summary>
    /// 添加安全通知
    /// </summary>
    public void AddData(SafetyNotice data)
    {
        // Appends a ready-made notice, persists it as one JSON line, and always re-sorts.
        if (SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }

        SafetyNoticeList.Add(data);          

        //  对数据进行序列化存储 存进文件
        string strData = JsonMapper.ToJson(data);
        FileUtils.AppendStringToFile(Base.PahtUtils.PersistentDataPath() + strFileName, strData);

        SortData();
    }

    /// <summary>
    /// 添加GM新公告
    /// </summary>
    public void AddData(NetMsg.NotifyInfo msgNotifyInfo, bool bSort)
    {
        if(SafetyNoticeList == null)
        {
            SafetyNoticeList = new List<SafetyNotice>();
        }

        // Announcements are unique by id among NewNotice entries; a repeat id returns without
        // writing anything.
        for (int i = 0; i < SafetyNoticeList.Count; i++)
        {
            SafetyNotice data = SafetyNoticeList[i];
            if (data != null && data.NewNotice == 1 && data.id == (int)msgNotifyInfo.id)
            {
                return;
            }
        }

        SafetyNotice tmpData = new SafetyNotice();

        // isNewMsg decides unread (0) or already read (1), which drives GetNoticeState.
        if (msgNotifyInfo.isNewMsg == true)
        {
            tmpData.State = 0;
        } else
        {
            tmpData.State = 1;
        }

        tmpData.NewNotice = 1;
        tmpData.id = (int)msgNotifyInfo.id;
        tmpData.title = msgNotifyInfo.title;
        // begin_time becomes the timestamp, so announcements sort and group by their start time.
        tmpData.TimeStamp = msgNotifyInfo.begin_time.ToString();
        tmpData.content = msgNotifyInfo.content;
        tmpData.invalid_time = msgNotifyInfo.invalid_time;
        
        SafetyNoticeList.Add(tmpData);

        //  对数据进行序列化存储 存进文件
        string strData = JsonMapper.ToJson(tmpData);
        FileUtils.AppendStringToFile(Base.PahtUtils.PersistentDataPath() + strFileName, strData);

        if (bSort == true)
        {
            SortData();
        }
    }

    /// <summary>
    /// 对数据进行排序显示出来并生成时间分割
    /// </summary>
    public void SortData()
    {
        // Orders notices newest first, trims the list, rebuilds the dated view list, then
        // refreshes the list dialog and top-panel badge.
        bSortOnce = true;
        //  排序
        if (SafetyNoticeList.Count > 1)
        {
            // Descending numeric sort on TimeStamp. A value that fails to parse counts as 0, so
            // such entries sink to the end as oldest.
            SafetyNoticeList.Sort(delegate(SafetyNotice left, SafetyNotice right)
            {
                int cmp = 1;
                long leftTime = 0;
                try
                {
                    leftTime = Convert.ToInt64(left.TimeStamp);
                }
                catch (Exception e)
                {
                    LogModule.Warn("SafetyNoticeData SortData Convert.ToInt64 leftTime Except:{0}", e.ToString());
                }
                long rightTime = 0;
                try
                {
                    rightTime = Convert.ToInt64(right.TimeStamp);
                }
                catch (Exception e)
                {
                    LogModule.Warn("SafetyNoticeData SortData Convert.ToInt64 rightTime Except:{0}", e.ToString());
                }

                if (leftTime > rightTime)
                {
                    cmp = -1;
                }
                else if (leftTime == rightTime)
                {
                    cmp = 0;
                }
                return cmp;
            });
        }

        // Finds the first announcement (NewNotice 1) after sorting; -1 stays when there is none.
        int firstNoticesIndex = -1;
        GetNewNoticesID(ref firstNoticesIndex);
        if (SafetyNoticeList != null && SafetyNoticeList.Count > iMaxRecordCount)
        {
            if(firstNoticesIndex >= iMaxRecordCount)
            {
                // Keeps the newest iMaxRecordCount-1 entries plus the first announcement at the
                // last slot. With 60 entries and the announcement at 55: iCount 10, iIndex 6
                // removes 49..54 and moves it to 49, then iIndex2 4 removes 50..53, leaving 50.
                int iCount = SafetyNoticeList.Count - iMaxRecordCount;
                int iIndex = firstNoticesIndex - iMaxRecordCount + 1;
                if (iIndex > 0)
                {
                    SafetyNoticeList.RemoveRange(iMaxRecordCount - 1, iIndex);
                }
                int iIndex2 = iCount - iIndex;
                if (iIndex2 > 0)
                {
                    SafetyNoticeList.RemoveRange(iMaxRecordCount, iIndex2);
                }
            }
            else
            {
                // The first announcement, if any, is already within the first iMaxRecordCount
                // entries, so cutting the tail keeps it.
                SafetyNoticeList.RemoveRange(iMaxRecordCount, SafetyNoticeList.Count - iMaxRecordCount);
            }
            
        }

        //  显示的数据的时间标题
        ParseTimeSplite();


        //  刷新下
        GUIBaseWindow safetyNoticeDlg = AppLogic.AppMainScene.GetAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.SafetyNoticeDlg);

        if (safetyNoticeDlg != null)
        {
            safetyNoticeDlg.Flush();
        }

        // The badge refresh runs even when no list dialog is open.
        AppLogic.MainScene.Common.GuiMainTopPanel.FlashNoticeState();
    }

    /// <summary>
    /// 重新生成时间标题
    /// </summary>
    public void ParseTimeSplite()
    {
        // Rebuilds the view rows from the sorted list. A row with state 1 is a day header whose
        // timeStamp is that day's start. A row with state 0 is a notice whose timeStamp holds its
        // index in SafetyNoticeList.
        if (TimeAndDataList == null)
        {
            TimeAndDataList = new List<TimeAndData>();
        }
        else
        {
            TimeAndDataList.Clear();
        }

        DateTime st = DateTime.Now.Date;

        for (int i = 0; i < SafetyNoticeList.Count; i++)
        {
            SafetyNotice data = SafetyNoticeList[i];
            if (i == 0)
            {
                // The first notice always opens a header for its calendar day.
                st = Base.TimeStamp.StampToDateTime(data.TimeStamp).Date;

                TimeAndData td = new TimeAndData();

                td.state = 1;

                td.timeStamp = Base.TimeStamp.DateTimeToStamp(st);

                TimeAndDataList.Add(td);

            }
            else
            {
                DateTime nt = Base.TimeStamp.StampToDateTime(data.TimeStamp).Date;

                // Because the list is newest first, a new header is added only when the day falls
                // below the last header. Notices on days A, A, B give: header A, 0, 1, header B,
                // 2.
                if (nt < st)
                {
                    TimeAndData td = new TimeAndData();

                    td.state = 1;

                    td.timeStamp = Base.TimeStamp.DateTimeToStamp(nt);

                    TimeAndDataList.Add(td);

                    st = nt;
                }
            }

            TimeAndData td1 = new TimeAndData();

            td1.state = 0;

            // The index is stored in timeStamp so a cell can fetch its notice with
            // GetSafetyNoticebByIndex.
            td1.timeStamp = i;

            TimeAndDataList.Add(td1);
        }
    }

    /// <summary>
    /// 修改状态
    /// </summary>
    /// <param name="nIndex"></param>
    public void ModifyStateByIndex(int nIndex)
    {
        // Marks one notice read, then rewrites the whole file from the list, one JSON line per
        // entry through WriteListToText. An out-of-range index still rewrites the file unchanged.
        string strFullPath = Base.PahtUtils.PersistentDataPath() + strFileName;

        if (nIndex >= 0 && nIndex < SafetyNoticeList.Count)
        {
            SafetyNotice data = SafetyNoticeList[nIndex];
            data.State = 1;
            JsonMapper.ToJson(data);
        }

        FileUtils.WriteListToTextFile(strFullPath, SafetyNoticeList.Count, new FileUtils.WriteHandle(WriteListToText));
    }

    public string WriteListToText(int nIndex)
    {
        // Callback for the file writer; nIndex runs over 0..Count-1 as passed in the count
        // argument.
        return JsonMapper.ToJson(SafetyNoticeList[nIndex]);
    }

    /// <summary>
    /// 全部Read
    /// </summary>
    public void ReadAll()
    {
        // Rewrites the file with every notice marked read; the marking happens inside
        // WriteListToTextRead as each line is produced.
        string strFullPath = Base.PahtUtils.PersistentDataPath() + strFileName;

        FileUtils.WriteListToTextFile(strFullPath, SafetyNoticeList.Count, new FileUtils.WriteHandle(WriteListToTextRead));
    }

    public string WriteListToTextRead(int nIndex)
    {
        SafetyNotice data = SafetyNoticeList[nIndex];
        // This changes the in-memory notice too, so after ReadAll GetNoticeState reports no unread
        // items.
        data.State = 1;
        return JsonMapper.ToJson(data);
    }

    /// <summary>
    /// 清空所有
    /// </summary>
    public void ClearAll()
    {
        // Empties memory and truncates the account file to an empty string; TimeAndDataList is not
        // rebuilt here.
        SafetyNoticeList.Clear();

        string strFullPath = Base.PahtUtils.PersistentDataPath() + strFileName;

        FileUtils.WriteStringToFile(strFullPath, "");
    }

    /// <summary>
    /// 是否有新消息
    /// </summary>
    /// <returns></returns>
    public bool GetNoticeState()
    {
        // Returns true when any notice is unread (State 0). The first call sorts, so trimming and
        // the view list are in place before the check.
        if (SafetyNoticeList == null)
        {
            return false;
        }

        if (!bSortOnce)
        {
            SortData();
        }

        for (int i = 0; i < SafetyNoticeList.Count; i++)
        {
            if (SafetyNoticeList[i].State == 0)
            {
                return true;
            }
        }

        return false;
    }


    // 返回第一条新公告ID
    public int GetNewNoticesID(ref int nIndex)
    {
        // Scans in current list order, so after SortData this is the newest announcement. Writes
        // its index to nIndex and returns its id, or returns 0 and leaves nIndex unchanged when
        // there is none.
        for (int i = 0; i < SafetyNoticeList.Count; i++)
        {
            SafetyNotice data = SafetyNoticeList[i];
            if (data != null && data.NewNotice == 1)
            {
                nIndex = i;
                return data.id;
            }
        }
        return 0;
    }

    SafetyNoticeType typeConvert(UmengSecureNotify nType)
    {
        // Maps push types to stored notice types; any type without a case, such as
        // UmengSecureNotify_ERROR, gives NotifyType_None.
        SafetyNoticeType type = SafetyNoticeType.NotifyType_None;

        switch (nType)
        {
            case UmengSecureNotify.UmengSecureNotify_KickBox:
                {
                    type = SafetyNoticeType.NotifyType_Offline;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_Replay:
                {
                    type = SafetyNoticeType.NotifyType_Replay;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_SetEmail:
                {
                    type = SafetyNoticeType.NotifyType_SetEmail;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_SetQuestion:
                {
                    type = SafetyNoticeType.NotifyType_SetQuestion;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ChangeSecurePhoneApplay:
                {
                    type = SafetyNoticeType.NotifyType_ChangeSecurePhoneApplay;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ChangeSecurePhone:
                {
                    type = SafetyNoticeType.NotifyType_ChangeSecurePhone;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ChangeEmail:
                {
                    type = SafetyNoticeType.NotifyType_ChangeEmail;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ChangeQuestion:
                {
                    type = SafetyNoticeType.NotifyType_ChangeQuetion;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ChangePassword:
                {
                    type = SafetyNoticeType.NotifyType_ChangePassword;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_AutoUnlockGame:
                {
                    type = SafetyNoticeType.NotifyType_AutoUnlockGame;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_UnbindFromWeb:
                {
                    type = SafetyNoticeType.NotifyType_UnbindFromWeb;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ForgetPwdAppeal:
                {
                    type = SafetyNoticeType.NotifyType_ForgetPwdAppeal;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ResetBelongAttr:
                {
                    type = SafetyNoticeType.NotifyType_ResetBelongAttr;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ResetAdultAttr:
                {
                    type = SafetyNoticeType.NotifyType_ResetAdultAttr;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ClearStorageLockAppeal:
                {
                    type = SafetyNoticeType.NotifyType_ClearStorageLockAppeal;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_ResetPayPwd:
                {
                    type = SafetyNoticeType.NotifyType_ResetPayPwd;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_UnfreezeRole:
                {
                    type = SafetyNoticeType.NotifyType_UnfreezeRole;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_LostEquipAppeal:
                {
                    type = SafetyNoticeType.NotifyType_LostEquipAppeal;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_GetBackEquipAppeal:
                {
                    type = SafetyNoticeType.NotifyType_GetBackEquipAppeal;
                    break;
                }
            case UmengSecureNotify.UmengSecureNotify_BanRoleAppeal:
                {
                    type = SafetyNoticeType.NotifyType_BanRoleAppeal;
                    break;
                }

            case UmengSecureNotify.UmengSecureNotify_UnbanRoleAppeal:
                {
                    type = SafetyNoticeType.NotifyType_UnbanRoleAppeal;
                    break;
                }
        }
        return type;
    }
}

public class SafetyNotice
{
    /// <summary>
    /// 0 means unread and 1 means read: new notices start at 0, and ModifyStateByIndex and
    /// WriteListToTextRead set 1.
    /// </summary>
    public int State { get; set; }

    public int NotifyType { get; set; }

    public string Passport { get; set; }

    public string TimeStamp { get; set; }

    public string Param { get; set; }
    
    /// <summary>
    /// 1 for entries made from announcement messages; dedupe, trimming and GetNewNoticesID use it.
    /// </summary>
    public int NewNotice { get; set; }

    public int id { get; set; }

    public string title { get; set; }

    public string content { get; set; }

    public int invalid_time { get; set; }

    public SafetyNotice()
    {
        
    }
}

public class TimeAndData
{
    /// <summary>
    /// 1 for a day header, 0 for a notice row; see ParseTimeSplite for what timeStamp holds in each
    /// case.
    /// </summary>
    public int state { get; set; }
    public int timeStamp { get; set; }
}

public class UMNoticeData
{
    /// <summary>
    /// 弹出对话框的文字信息
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    /// Numeric type code sent as a string; JumpNoticeInfoDlg and OpenDialg parse it with
    /// Convert.ToInt32.
    /// </summary>
    public string SecureNotifyType { get; set; }

    /// <summary>
    /// 时间戳
    /// </summary>
    public string timeStamp { get; set; }

    /// <summary>
    /// 护石号
    /// </summary>
    public string passport { get; set; }

    /// <summary>
    /// 参数
    /// </summary>
    public string param { get; set; }
}

/*
 * Keeps survey question (A&Q) data for a task: it loads saved subject entries from a per-account
 * binary file and sends query and answer requests to the server. GetFileName builds the file path
 * on top of GetPath, which needs the current box account and creates that account's folder.
 * Without an account both return null, and GetInfoFromFile then returns null too.
 */
using System;
using System.Collections.Generic;
using Base;
using ProtoBuf;
using NetMsg;

public class AandQManager : Singleton<AandQManager>
{
    /// <summary>
    /// 从本地文件读取A&Q信息
    /// </summary>
    /// <param name="unTaskId"></param>
    /// <returns></returns>
    public List<AandQSubjectInfo> GetInfoFromFile(uint unTaskId)
    {
        string filename = this.GetFileName(unTaskId);
        if (!String.IsNullOrEmpty(filename))
        {
            // An empty loaded list is returned as null, so callers have a single check for the
            // case where nothing is saved.
            List<AandQSubjectInfo> tempList = BinFileOper.LoadFromFile<AandQSubjectInfo>(filename);

            if (tempList.Count == 0)
                return null;

            return tempList;
        }

        return null;
    }

    /// <summary>
    /// 请求查询A&Q信息
    /// </summary>
    /// <param name="unTaskId"></param>
    public void SendQueryAandQ(uint unTaskId)
    {
        MsgQuerySurveySubjectC2S send = new MsgQuerySurveySubjectC2S();
        send.unTaskId = unTaskId;
        Singleton<AppManager>.Instance.appNetwork.SendPacket(send, 555);
    }

    public void SendAnswer(uint unTaskId, AandQSubjectInfo info)
    {
        // Only the subject id, the repository id and the user's answer string are copied from
        // info; its other fields are not sent.
        MsgAnswerAandQSubjectC2S msg = new MsgAnswerAandQSubjectC2S();

        msg.unTaskId = unTaskId;
        msg.unSubjectId = info.unSubjectId;
        msg.unRepositoryId = info.unRepositoryId;
        msg.strUserAnswer = info.strUserAnswer;

        Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 557);
    }

    private string GetPath()
    {
        /// 获取当前玩家账户
        string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();

        if (!String.IsNullOrEmpty(account))
        {
            // For account "abc" this gives "<persistent data path>/abc", and the folder is created
            // on the first call if it is missing.
            string path = string.Format("{0}/{1}", PahtUtils.PersistentDataPath(), account);

            /// 没有这个文件夹就创建新的
            FileUtils.CheckTargetDirectory(path);

            return path;
        }

        return null;
    }

    public string GetFileName(uint unTaskId)
    {
        string path = this.GetPath();

        if (!String.IsNullOrEmpty(path))
        {
            // For task 12 and account "abc" this gives "<persistent data path>/abc/AandQInfo_12".
            return string.Format("{0}/AandQInfo_{1}", path, unTaskId);
        }

        return null;
    }

    public void TranslateAnswerForLoad(AandQSubjectInfo info)
    {
    }

    public void TranslateAnswerForSave()
    {

    }
}

/*
 * Keeps each task's survey subjects in a per-account file under the persistent data path, and
 * sends the survey query and progress step messages. GetFileName builds the path that both this
 * class and the dialog use for loading and saving.
 */
using System.Collections.Generic;
using NetMsg;
using Base;

/// <summary>
/// 调查问卷管理
/// </summary>
public class SurveyManager:Singleton<SurveyManager>
{
    public List<SurveySubjectInfo> GetInfoFromFile(uint unTaskId)
    {
        string strFileName = GetFileName(unTaskId);
        if (!string.IsNullOrEmpty(strFileName))
        {
            List<SurveySubjectInfo> submitInfo = BinFileOper.LoadFromFile<SurveySubjectInfo>(strFileName);
            // An empty load counts as no cache and returns null, so the caller queries the server
            // instead.
            if(submitInfo.Count == 0)
            {
                return null;
            }
            else
            {
                return submitInfo;
            }
            
        }
        else
        {
            return null;
        }
    }


    public void SendQueryServey(uint unTaskId)
    {
        MsgQuerySurveySubjectC2S msg = new MsgQuerySurveySubjectC2S();        
        msg.unTaskId = unTaskId;
        Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (short)Network.MessageId.MsgQuerySurveySubjectC2S);
    }

    public void SendStepMsg(uint unTaskId,int nStep)
    {
        MsgSurveyStepC2S msg = new MsgSurveyStepC2S();
        msg.unTaskId = unTaskId;
        msg.uStep = nStep;
        Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (short)Network.MessageId.MsgSurveyStepC2S);
    }

    #region 文件
    string GetPath()
    {
        string strAccount = CppInterface.CppInfoGetter.GetCurrBoxAccount();
        if (!string.IsNullOrEmpty(strAccount))
        {
            // One folder per account under the persistent data path. With no account this returns
            // null, and GetFileName and GetInfoFromFile then return null as well.
            string strPath = string.Format("{0}/{1}", PahtUtils.PersistentDataPath(), strAccount);
            FileUtils.CheckTargetDirectory(strPath);

            return strPath;
        }
        return null;
    }
    public string GetFileName(uint unTaskId)
    {
        string strPath = GetPath();
        if (!string.IsNullOrEmpty(strPath))
        {
            // e.g. task 42 maps to the file SurveyInfo_42 in the account folder.
            return string.Format("{0}/SurveyInfo_{1}", strPath, unTaskId);
        }
        return null;
    }

    #endregion
}

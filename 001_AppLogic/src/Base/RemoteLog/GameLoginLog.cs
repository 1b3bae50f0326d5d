/*
 * Collects login text in one buffer. When ReportLog runs, it adds the current passport name and
 * sends the text as one exception report through BuglyAgent, then empties the buffer.
 */
using System.Linq;
using System.Text;
using AppLogic.MainScene.Passport;

namespace Base.RemoteLog
{
    public class GameLoginLog:Singleton<GameLoginLog>
    {
        System.Text.StringBuilder strLogInfo = new System.Text.StringBuilder();

        public void AddLogInfo(string strInfo)
        {
            // Appends stop once the buffer exceeds 1024 characters; the append that crosses that
            // limit is kept whole, so 1000 plus 100 characters leaves 1100.
            if (strLogInfo.Length > 1024)
            {
                return;
            }

            strLogInfo.Append(strInfo);
        }

        public void ClearLogInfo()
        {
            strLogInfo.Length = 0;
        }

        public void ReportLog()
        {
            if (strLogInfo.Length != 0)
            {
                string strPassport = "";

                CppMsg.CppMsgPassportInfo currPassport = Singleton<PassportInfoMgr>.Instance.GetCurrPassport();
                if (currPassport != null)
                {
                    strPassport = currPassport.passportName;
                }

                strLogInfo.Append(string.Format("/{0}/", strPassport));

                BuglyAgent.ReportException("GameLoginLog", "ConnectGameServerFail", strLogInfo.ToString());

                ClearLogInfo();
            }
        }

    }

}

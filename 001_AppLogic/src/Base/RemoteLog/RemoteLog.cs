/*
 * Sends non-empty log text to BuglyAgent as an exception report; null or empty text is dropped.
 */
namespace Base.RemoteLog
{
    class RemoteLog
    {
        public static void Report(string strLogInfo)
        {
            if (!string.IsNullOrEmpty(strLogInfo))
            {
                BuglyAgent.ReportException("RemoteLog", "RemoteLog", strLogInfo);
            }
        }
    }
}

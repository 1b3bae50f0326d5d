using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Deletes a list of files on a worker thread. The events fire on that thread: DeleteErrorEvent
/// for each file that can't be deleted (ErrorString says why), then FinishDeleteEvent once.
/// </summary>
public class AbsoluteFile
{
    public event EventHandler FinishDeleteEvent;
    public event EventHandler DeleteErrorEvent;

    public string ErrorString = string.Empty;

    /// <summary>
    /// The ParameterizedThreadStart body; files is a List&lt;string&gt; of full paths.
    /// </summary>
    public void DoDelete(object files)
    {
        List<string> fileList = files as List<string>;
        if (fileList != null)
        {
            foreach (string strFile in fileList)
            {
                try
                {
                    File.Delete(strFile);
                }
                catch (Exception ex)
                {
                    ErrorString = strFile + ": " + ex.Message;
                    if (DeleteErrorEvent != null)
                    {
                        DeleteErrorEvent(this, EventArgs.Empty);
                    }
                }
            }
        }

        if (FinishDeleteEvent != null)
        {
            FinishDeleteEvent(this, EventArgs.Empty);
        }
    }
}

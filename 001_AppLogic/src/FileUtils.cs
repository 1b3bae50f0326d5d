using System;
using System.Collections;
using System.IO;
using System.Text;

/// <summary>
/// Text-file helpers for the files the app keeps under its data folders. Text is UTF-8, and line
/// files hold one entry per line.
/// </summary>
public class FileUtils
{
    /// <summary>
    /// Gives the text of line nIndex for WriteListToTextFile.
    /// </summary>
    public delegate string WriteHandle(int nIndex);

    public static bool IsFileExist(string strPath)
    {
        return File.Exists(strPath);
    }

    /// <summary>
    /// Creates the folder, with its parents, if it is missing.
    /// </summary>
    public static void CheckTargetDirectory(string strDirPath)
    {
        if (!Directory.Exists(strDirPath))
        {
            Directory.CreateDirectory(strDirPath);
        }
    }

    /// <summary>
    /// Creates the folder that will hold the file at strFilePath.
    /// </summary>
    public static void CheckTargetPath(string strFilePath)
    {
        string strDir = Path.GetDirectoryName(strFilePath);
        if (!string.IsNullOrEmpty(strDir))
        {
            CheckTargetDirectory(strDir);
        }
    }

    public static void EnsureDirectoryExists(string strFilePath)
    {
        CheckTargetPath(strFilePath);
    }

    public static void DeleteFolder(string strDirPath)
    {
        if (Directory.Exists(strDirPath))
        {
            Directory.Delete(strDirPath, true);
        }
    }

    /// <summary>
    /// Replaces the file's content with strContent.
    /// </summary>
    public static void WriteStringToFile(string strPath, string strContent)
    {
        File.WriteAllText(strPath, strContent, new UTF8Encoding(false));
    }

    /// <summary>
    /// Adds strContent as a new line at the end of the file.
    /// </summary>
    public static void AppendStringToFile(string strPath, string strContent)
    {
        File.AppendAllText(strPath, strContent + "\n", new UTF8Encoding(false));
    }

    /// <summary>
    /// Rewrites the file with nCount lines, line i being handle(i).
    /// </summary>
    public static void WriteListToTextFile(string strPath, int nCount, WriteHandle handle)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < nCount; i++)
        {
            sb.Append(handle(i)).Append('\n');
        }
        WriteStringToFile(strPath, sb.ToString());
    }

    /// <summary>
    /// Reads the file's non-empty lines into list; false if the file can't be read.
    /// </summary>
    public static bool ReadStringFromFile(string strPath, ref ArrayList list)
    {
        try
        {
            list = new ArrayList();
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                if (strLine.Length > 0)
                {
                    list.Add(strLine);
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            LogModule.Warn("ReadStringFromFile fail, Path:{0} Reason:{1}", strPath, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// The text of a file in the persistent data folder, or "" when it is missing.
    /// </summary>
    public static string ReadContentFromPersistantFilepath(string strFileName)
    {
        string strPath = Base.PahtUtils.PersistentDataPath() + "/" + strFileName;
        if (!File.Exists(strPath))
        {
            return string.Empty;
        }
        return File.ReadAllText(strPath, Encoding.UTF8);
    }
}

/*
 * Finds writable directories for temporary and persistent data by trying candidates in a fixed
 * order and keeping the first one under which a test subfolder can be created. Each result is
 * cached in a static field on the first call. If no candidate works, the cached value is the empty
 * string and an error message box is shown once.
 */
using System;
using UnityEngine;
using System.IO;

namespace Base
{
    public class PahtUtils
    {
        /// <summary>
        /// Null means not yet resolved; an empty string means every candidate failed, and later
        /// calls return it without retrying.
        /// </summary>
        static string strTemporaryCachePath;
        static string strPersistentDataPath;

        public static string TemporaryCachePath()
        {
            if (strTemporaryCachePath != null)
            {
                return strTemporaryCachePath;
            }

            // The field holds each candidate while it is tested; a null or empty candidate moves
            // on to the next one.
            strTemporaryCachePath = Application.temporaryCachePath;
            if (string.IsNullOrEmpty(strTemporaryCachePath) == false && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }

            // Falls back to the persistent data path and then to platform directories, so the
            // result may be the same directory PersistentDataPath uses.
            strTemporaryCachePath = Application.persistentDataPath;
            if (string.IsNullOrEmpty(strTemporaryCachePath) == false && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }

            strTemporaryCachePath = PlatFormFunc.GetExternalCacheDir();
            if (string.IsNullOrEmpty(strTemporaryCachePath) == false && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }

            strTemporaryCachePath = PlatFormFunc.GetCacheDir();
            if (string.IsNullOrEmpty(strTemporaryCachePath) == false && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }

            strTemporaryCachePath = PlatFormFunc.GetFileDir();
            if (string.IsNullOrEmpty(strTemporaryCachePath) == false && CheckWriteable(strTemporaryCachePath, "temppath"))
            {
                return strTemporaryCachePath;
            }

            strTemporaryCachePath = "";

            PlatFormFunc.MessageBox("Error", "Can not Get Writeable Path For TemporaryCachePath");
            return strTemporaryCachePath;
        }

        public static string PersistentDataPath()
        {
            if (strPersistentDataPath != null)
            {
                return strPersistentDataPath;
            }

            // Tries the candidates in a different order from TemporaryCachePath, starting with the
            // persistent data path and then the platform files directory.
            strPersistentDataPath = Application.persistentDataPath;
            if (string.IsNullOrEmpty(strPersistentDataPath) == false && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }

            strPersistentDataPath = PlatFormFunc.GetFileDir();
            if (string.IsNullOrEmpty(strPersistentDataPath) == false && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }

            strPersistentDataPath = PlatFormFunc.GetExternalCacheDir();
            if (string.IsNullOrEmpty(strPersistentDataPath) == false && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }

            strPersistentDataPath = PlatFormFunc.GetCacheDir();
            if (string.IsNullOrEmpty(strPersistentDataPath) == false && CheckWriteable(strPersistentDataPath, "PersistentPath"))
            {
                return strPersistentDataPath;
            }

            strPersistentDataPath = "";

            PlatFormFunc.MessageBox("Error", "Can not Get Writeable Path For PersistentDataPath");
            return strPersistentDataPath;
        }

        /// <summary>
        /// A path counts as writable if the subfolder strPath/strTag exists or can be created; for
        /// example "X" and "temppath" test "X/temppath". The folder is left in place, and any
        /// exception returns false.
        /// </summary>
        public static bool CheckWriteable(string strPath, string strTag)
        {
            string strTempPath = strPath + "/" + strTag;
            try
            {
                if (!Directory.Exists(strTempPath))
                {
                    Directory.CreateDirectory(strTempPath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

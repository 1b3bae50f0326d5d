/*
 * Stores the "only download images on Wi-Fi" choice as a line "onlywifi=N" in a text file under
 * the persistent data path. The file is read once on first use, and SetOnlyWifi writes it and
 * updates the cached value.
 */
using System;
using System.IO;
using Base;
using UnityEngine;


namespace GameLogic
{
    public class UserSetting
    {
        private bool mInit ;
        private bool mOnlyWifi;
        /// <summary>
        /// mInit becomes true only after the file has been read without error. A missing or
        /// unreadable file leaves the flag false and is checked again on the next call. The text
        /// after the first '=' is converted, so "onlywifi=1" with its trailing newline gives 1 and
        /// therefore true.
        /// </summary>
        public void LoadUserSetting()
        {
            if (!mInit)
            {
                mOnlyWifi = false;
                string path = PahtUtils.PersistentDataPath() + @"/UserSetting/onlywifi.txt";
                if (File.Exists(path))
                {
                    try
                    {
                        FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        StreamReader reader = new StreamReader(stream);
                        string usersettingsstring = reader.ReadToEnd();
                        if (!String.IsNullOrEmpty(usersettingsstring.Trim()))
                        {
                            string[] infos = usersettingsstring.Split('=');
                            if (infos.Length >= 2)
                            {
                                int onlywifi = Convert.ToInt32(infos[1]);
                                mOnlyWifi = (onlywifi > 0);
                            }
                        }
                        mInit = true;
                        reader.Close();
                        stream.Close();
                    }
                    catch (Exception)
                    {

                    }
                }                
            }
        }
        /// <summary>
        /// Calls the loader on every call; after the first successful read it returns the cached
        /// value.
        /// </summary>
        public bool DownImgOnlyInWifi()
        {
            LoadUserSetting();
            return mOnlyWifi;
        }

        /// <summary>
        /// Creates the folder if needed and overwrites the file. The cached flag changes only after
        /// the write succeeds, and errors are only logged.
        /// </summary>
        public  void SetOnlyWifi(bool bOnleyWifi)
        {
            string path = PahtUtils.PersistentDataPath() + @"/UserSetting/onlywifi.txt";
            string paths = Path.GetDirectoryName(path);
            if (!Directory.Exists(paths))
            {
                Directory.CreateDirectory(paths);
            }
            try
            {
                FileStream stream = new FileStream(path, FileMode.Create);
                StreamWriter writer = new StreamWriter(stream);
                int onlywifi = 0;
                if (bOnleyWifi)
                {
   				    onlywifi = 1;
                }
                string onlywifistring = string.Format("onlywifi={0}",onlywifi);
                writer.WriteLine(onlywifistring);
                writer.Close();
                stream.Close();
                mOnlyWifi = bOnleyWifi;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(e.Message);
            }
        }
    }
}

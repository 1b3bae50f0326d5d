/*
 * Supplies the HTTP transport and packet helpers for the login protocol. Request POSTs a raw byte
 * packet to a URL and returns the full response body. GetRequestData joins byte arrays in order to
 * build that packet. MD5ForPassword turns a password into salted MD5 hex, and Write appends a line
 * to a local file. Request installs MyRemoteCertificateValidationCallback globally before each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;

namespace Base.Elroria
{
    /// <summary>
    /// 请求工具方法
    /// </summary>
    public class SyvatiaReqHelper
    {
        /// <summary>
        /// 向服务器发送请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="requestData"></param>
        /// <returns></returns>
        public static byte[] Request(string url, byte[] requestData)
        {
            // The callback is process-wide, so it also applies to every other HTTPS request made
            // through ServicePointManager.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(MyRemoteCertificateValidationCallback);
            byte[] responseBuffer = new byte[0];
            HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(url);
            httpRequest.Method = "POST";
            httpRequest.ContentType = "application/octet-stream";
            httpRequest.ContentLength = requestData.Length;
            // With no proxy, the request goes straight to the server regardless of system proxy
            // settings.
            httpRequest.Proxy = null;
            using (Stream requestStream = httpRequest.GetRequestStream())
            {
                requestStream.Write(requestData, 0, requestData.Length);
                requestStream.Flush();
            }
            using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
            {
                using (Stream responseStream = httpResponse.GetResponseStream())
                {
                    // A length of -1 means the server sent none, so the body is read to the end
                    // into memory.
                    if (httpResponse.ContentLength < 0)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            responseStream.CopyTo(ms);
                            responseBuffer = ms.ToArray();
                        }
                    }
                    else
                    {
                        responseBuffer = new byte[httpResponse.ContentLength];
                        int startIndex = 0;
                        // Read may return fewer bytes than asked, hence the loop. A stream that
                        // ends before ContentLength bytes throws EndOfStreamException.
                        while (startIndex < responseBuffer.Length)
                        {
                            int read = responseStream.Read(responseBuffer, startIndex, responseBuffer.Length - startIndex);
                            if (read <= 0)
                                throw new EndOfStreamException();
                            startIndex += read;
                        }
                    }
                    responseStream.Close();
                }
            }
            return responseBuffer;
        }

        /// <summary>
        /// 转化请求数据
        /// </summary>
        /// <param name="pars">多个byte[]</param>
        /// <returns></returns>
        public static byte[] GetRequestData(params object[] pars)
        {
            // Every argument must be a byte array, or the cast throws; a null element throws too.
            // Bytes are copied in argument order, so 2-, 4- and 8-byte parts give a 14-byte packet
            // with the third part at offset 6. No arguments, or only empty arrays, give an empty
            // array.
            byte[] requestData = new byte[0];
            if (pars != null && pars.Length > 0)
            {
                int iLength = 0;
                for (int i = 0; i < pars.Length; i++)
                    iLength += ((byte[])pars[i]).Length;
                if (iLength > 0)
                {
                    requestData = new byte[iLength];
                    int findex = 0;
                    for (int i = 0; i < pars.Length; i++)
                    {
                        byte[] byPar = (byte[])pars[i];
                        byPar.CopyTo(requestData, findex);
                        findex += byPar.Length;
                    }
                }
            }
            return requestData;
        }

        /// <summary>
        /// 写本地日志
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="message"></param>
        public static void Write(string filePath, string message)
        {
            // Appends in UTF-8, creating the file if it does not exist.
            using (StreamWriter sw = new StreamWriter(filePath, true, System.Text.Encoding.UTF8))
            {
                sw.WriteLine(message);
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Appends the fixed salt to the password, encodes the result in GB2312 and returns the MD5
        /// as 32 lowercase hex digits. Single-digit bytes get a leading zero, and an empty password
        /// hashes the salt alone.
        /// </summary>
        public static string MD5ForPassword(string password)
        {
            string str_md5_key = "<PASSWORD_SALT>";
            Encoding encoding = Encoding.GetEncoding("gb2312");
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] date = encoding.GetBytes(password + str_md5_key);
            byte[] md5_date = md5.ComputeHash(date);
            string md5_return = null;
            for (int n = 0; n < md5_date.Length; n++)
            {
                string ss = md5_date[n].ToString("x");
                if (ss.Length == 1)
                {
                    ss = "0" + ss;
                }
                md5_return += ss;
            }
            return md5_return;
        }

        /// <summary>
        /// SSL证书验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        public static bool MyRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts when there are no policy errors, and rejects a name mismatch or a missing
            // certificate. Otherwise, for each chain status other than RevocationStatusUnknown, it
            // rebuilds the chain with online revocation checks over the whole chain and a
            // one-minute fetch timeout, rejecting if any rebuild fails. A chain whose statuses are
            // all RevocationStatusUnknown is accepted.
            bool isOk = true;
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNameMismatch | SslPolicyErrors.RemoteCertificateNotAvailable)) != 0)
                {
                    return false;
                }
                for (int i = 0; i < chain.ChainStatus.Length; i++)
                {
                    if (chain.ChainStatus[i].Status != X509ChainStatusFlags.RevocationStatusUnknown)
                    {
                        chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                        chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                        chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                        bool chainIsValid = chain.Build((X509Certificate2)certificate);
                        if (!chainIsValid)
                        {
                            isOk = false;
                        }
                    }
                }
            }
	        return isOk;
        }
    }
}

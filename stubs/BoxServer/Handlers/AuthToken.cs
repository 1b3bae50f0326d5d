// Stand-in for the game's servers: a passport's auth token. An operation on a passport whose token ran out asks the
// app for the passport's password (push 154); the app logs in at the passport web service (http /passport/, the
// binary protocol of the app's Base/Elroria) and hands the token it got back (153), or cancels (155).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using NetMsg;
using StbImageWriteSharp;

namespace BoxServer
{
    partial class Passport
    {
        /// <summary>The passport's password at the passport web service.</summary>
        public string Password = "";
        /// <summary>The auth token ran out: the next operation that needs it asks for the password.</summary>
        public bool TokenExpired;
    }

    /// <summary>A login session at the passport web service.</summary>
    class WebSession
    {
        public string Key;
        public string Captcha;
    }

    static partial class State
    {
        /// <summary>Operations waiting for a token, by app connection, passport and OptType.</summary>
        public static readonly Dictionary<Tuple<AppSession, string, int>, Action<bool>> TokenWaits = new Dictionary<Tuple<AppSession, string, int>, Action<bool>>();
        /// <summary>The tokens the web login gave out, by passport, until used.</summary>
        public static readonly Dictionary<string, string> WebTokens = new Dictionary<string, string>();
        public static readonly Dictionary<string, WebSession> WebSessions = new Dictionary<string, WebSession>();
    }

    static class AuthToken
    {
        // The keys and the salt the app's Base/Elroria uses.
        const string DefaultKey = "<DESKEY>";
        const string PasswordSalt = "<PASSWORD_SALT>";
        const ushort SiteFlag = 1616;
        static readonly Random s_Random = new Random();

        /// <summary>
        /// Runs THEN(true) now when P's token is valid; else asks the app for the password (154 with
        /// OPTTYPE) and runs THEN(true) once a token comes back (153), THEN(false) on a cancel (155).
        /// </summary>
        public static void Require(AppSession s, Passport p, int optType, Action<bool> then)
        {
            if (!p.TokenExpired)
            {
                then(true);
                return;
            }
            State.TokenWaits[Tuple.Create(s, p.Name, optType)] = then;
            s.Net(154, new MsgResetAuthTokenS2C { passport = p.Name, OptType = optType });
        }

        [Net(153)]
        static void SetToken(AppSession s, MsgSetAuthTokenC2S msg)
        {
            Passport p = s.Account == null ? null : s.Account.FindPassport(msg.passport);
            string token;
            if (p == null || !State.WebTokens.TryGetValue(msg.passport, out token) || token != msg.token)
            {
                Program.Log("app", "token for {0} not valid: asked again", msg.passport);
                s.Net(154, new MsgResetAuthTokenS2C { passport = msg.passport, OptType = msg.OptType });
                return;
            }
            State.WebTokens.Remove(msg.passport);
            p.TokenExpired = false;
            Done(s, msg.passport, msg.OptType, true);
        }

        [Net(155)]
        static void Cancel(AppSession s, MsgCancelResetAuthTokenC2S msg)
        {
            Done(s, msg.passport, msg.OptType, false);
        }

        static void Done(AppSession s, string passport, int optType, bool ok)
        {
            Tuple<AppSession, string, int> key = Tuple.Create(s, passport, optType);
            Action<bool> then;
            if (!State.TokenWaits.TryGetValue(key, out then))
            {
                Program.Log("app", "no operation of {0} waits for a token (OptType {1})", passport, optType);
                return;
            }
            State.TokenWaits.Remove(key);
            then(ok);
        }

        /// <summary>
        /// POST /passport/: 13001 login init → 14001 (session, session key, captcha); 13003 new captcha → 14003;
        /// 13002/13009 login → 14002 (20050 and the token; 20042 wrong password, 20001 no such passport, 11010
        /// wrong captcha, 20005 unknown session). Numbers are little-endian; strings are DES hex under the key.
        /// </summary>
        [Http("/passport/")]
        static void WebLogin(HttpListenerContext c)
        {
            MemoryStream body = new MemoryStream();
            c.Request.InputStream.CopyTo(body);
            BinaryReader r = new BinaryReader(new MemoryStream(body.ToArray()));
            ushort msgId = r.ReadUInt16();
            uint bornSec = r.ReadUInt32();
            string sessionId = Encoding.UTF8.GetString(r.ReadBytes(8)).TrimEnd('\0');
            ushort siteFlag = r.ReadUInt16();
            byte version = r.ReadByte();
            WebSession session;
            State.WebSessions.TryGetValue(sessionId, out session);
            string signed = string.Format("{0}{1}{2}{3}{4}", msgId, bornSec, sessionId, siteFlag, version);
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply);
            if (msgId == 13001 && Sign(r, signed + DefaultKey))
            {
                sessionId = NewCode(8, "abcdefghijklmnopqrstuvwxyz0123456789");
                session = new WebSession { Key = NewCode(8, "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789") };
                State.WebSessions[sessionId] = session;
                w.Write((ushort)14001); w.Write(State.Now()); w.Write((ushort)20180); w.Write(Encoding.UTF8.GetBytes(sessionId));
                WriteString(w, Encrypt(session.Key, DefaultKey));
                WriteCaptcha(w, sessionId, session);
            }
            else if (msgId == 13003 && session != null && Sign(r, signed + session.Key))
            {
                w.Write((ushort)14003); w.Write(State.Now()); w.Write((ushort)20182); w.Write(Encoding.UTF8.GetBytes(sessionId));
                WriteCaptcha(w, sessionId, session);
            }
            else if (msgId == 13002 || msgId == 13009)
            {
                r.ReadUInt16();
                string user = ReadString(r), password = ReadString(r), captcha = ReadString(r);
                w.Write((ushort)14002); w.Write(State.Now());
                if (session == null || !Sign(r, signed + user + password + captcha + session.Key))
                {
                    w.Write((ushort)20005); w.Write(Encoding.UTF8.GetBytes(sessionId.PadRight(8, '0'))); WriteString(w, "");
                }
                else
                {
                    user = Decrypt(user, session.Key);
                    Passport p = State.Accounts.Values.SelectMany(a => a.Passports).FirstOrDefault(x => x.Name == user);
                    ushort code = Decrypt(captcha, session.Key) != session.Captcha ? (ushort)11010
                        : p == null ? (ushort)20001
                        : Decrypt(password, session.Key) != Md5(p.Password + PasswordSalt, Wire.Gb) ? (ushort)20042 : (ushort)20050;
                    w.Write(code); w.Write(Encoding.UTF8.GetBytes(sessionId));
                    if (code == 20050)
                    {
                        string token = NewCode(32, "0123456789abcdef");
                        State.WebTokens[user] = token;
                        LoginRecords.Add(p, LoginRecords.WebChannel, c.Request.RemoteEndPoint.Address.ToString(), "", LoginRecords.Mobile, "");
                        WriteString(w, Encrypt(token, session.Key));
                    }
                    else
                    {
                        WriteString(w, "");
                        WriteCaptcha(w, sessionId, session);
                    }
                    Program.Log("http", "passport login of {0}: {1}", user, code);
                }
            }
            else
            {
                Program.Log("http", "passport message {0} not valid: refused", msgId);
                w.Write((ushort)12001); w.Write(Encoding.UTF8.GetBytes("bad request"));
            }
            HttpPort.Reply(c, reply.ToArray(), "application/octet-stream");
        }

        /// <summary>Reads the 32-character sign at R and checks it is the MD5 of CONTENT.</summary>
        static bool Sign(BinaryReader r, string content)
        {
            return Encoding.UTF8.GetString(r.ReadBytes(32)) == Md5(content, Encoding.UTF8);
        }

        static string ReadString(BinaryReader r)
        {
            return Encoding.UTF8.GetString(r.ReadBytes(r.ReadUInt16()));
        }

        static void WriteString(BinaryWriter w, string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }

        static string NewCode(int length, string chars)
        {
            return new string(Enumerable.Range(0, length).Select(i => chars[s_Random.Next(chars.Length)]).ToArray());
        }

        static string Md5(string text, Encoding encoding)
        {
            return Convert.ToHexStringLower(MD5.HashData(encoding.GetBytes(text)));
        }

        static DES Des(string key)
        {
            DES des = DES.Create();
            des.Key = Wire.Gb.GetBytes(key);
            des.IV = Wire.Gb.GetBytes(key);
            return des;
        }

        static string Encrypt(string text, string key)
        {
            return text == "" ? "" : Convert.ToHexString(Des(key).EncryptCbc(Wire.Gb.GetBytes(text), Wire.Gb.GetBytes(key)));
        }

        static string Decrypt(string hex, string key)
        {
            try
            {
                return hex == "" ? "" : Wire.Gb.GetString(Des(key).DecryptCbc(Convert.FromHexString(hex), Wire.Gb.GetBytes(key)));
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                return null;
            }
        }

        // Digits 0-9, 3x5 pixels each, a row a number (bit 2 is the left pixel).
        static readonly int[][] s_Digits =
        {
            new[] { 7, 5, 5, 5, 7 }, new[] { 2, 6, 2, 2, 7 }, new[] { 7, 1, 7, 4, 7 }, new[] { 7, 1, 7, 1, 7 }, new[] { 5, 5, 7, 1, 1 },
            new[] { 7, 4, 7, 1, 7 }, new[] { 7, 4, 7, 5, 7 }, new[] { 7, 1, 1, 1, 1 }, new[] { 7, 5, 7, 5, 7 }, new[] { 7, 5, 7, 1, 7 },
        };

        /// <summary>A new captcha for SESSION, drawn as a PNG: [length][png]. Its code is printed, as an SMS code is.</summary>
        static void WriteCaptcha(BinaryWriter w, string sessionId, WebSession session)
        {
            session.Captcha = NewCode(4, "0123456789");
            Program.Log("captcha", "code {0} for passport session {1}", session.Captcha, sessionId);
            const int scale = 4, width = 4 * 4 * scale, height = 7 * scale;
            byte[] pixels = Enumerable.Repeat((byte)255, width * height).ToArray();
            for (int i = 0; i < 4; i++)
                for (int y = 0; y < 5 * scale; y++)
                    for (int x = 0; x < 3 * scale; x++)
                        if ((s_Digits[session.Captcha[i] - '0'][y / scale] & (4 >> (x / scale))) != 0)
                            pixels[(y + scale) * width + i * 4 * scale + scale / 2 + x] = 0;
            MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.Grey, png);
            w.Write((ushort)png.Length);
            w.Write(png.ToArray());
        }
    }
}

// Stand-in for the game's servers: logging in elsewhere (a game client or a web page) with a QR code that the app scans.
// The other side asks for a code (http /qrlogin, a picture of it); the app sends it with a passport (1100 "login" → 116)
// and confirms (1111 → 117).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CppMsg;
using QRCoder;
using StbImageWriteSharp;

namespace BoxServer
{
    /// <summary>A QR code login waiting to be scanned and confirmed.</summary>
    class QrLogin
    {
        public string Code;
        public string Server;
        /// <summary>"0" a game client (shows its server), "1" a web page.</summary>
        public string Type;
        public string Ip;
        public uint Created;
        /// <summary>The app connection that scanned it, and with which passport.</summary>
        public AppSession Session;
        public Passport Passport;
    }

    partial class Seed
    {
        /// <summary>How long a QR code stays valid, from when the other side asked for it.</summary>
        public int QrLoginSeconds = 120;
    }

    static partial class State
    {
        public static readonly Dictionary<string, QrLogin> QrLogins = new Dictionary<string, QrLogin>();
    }

    static class QrLogins
    {
        /// <summary>
        /// GET /qrlogin[?server=NAME&type=0|1] → a PNG picture of a new QR code, as the other side's screen shows it
        /// (the code in the middle of the picture). Its text is printed: [qrlogin] code C.
        /// </summary>
        [Http("/qrlogin")]
        static void NewCode(HttpListenerContext c)
        {
            string server = c.Request.QueryString["server"];
            SeedServer s = State.Seed.Servers.FirstOrDefault(x => x.Name == server) ?? State.Seed.Servers.FirstOrDefault();
            QrLogin q = new QrLogin
            {
                Code = System.Guid.NewGuid().ToString("N").Substring(0, 16),
                Server = s != null ? s.ShowName : "",
                Type = c.Request.QueryString["type"] == "1" ? "1" : "0",
                Ip = c.Request.RemoteEndPoint.Address.ToString(),
                Created = State.Now(),
            };
            State.QrLogins[q.Code] = q;
            Program.Log("qrlogin", "code {0} for {1} {2} at {3}", q.Code, q.Type == "0" ? "server" : "web", q.Server, q.Ip);

            List<System.Collections.BitArray> modules = new QRCodeGenerator().CreateQrCode(q.Code, QRCodeGenerator.ECCLevel.M).ModuleMatrix;
            const int scale = 6;
            int n = modules.Count, size = 4 * n * scale, from = (size - n * scale) / 2;
            byte[] pixels = Enumerable.Repeat((byte)255, size * size).ToArray();
            for (int y = 0; y < n * scale; y++)
                for (int x = 0; x < n * scale; x++)
                    if (modules[y / scale][x / scale])
                        pixels[(from + y) * size + from + x] = 0;
            MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(pixels, size, size, ColorComponents.Grey, png);
            HttpPort.Reply(c, png.ToArray(), "image/png");
        }

        /// <summary>
        /// QRCodeLoginDlg "login" [passport, code] → 116 ["success", server, ip, type], or a QrCodeLoginErrCode:
        /// 12 no such passport, 13 code expired, 15 no such code, 21 the passport has a login lock, 20 the
        /// password was not given (auth token, OptType 4).
        /// </summary>
        [Gui(1100, "login")]
        static void Scan(AppSession s, CppMsgGuiEvent e)
        {
            if (s.Account == null || e.infos.Count < 3)
            {
                Program.Log("app", "QR login without a login or a code: not answered");
                return;
            }
            Passport p = s.Account.FindPassport(e.infos[1]);
            QrLogin q;
            State.QrLogins.TryGetValue(e.infos[2], out q);
            string error = p == null || p.State != 0 ? "12" : q == null ? "15" : State.Now() - q.Created > State.Seed.QrLoginSeconds ? "13" : p.LogonLock ? "21" : null;
            if (error != null)
            {
                s.Cpp(116, AppSession.Str(error));
                return;
            }
            AuthToken.Require(s, p, 4, ok =>
            {
                if (!ok)
                {
                    s.Cpp(116, AppSession.Str("20"));
                    return;
                }
                q.Session = s;
                q.Passport = p;
                s.Cpp(116, AppSession.Str("success", q.Server, q.Ip, q.Type));
            });
        }

        /// <summary>
        /// QRCodeLoginConfirmDlg confirm ["", type] or [security token] → 117 "success", or a QrCodeConfirmErrCode:
        /// 11 expired, 12 nothing scanned, 19 the passport's game is locked; 13 a security token is needed (a game
        /// login of a passport with a security key), 20 the token is wrong.
        /// </summary>
        [Gui(1111)]
        static void Confirm(AppSession s, CppMsgGuiEvent e)
        {
            QrLogin q = State.QrLogins.Values.FirstOrDefault(x => x.Session == s);
            string token = e.infos.Count > 0 ? e.infos[0] : "";
            string error = q == null ? "12"
                : State.Now() - q.Created > State.Seed.QrLoginSeconds ? "11"
                : q.Passport.SecurityKey && q.Type == "0" && token == "" ? "13"
                : q.Passport.SecurityKey && q.Type == "0" && token != q.Passport.SecToken ? "20"
                : q.Passport.LockRemain() > 0 ? "19" : null;
            if (error == null || error == "11")
            {
                State.QrLogins.Remove(q.Code);
            }
            if (error == null)
            {
                Program.Log("qrlogin", "code {0}: {1} logged in at {2}", q.Code, q.Passport.Name, q.Ip);
                LoginRecords.Add(q.Passport, q.Type == "0" ? LoginRecords.GameChannel : LoginRecords.WebChannel, q.Ip, q.Server, LoginRecords.PcQrCode, "");
            }
            s.Cpp(117, AppSession.Str(error ?? "success"));
        }
    }
}

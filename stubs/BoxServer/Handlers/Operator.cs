// Stand-in for the game's servers: the operator's console. Lines on the server's stdin push to the app of a box
// account that is online:
//   dialog ACCOUNT CONFIRM|CONFIRM_CANCEL|YES_NO TEXT   a dialog box (NetMsg 109)
//   prefs ACCOUNT KEY VALUE                             stores VALUE under KEY in the device's PlayerPrefs (CppMsg 119)
//   prefs ACCOUNT KEY                                   reads KEY back (CppMsg 120; the app answers with CppMsg 8)
// and one loses the game connection of ACCOUNT's role, as a network or server glitch does:
//   drop ACCOUNT                                        closes the game port's connection
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CppMsg;
using NetMsg;

namespace BoxServer
{
    static class Operator
    {
        public static void Run(string line)
        {
            string[] parts = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
            MsgDialogBox.DialogType type;
            lock (State.Lock)
            {
                List<AppSession> to = AppPort.Sessions.Where(s => parts.Length > 1 && s.Account != null && s.Account.Name == parts[1]).ToList();
                if (parts.Length == 4 && parts[0] == "dialog" && Enum.TryParse(parts[2], out type))
                {
                    to.ForEach(s => s.Net(109, new MsgDialogBox { content = parts[3], dlType = type, opt = MsgDialogBox.OptType.NONE }));
                }
                else if (parts.Length == 4 && parts[0] == "prefs")
                {
                    to.ForEach(s => s.Cpp(119, new CppMsgKeyBytesPair { strKey = parts[2], bytesValue = Encoding.Unicode.GetBytes(parts[3]) }));
                }
                else if (parts.Length == 3 && parts[0] == "prefs")
                {
                    to.ForEach(s => s.Cpp(120, AppSession.Str(parts[2])));
                }
                else if (parts.Length == 2 && parts[0] == "drop")
                {
                    List<GameSession> game = GamePort.Sessions.Where(g => g.Passport != null && g.Account.Name == parts[1]).ToList();
                    game.ForEach(g => g.Close());
                    Program.Log("operator", "dropped {0} game connection(s) of {1}", game.Count, parts[1]);
                    return;
                }
                else
                {
                    Program.Log("operator", "unknown command: {0}", line);
                    return;
                }
                if (to.Count == 0)
                {
                    Program.Log("operator", "{0} is not online", parts[1]);
                }
            }
        }

        /// <summary>PushInfoToCpp2 (CppMsg 8): the value the app read from its PlayerPrefs.</summary>
        public static void PrefsValue(AppSession s, CppMsgKeyBytesPair kv)
        {
            Program.Log("app", "<- prefs {0} = {1}", kv.strKey, Encoding.Unicode.GetString(kv.bytesValue ?? new byte[0]));
        }
    }
}

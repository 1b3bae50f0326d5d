// Stand-in for the game's servers: the player's actions (game message 1010 MsgAction, handed by usAction to the
// [Action] handlers of every area), the logout action, and the server time (1123 MsgServerInfo).
using System;
using CppMsg;

namespace BoxServer
{
    /// <summary>
    /// A handler of one MsgAction usAction (MsgAction.actionType): static void F(GameSession s, CppMsgMsgAction msg).
    /// Several areas may handle the same action (e.g. enter-map pushes); each handler runs.
    /// </summary>
    class ActionAttribute : SubAttribute
    {
        public ActionAttribute(uint action) : base(1010, action)
        {
        }
    }

    static class GameMain
    {
        const uint ActionRequestLogout = 9629;

        [Game(1010)]
        static void Action(GameSession s, CppMsgMsgAction msg)
        {
            GamePort.Dispatch(s, 1010, msg.usAction, msg);
        }

        /// <summary>The role leaves the game: the connection no longer counts as logged in; the app closes it.</summary>
        [Action(ActionRequestLogout)]
        static void RequestLogout(GameSession s, CppMsgMsgAction msg)
        {
            if (s.Passport == null || s.Passport.Role.Id != msg.idUser)
            {
                Program.Log("game", "logout of user {0} refused: not the role of this connection", msg.idUser);
                return;
            }
            Program.Log("game", "role {0} of {1} logged out of {2}", msg.idUser, s.Passport.Name, s.ServerName);
            s.Passport = null;
        }

        /// <summary>
        /// Action 0 asks for the server's time: the reply carries it (unix seconds) and the server's zone as the app
        /// reads it (seconds west of UTC, subtracted from the local offset).
        /// </summary>
        [Game(1123)]
        static void ServerInfo(GameSession s, CppMsgServerInfo msg)
        {
            if (msg.unActionType != 0)
            {
                Program.Log("game", "unhandled server info action {0}", msg.unActionType);
                return;
            }
            s.Send(1123, new CppMsgServerInfo
            {
                unActionType = 0,
                dwServerSystemTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                dwServerTimeZone = -(int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds,
            });
        }
    }
}

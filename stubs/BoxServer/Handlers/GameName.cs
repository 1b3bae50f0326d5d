// Stand-in for the game's servers: the name messages (1015 MsgName, by usType) and the second action message (1032
// MsgAction2, by usAction), each handed to the handlers of every area, as GameMain.cs does for 1010.
using System;
using System.Linq;
using System.Reflection;
using CppMsg;

namespace BoxServer
{
    /// <summary>A handler of one MsgName usType (MsgName.enNameAct): static void F(GameSession s, CppMsgName msg).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    class NameAttribute : Attribute
    {
        public readonly uint Type;
        public NameAttribute(uint type)
        {
            Type = type;
        }
    }

    /// <summary>A handler of one MsgAction2 usAction: static void F(GameSession s, CppMsgAction2 msg).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    class Action2Attribute : Attribute
    {
        public readonly uint Action;
        public Action2Attribute(uint action)
        {
            Action = action;
        }
    }

    static class GameName
    {
        static readonly ILookup<uint, MethodInfo> s_Names = Program.Handlers<NameAttribute>().ToLookup(h => h.Key.Type, h => h.Value);
        static readonly ILookup<uint, MethodInfo> s_Actions2 = Program.Handlers<Action2Attribute>().ToLookup(h => h.Key.Action, h => h.Value);

        [Game(1015)]
        static void Name(GameSession s, CppMsgName msg)
        {
            Dispatch(s_Names, msg.usType, s, msg, "name");
        }

        [Game(1032)]
        static void Action2(GameSession s, CppMsgAction2 msg)
        {
            Dispatch(s_Actions2, msg.usAction, s, msg, "action2");
        }

        static void Dispatch(ILookup<uint, MethodInfo> handlers, uint key, GameSession s, object msg, string what)
        {
            if (s.Passport == null || !handlers.Contains(key))
            {
                Program.Log("game", "unhandled {0} {1}{2}", what, key, s.Passport == null ? " (not logged in)" : "");
                return;
            }
            foreach (MethodInfo m in handlers[key])
            {
                m.Invoke(null, new object[] { s, msg });
            }
        }
    }
}

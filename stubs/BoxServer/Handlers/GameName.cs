// Stand-in for the game's servers: the name messages (1015 MsgName, by usType), the second action message (1032
// MsgAction2, by usAction) and the info query (1041 MsgQueryInfo, by ucAction), each handed to the handlers of every area
// (GamePort.Dispatch), as GameMain.cs does for 1010.
using CppMsg;

namespace BoxServer
{
    /// <summary>A handler of one MsgName usType (MsgName.enNameAct): static void F(GameSession s, CppMsgName msg).</summary>
    class NameAttribute : SubAttribute
    {
        public NameAttribute(uint type) : base(1015, type)
        {
        }
    }

    /// <summary>A handler of one MsgAction2 usAction: static void F(GameSession s, CppMsgAction2 msg).</summary>
    class Action2Attribute : SubAttribute
    {
        public Action2Attribute(uint action) : base(1032, action)
        {
        }
    }

    /// <summary>A handler of one MsgQueryInfo ucAction (MsgQueryInfo.eAction): static void F(GameSession s, CppMsgQueryInfo msg).</summary>
    class QueryAttribute : SubAttribute
    {
        public QueryAttribute(uint action) : base(1041, action)
        {
        }
    }

    static class GameName
    {
        [Game(1015)]
        static void Name(GameSession s, CppMsgName msg)
        {
            GamePort.Dispatch(s, 1015, msg.usType, msg);
        }

        [Game(1032)]
        static void Action2(GameSession s, CppMsgAction2 msg)
        {
            GamePort.Dispatch(s, 1032, msg.usAction, msg);
        }

        [Game(1041)]
        static void QueryInfo(GameSession s, CppMsgQueryInfo msg)
        {
            GamePort.Dispatch(s, 1041, msg.ucAction, msg);
        }
    }
}

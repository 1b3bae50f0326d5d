// Stand-in for the game's servers: the game server port, its sessions and its dispatch table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace BoxServer
{
    /// <summary>A handler of a game message id: static void F(GameSession s, CppMsg.TheMsg msg).</summary>
    class GameAttribute : IdAttribute
    {
        public GameAttribute(short id) : base(id)
        {
        }
    }

    /// <summary>
    /// A handler of one action or type (Key) of game message Id, which that message's [Game] handler hands on with
    /// GamePort.Dispatch: static void F(GameSession s, CppMsg.TheMsg msg). Several areas may handle the same one; each runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    abstract class SubAttribute : Attribute
    {
        public readonly short Id;
        public readonly uint Key;
        protected SubAttribute(short id, uint key)
        {
            Id = id;
            Key = key;
        }
    }

    /// <summary>
    /// The game port: packets [size][game id][protobuf of the CppMsg class] both ways, the form the
    /// app's relay passes through. Every connection gets an empty 1012 tick every 5 seconds.
    /// </summary>
    static class GamePort
    {
        public const short Tick = 1012;
        static readonly Dictionary<short, MethodInfo> s_Game = new Dictionary<short, MethodInfo>();
        static readonly ILookup<Tuple<short, uint>, MethodInfo> s_Sub = Program.Handlers<SubAttribute>().ToLookup(h => Tuple.Create(h.Key.Id, h.Key.Key), h => h.Value);
        public static readonly List<GameSession> Sessions = new List<GameSession>();

        public static void Start(int port)
        {
            foreach (var h in Program.Handlers<GameAttribute>())
            {
                s_Game.Add(h.Key.Id, h.Value);
            }
            Wire.Listen(port, client => Serve(new GameSession(client)));
        }

        static void Serve(GameSession s)
        {
            Program.Log("game", "connected {0}", s.RemoteIp);
            lock (State.Lock)
            {
                Sessions.Add(s);
            }
            Timer tick = new Timer(_ => s.Send(Tick, null), null, 5000, 5000);
            Wire.ReadLoop(s.Stream, "game", (id, body) => Dispatch(s, id, body));
            tick.Dispose();
            lock (State.Lock)
            {
                Sessions.Remove(s);
            }
            s.Close();
            Program.Log("game", "closed {0}", s.RemoteIp);
        }

        /// <summary>Hands message ID of a logged-in session to the [Sub] handlers of its action or type KEY.</summary>
        public static void Dispatch(GameSession s, short id, uint key, object msg)
        {
            if (s.Passport == null || !s_Sub.Contains(Tuple.Create(id, key)))
            {
                Program.Log("game", "unhandled {0} action {1}{2}", id, key, s.Passport == null ? " (not logged in)" : "");
                return;
            }
            foreach (MethodInfo m in s_Sub[Tuple.Create(id, key)])
            {
                m.Invoke(null, new object[] { s, msg });
            }
        }

        static void Dispatch(GameSession s, short id, byte[] body)
        {
            MethodInfo m;
            if (!s_Game.TryGetValue(id, out m))
            {
                Program.Log("game", "unhandled message {0} ({1} bytes)", id, body.Length);
                return;
            }
            Program.Log("game", "<- {0}", id);
            try
            {
                m.Invoke(null, new object[] { s, Wire.Deserialize(m.GetParameters()[1].ParameterType, body, 0, body.Length) });
            }
            catch (TargetInvocationException e)
            {
                Program.Log("game", "handler {0} failed: {1}", m.Name, e.InnerException);
            }
        }
    }

    /// <summary>One game connection and the role it logged in with.</summary>
    class GameSession : Connection
    {
        public Account Account;
        public Passport Passport;
        public string ServerName;

        public GameSession(TcpClient client) : base(client)
        {
        }

        public void Send(short id, object msg)
        {
            if (id != GamePort.Tick)
            {
                Program.Log("game", "-> {0}", id);
            }
            Write(id, Wire.Serialize(msg));
        }
    }
}

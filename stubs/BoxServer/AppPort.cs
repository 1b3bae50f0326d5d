// Stand-in for the game's servers: the app (box) server port, its sessions and its dispatch tables.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using CppMsg;

namespace BoxServer
{
    /// <summary>A handler of CppMsgGuiEvent (ctrlId[, infos[0] of a Command]): static void F(AppSession s, CppMsgGuiEvent e).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    class GuiAttribute : Attribute
    {
        public readonly int CtrlId;
        public readonly string Command;
        public GuiAttribute(int ctrlId, string command = null)
        {
            CtrlId = ctrlId;
            Command = command;
        }
    }

    /// <summary>A handler of the PushInfoToCpp key: static void F(AppSession s, string value).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    class PushAttribute : Attribute
    {
        public readonly string Key;
        public PushAttribute(string key)
        {
            Key = key;
        }
    }

    /// <summary>A handler of a NetMsg C2S id: static void F(AppSession s, NetMsg.TheC2S msg).</summary>
    class NetAttribute : IdAttribute
    {
        public NetAttribute(short id) : base(id)
        {
        }
    }

    /// <summary>
    /// The app port. The app's native relay sends: 6, the handshake (its body, if any, is a
    /// CppMsgKeyValuePairInfos of the pushed infos); 900, [int16 CppMsgId][protobuf], the GUI events
    /// (2), pushes (4) and PlayerPrefs values (8); and the NetMsg C2S packets. The server answers with 901,
    /// [int16 CppMsgId][protobuf]; 902, the UTF-8 box account; and the NetMsg S2C packets.
    /// </summary>
    static class AppPort
    {
        public const short CppPacket = 900;
        public const short CppReply = 901;
        public const short AccountPacket = 902;

        static readonly Dictionary<string, MethodInfo> s_Gui = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, MethodInfo> s_Push = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<short, MethodInfo> s_Net = new Dictionary<short, MethodInfo>();
        public static readonly List<AppSession> Sessions = new List<AppSession>();

        public static void Start(int port)
        {
            foreach (var h in Program.Handlers<GuiAttribute>())
            {
                s_Gui.Add(GuiKey(h.Key.CtrlId, h.Key.Command), h.Value);
            }
            foreach (var h in Program.Handlers<PushAttribute>())
            {
                s_Push.Add(h.Key.Key, h.Value);
            }
            foreach (var h in Program.Handlers<NetAttribute>())
            {
                s_Net.Add(h.Key.Id, h.Value);
            }
            Wire.Listen(port, client => Serve(new AppSession(client)));
        }

        static string GuiKey(int ctrlId, string command)
        {
            return command == null ? ctrlId.ToString() : ctrlId + "/" + command;
        }

        static void Serve(AppSession s)
        {
            Program.Log("app", "connected {0}", s.RemoteIp);
            lock (State.Lock)
            {
                Sessions.Add(s);
            }
            Wire.ReadLoop(s.Stream, "app", (id, body) => Dispatch(s, id, body));
            lock (State.Lock)
            {
                Sessions.Remove(s);
            }
            s.Close();
            Program.Log("app", "closed {0}", s.RemoteIp);
        }

        static void Dispatch(AppSession s, short id, byte[] body)
        {
            MethodInfo m;
            if (id == CppPacket && body.Length >= 2)
            {
                DispatchCpp(s, BitConverter.ToInt16(body, 0), body);
            }
            else if (s_Net.TryGetValue(id, out m))
            {
                Program.Log("app", "<- net {0}", id);
                Invoke(m, s, Wire.Deserialize(m.GetParameters()[1].ParameterType, body, 0, body.Length));
            }
            else
            {
                Program.Log("app", "unhandled packet {0} ({1} bytes)", id, body.Length);
            }
        }

        static void DispatchCpp(AppSession s, short cppMsgId, byte[] body)
        {
            MethodInfo m;
            if (cppMsgId == 2)
            {
                CppMsgGuiEvent e = (CppMsgGuiEvent)Wire.Deserialize(typeof(CppMsgGuiEvent), body, 2, body.Length - 2);
                string text = string.Format("gui {0}/{1} [{2}]", e.nCtrlId, e.nEventType, string.Join(", ", e.infos));
                if ((e.infos.Count > 0 && s_Gui.TryGetValue(GuiKey(e.nCtrlId, e.infos[0]), out m))
                    || s_Gui.TryGetValue(GuiKey(e.nCtrlId, null), out m))
                {
                    Program.Log("app", "<- {0}", text);
                    Invoke(m, s, e);
                }
                else
                {
                    Program.Log("app", "unhandled {0}", text);
                }
            }
            else if (cppMsgId == 4)
            {
                CppMsgKeyValuePair kv = (CppMsgKeyValuePair)Wire.Deserialize(typeof(CppMsgKeyValuePair), body, 2, body.Length - 2);
                Push(s, kv);
            }
            else if (cppMsgId == 8)
            {
                Operator.PrefsValue(s, (CppMsgKeyBytesPair)Wire.Deserialize(typeof(CppMsgKeyBytesPair), body, 2, body.Length - 2));
            }
            else
            {
                Program.Log("app", "unhandled cpp message {0} ({1} bytes)", cppMsgId, body.Length - 2);
            }
        }

        /// <summary>Stores a pushed info on the session, then runs the handler of its key.</summary>
        public static void Push(AppSession s, CppMsgKeyValuePair kv)
        {
            MethodInfo m;
            s.Info[kv.strKey] = kv.strValue;
            if (s_Push.TryGetValue(kv.strKey, out m))
            {
                Invoke(m, s, kv.strValue);
            }
        }

        static void Invoke(MethodInfo m, AppSession s, object msg)
        {
            try
            {
                m.Invoke(null, new object[] { s, msg });
            }
            catch (TargetInvocationException e)
            {
                Program.Log("app", "handler {0} failed: {1}", m.Name, e.InnerException);
            }
        }
    }

    /// <summary>One app connection: what the app pushed, its device and its logged-in account.</summary>
    class AppSession : Connection
    {
        /// <summary>The PushInfoToCpp pairs (persistentDataPath, DeviceName, DeviceToken...).</summary>
        public readonly Dictionary<string, string> Info = new Dictionary<string, string>();
        /// <summary>The install this connection comes from; null until its pushes tell it.</summary>
        public string Device;
        public Account Account;
        public bool HandshakeDone;

        public AppSession(TcpClient client) : base(client)
        {
        }

        /// <summary>Sends a reply to the app's C# side: 901 [int16 cppMsgId][protobuf].</summary>
        public void Cpp(short cppMsgId, object msg)
        {
            byte[] pb = Wire.Serialize(msg);
            byte[] body = new byte[2 + pb.Length];
            BitConverter.GetBytes(cppMsgId).CopyTo(body, 0);
            pb.CopyTo(body, 2);
            Program.Log("app", "-> cpp {0}{1}", cppMsgId, msg is CppMsgStrInfo ? " [" + string.Join(", ", ((CppMsgStrInfo)msg).infos) + "]" : "");
            Write(AppPort.CppReply, body);
        }

        /// <summary>Sends a NetMsg S2C packet.</summary>
        public void Net(short id, object msg)
        {
            Program.Log("app", "-> net {0}", id);
            Write(id, Wire.Serialize(msg));
        }

        /// <summary>Tells the relay the box account (902); "" after a logout.</summary>
        public void SendAccount(string account)
        {
            Write(AppPort.AccountPacket, Encoding.UTF8.GetBytes(account));
        }

        public static CppMsgStrInfo Str(params string[] infos)
        {
            CppMsgStrInfo msg = new CppMsgStrInfo();
            msg.infos.AddRange(infos);
            return msg;
        }
    }
}

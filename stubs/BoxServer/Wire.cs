// Stand-in for the game's servers: the packet framing and the protobuf codec both ports use.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BoxServer
{
    /// <summary>Marks a handler of a packet id (NetAttribute on the app port, GameAttribute on the game port).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    abstract class IdAttribute : Attribute
    {
        public readonly short Id;
        protected IdAttribute(short id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// A packet is [int16 LE size, header included][int16 LE id][body], with no cipher. Bodies are
    /// protobuf, written and read with the app's own serializer (003_Pb's AOTDataConfig).
    /// </summary>
    static class Wire
    {
        public const int HeaderSize = 4;
        static readonly AOTDataConfig s_Model = new AOTDataConfig();
        public static readonly Encoding Gb = Encoding.GetEncoding("GB2312");

        /// <summary>Accepts connections on a background thread; each is served on its own thread.</summary>
        public static void Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(Program.Host), port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(() => serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Hands each packet to dispatch, under State.Lock, until the peer closes.</summary>
        public static void ReadLoop(NetworkStream stream, string area, Action<short, byte[]> dispatch)
        {
            try
            {
                short id;
                byte[] body;
                while (Read(stream, out id, out body))
                {
                    lock (State.Lock)
                    {
                        dispatch(id, body);
                    }
                }
            }
            catch (Exception e)
            {
                Program.Log(area, "connection error: {0}", e.Message);
            }
        }

        /// <summary>Reads one packet; false when the peer has closed.</summary>
        public static bool Read(NetworkStream stream, out short id, out byte[] body)
        {
            id = 0;
            body = null;
            byte[] head = new byte[HeaderSize];
            if (!ReadExactly(stream, head))
            {
                return false;
            }
            short size = BitConverter.ToInt16(head, 0);
            id = BitConverter.ToInt16(head, 2);
            if (size < HeaderSize)
            {
                return false;
            }
            body = new byte[size - HeaderSize];
            return ReadExactly(stream, body);
        }

        static bool ReadExactly(NetworkStream stream, byte[] buf)
        {
            int n = 0;
            while (n < buf.Length)
            {
                int r = stream.Read(buf, n, buf.Length - n);
                if (r <= 0)
                {
                    return false;
                }
                n += r;
            }
            return true;
        }

        public static byte[] Frame(short id, byte[] body)
        {
            byte[] packet = new byte[HeaderSize + body.Length];
            BitConverter.GetBytes((short)packet.Length).CopyTo(packet, 0);
            BitConverter.GetBytes(id).CopyTo(packet, 2);
            body.CopyTo(packet, HeaderSize);
            return packet;
        }

        public static byte[] Serialize(object msg)
        {
            if (msg == null)
            {
                return new byte[0];
            }
            using (MemoryStream ms = new MemoryStream())
            {
                s_Model.Serialize(ms, msg);
                return ms.ToArray();
            }
        }

        public static object Deserialize(Type type, byte[] buf, int offset, int count)
        {
            using (MemoryStream ms = new MemoryStream(buf, offset, count))
            {
                return s_Model.Deserialize(ms, null, type, count);
            }
        }

        public static string FromGb(byte[] bytes)
        {
            return bytes == null ? "" : Gb.GetString(bytes).TrimEnd('\0');
        }
    }

    /// <summary>One client connection (AppSession, GameSession): its stream and its framed, locked write.</summary>
    class Connection
    {
        readonly TcpClient m_Client;
        public readonly NetworkStream Stream;
        public readonly string RemoteIp;

        public Connection(TcpClient client)
        {
            m_Client = client;
            Stream = client.GetStream();
            RemoteIp = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
        }

        public void Write(short id, byte[] body)
        {
            byte[] packet = Wire.Frame(id, body);
            try
            {
                lock (this)
                {
                    Stream.Write(packet, 0, packet.Length);
                }
            }
            catch (Exception e)
            {
                Program.Log("net", "send {0} to {1} failed: {2}", id, RemoteIp, e.Message);
            }
        }

        public void Close()
        {
            m_Client.Close();
        }
    }
}

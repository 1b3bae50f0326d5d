using System.Net.Sockets;
using System.Threading;
using SPacket.Socket_API;

namespace SPacket.SocketInstance
{
    /// <summary>
    /// One blocking TCP client socket (IPv4, NoDelay). connect runs on the connect thread; the
    /// streams use the socket on the main thread, and close may come from either.
    /// </summary>
    public class SocketInstance
    {
        private Socket m_Socket = null;

        internal Socket socket
        {
            get { return m_Socket; }
        }

        /// <summary>
        /// A socket exists and has not been closed.
        /// </summary>
        public bool IsValid
        {
            get { return m_Socket != null; }
        }

        public bool IsConnected
        {
            get
            {
                Socket s = m_Socket;
                return s != null && s.Connected;
            }
        }

        /// <summary>
        /// Connects to a literal IPv4 address and port. Returns "" on success, else the error
        /// text; a failed socket is closed. bIpv6 is not supported and is ignored.
        /// </summary>
        public string connect(string strServerAddr, int nPort, bool bIpv6)
        {
            string strResult = string.Empty;
            Socket s = SocketAPI.CreateClientTcpSocket(ref strResult);
            if (s == null)
            {
                return strResult;
            }
            s.NoDelay = true;
            m_Socket = s;
            if (!SocketAPI.Connect(s, strServerAddr, nPort, ref strResult))
            {
                close();
            }
            return strResult;
        }

        public bool ConnectSucc()
        {
            return IsConnected;
        }

        /// <summary>
        /// Safe to call more than once, and before any connect.
        /// </summary>
        public void close()
        {
            Socket s = Interlocked.Exchange(ref m_Socket, null);
            if (s != null)
            {
                SocketAPI.Close(s);
            }
        }

        /// <summary>
        /// Data is waiting, or the peer has closed (then Available is 0).
        /// </summary>
        public bool IsCanReceive()
        {
            Socket s = m_Socket;
            return s != null && s.Poll(0, SelectMode.SelectRead);
        }

        public bool IsCanSend()
        {
            Socket s = m_Socket;
            return s != null && s.Poll(0, SelectMode.SelectWrite);
        }
    }
}

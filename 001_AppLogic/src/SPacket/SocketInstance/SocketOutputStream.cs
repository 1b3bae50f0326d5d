using System;
using System.Net.Sockets;
using SPacket.Socket_API;

namespace SPacket.SocketInstance
{
    /// <summary>
    /// Send buffer of one socket. Write only appends (growing past the maximum rather than
    /// dropping data); Flush sends on the socket.
    /// </summary>
    public class SocketOutputStream
    {
        private const uint kSocketError = 0xFFFFFFFF;

        private SocketInstance m_Socket;
        private byte[] m_Buffer;
        private int m_nLength = 0;

        public SocketOutputStream(SocketInstance socket, int nInitSize = 8 * 1024, int nMaxSize = 20 * 1024)
        {
            m_Socket = socket;
            m_Buffer = new byte[nInitSize];
        }

        public void SetSocket(SocketInstance socket)
        {
            m_Socket = socket;
        }

        public void CleanUp()
        {
            m_nLength = 0;
        }

        public int Length()
        {
            return m_nLength;
        }

        public uint Write(byte[] buf, uint nLen)
        {
            if (m_Buffer.Length < m_nLength + nLen)
            {
                byte[] newBuffer = new byte[Math.Max(m_Buffer.Length * 2, m_nLength + (int)nLen)];
                Buffer.BlockCopy(m_Buffer, 0, newBuffer, 0, m_nLength);
                m_Buffer = newBuffer;
            }
            Buffer.BlockCopy(buf, 0, m_Buffer, m_nLength, (int)nLen);
            m_nLength += (int)nLen;
            return nLen;
        }

        /// <summary>
        /// Sends the buffered bytes and keeps any that did not go. Returns the count sent, or
        /// 0xFFFFFFFF when the socket failed.
        /// </summary>
        public uint Flush()
        {
            Socket s = m_Socket != null ? m_Socket.socket : null;
            if (s == null)
            {
                return kSocketError;
            }
            if (m_nLength == 0)
            {
                return 0;
            }
            try
            {
                uint nSent = SocketAPI.Send(s, m_Buffer, (uint)m_nLength);
                if (nSent == kSocketError)
                {
                    return kSocketError;
                }
                m_nLength -= (int)nSent;
                Buffer.BlockCopy(m_Buffer, (int)nSent, m_Buffer, 0, m_nLength);
                return nSent;
            }
            catch (ObjectDisposedException)
            {
                return kSocketError;
            }
        }
    }
}

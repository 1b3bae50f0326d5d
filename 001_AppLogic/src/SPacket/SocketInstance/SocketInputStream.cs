using System;
using System.Net.Sockets;

namespace SPacket.SocketInstance
{
    /// <summary>
    /// Receive buffer of one socket: bytes in [HeadIndex, TailIndex) are buffered and not yet
    /// consumed. It grows from its initial size up to its maximum, then stops reading until
    /// packets are consumed.
    /// </summary>
    public class SocketInputStream
    {
        private const uint kSocketError = 0xFFFFFFFF;

        private SocketInstance m_Socket;
        private byte[] m_Buffer;
        private int m_nMaxSize;
        private int m_nHead = 0;
        private int m_nTail = 0;

        public SocketInputStream(SocketInstance socket, int nInitSize = 256 * 1024, int nMaxSize = 1024 * 1024)
        {
            m_Socket = socket;
            m_Buffer = new byte[nInitSize];
            m_nMaxSize = nMaxSize;
        }

        public int HeadIndex
        {
            get { return m_nHead; }
        }

        public int TailIndex
        {
            get { return m_nTail; }
        }

        public void SetSocket(SocketInstance socket)
        {
            m_Socket = socket;
        }

        public void CleanUp()
        {
            m_nHead = 0;
            m_nTail = 0;
        }

        public uint Length()
        {
            return (uint)(m_nTail - m_nHead);
        }

        /// <summary>
        /// Reads what the socket has waiting into the buffer. Returns the byte count, 0 when the
        /// buffer is full, or 0xFFFFFFFF when the socket failed or the peer closed.
        /// </summary>
        public uint Fill()
        {
            Socket s = m_Socket != null ? m_Socket.socket : null;
            if (s == null)
            {
                return kSocketError;
            }
            try
            {
                int nAvailable = s.Available;
                if (nAvailable <= 0)
                {
                    return kSocketError;
                }
                int nFree = MakeRoom(nAvailable);
                if (nFree <= 0)
                {
                    return 0;
                }
                int nRead = s.Receive(m_Buffer, m_nTail, Math.Min(nAvailable, nFree), SocketFlags.None);
                if (nRead <= 0)
                {
                    return kSocketError;
                }
                m_nTail += nRead;
                return (uint)nRead;
            }
            catch (Exception ex)
            {
                LogModule.LogDebug("SocketInputStream.Fill Exception: {0}", ex.Message);
                return kSocketError;
            }
        }

        /// <summary>
        /// Copies the first nLen buffered bytes without consuming them; false if fewer are
        /// buffered.
        /// </summary>
        public bool Peek(byte[] buf, uint nLen)
        {
            if (Length() < nLen)
            {
                return false;
            }
            Buffer.BlockCopy(m_Buffer, m_nHead, buf, 0, (int)nLen);
            return true;
        }

        public bool Skip(uint nLen)
        {
            if (Length() < nLen)
            {
                return false;
            }
            Consume((int)nLen);
            return true;
        }

        /// <summary>
        /// Moves up to nLen bytes into buf[0..]; returns the count moved.
        /// </summary>
        public uint Read(byte[] buf, uint nLen)
        {
            int n = (int)Math.Min(nLen, Length());
            Buffer.BlockCopy(m_Buffer, m_nHead, buf, 0, n);
            Consume(n);
            return (uint)n;
        }

        private void Consume(int n)
        {
            m_nHead += n;
            if (m_nHead == m_nTail)
            {
                m_nHead = 0;
                m_nTail = 0;
            }
        }

        /// <summary>
        /// Makes room for nWant more bytes after the tail, moving the data to the front and
        /// growing up to the maximum; returns the room there is.
        /// </summary>
        private int MakeRoom(int nWant)
        {
            if (m_Buffer.Length - m_nTail < nWant && m_nHead > 0)
            {
                Buffer.BlockCopy(m_Buffer, m_nHead, m_Buffer, 0, m_nTail - m_nHead);
                m_nTail -= m_nHead;
                m_nHead = 0;
            }
            if (m_Buffer.Length - m_nTail < nWant && m_Buffer.Length < m_nMaxSize)
            {
                byte[] newBuffer = new byte[Math.Min(m_nMaxSize, Math.Max(m_Buffer.Length * 2, m_nTail + nWant))];
                Buffer.BlockCopy(m_Buffer, 0, newBuffer, 0, m_nTail);
                m_Buffer = newBuffer;
            }
            return m_Buffer.Length - m_nTail;
        }
    }
}

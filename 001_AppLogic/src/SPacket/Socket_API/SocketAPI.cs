/*
 * Static helpers over System.Net.Sockets for a client IPv4 TCP connection that turn exceptions
 * into return values. Creation and connection report failure as null or false and place the
 * exception text in a ref string, while Send and Recv return uint.MaxValue after a
 * SocketException. A caller creates the socket, connects it, moves bytes with Send, Recv and
 * available, and finally calls Close.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Net;

namespace SPacket.Socket_API
{
    public class SocketAPI
    {
        public static uint available(Socket client)
        {
            uint bytecount = 0;

            // Socket.Available is the number of bytes already received and readable without
            // blocking.
            bytecount = (uint)client.Available;
            return bytecount;
        }

        /// <summary>
        /// Shutdown runs only while Connected, and each step has its own try, so a failed shutdown
        /// still reaches Close; only SocketException is caught.
        /// </summary>
        public static void Close(Socket ClientSocket)
        {
            try
            {
                if (ClientSocket.Connected)
                {
                    ClientSocket.Shutdown(SocketShutdown.Both);
                }
            }
            catch (SocketException e)
            {
                LogModule.LogDebug(e.ToString());
            }

            try
            {
                ClientSocket.Close();
            }
            catch (SocketException e)
            {
                LogModule.LogDebug(e.ToString());
            }
        }

        public static Socket CreateClientTcpSocket(ref string result)
        {
            try
            {
                // InterNetwork restricts this socket to IPv4 addresses.
                Socket tcpSocket = new Socket(AddressFamily.InterNetwork,
                                             SocketType.Stream,
                                             ProtocolType.Tcp);
                return tcpSocket;
            }
            catch (Exception ex)
            {
                result = ex.ToString();
            }
            return null;
        }

        public static bool Connect(Socket tcpSocket, string ServerIP, int nPort, ref string result)
        {
            try
            {
                // IPAddress.Parse accepts only a literal address, not a host name; bad text throws
                // FormatException, which the final Exception branch catches.
                IPEndPoint serverInfo = new IPEndPoint(IPAddress.Parse(ServerIP), nPort);

                tcpSocket.Connect(serverInfo);
                return true;
            }

            catch (SocketException se)
            {
                result = se.ToString();
            }
            catch (ArgumentOutOfRangeException ae)
            {
                result = ae.ToString();
            }
            catch (ArgumentNullException ane)
            {
                result = ane.ToString();
            }
            catch (ObjectDisposedException ode)
            {
                result = ode.ToString();
            }
            catch (InvalidOperationException ioe)
            {
                result = ioe.ToString();
            }
            catch (System.Security.SecurityException se)
            {
                result = se.ToString();
            }
            catch (Exception ex)
            {
                result = ex.ToString();
            }

            return false;
        }

        public static  uint Recv(Socket client, byte[] buff, uint nLen, uint flags = 0)
        {
            try
            {
                // Receive returns 0 when the peer has closed the connection, so callers must tell
                // 0 apart from the uint.MaxValue error marker.
                return (uint)client.Receive(buff, (int)nLen, (SocketFlags)flags);
            }
            catch (SocketException ex)
            {
                LogModule.LogDebug("client.Receive Exception: {0}", ex.ToString());
            }

            // Receive reports an int count, so 4294967295 can never be a real byte count and
            // safely marks failure.
            return uint.MaxValue;
        }

        public static uint Send(Socket client, byte[] buff, uint nLen, SocketFlags flags = 0)
        {
            try
            {
                // The return value is the number of bytes actually sent, which callers compare
                // against nLen.
                return (uint)client.Send(buff, (int)nLen, flags);
            }
            catch (SocketException ex)
            {
                LogModule.LogDebug("client.Send Exception: {0}", ex.ToString());
            }
            
            return uint.MaxValue;
        }
    }
}

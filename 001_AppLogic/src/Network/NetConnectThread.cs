/*
 * Runs a socket connection attempt on a background thread so the caller does not block.
 * ConnectToServer stores the target address and port, then starts a thread. That thread closes the
 * SocketInstance, calls connect, and polls ConnectSucc for a bounded time. Callers read the
 * outcome from their own thread through IsConnectSuccess, ConnectResultInfo and ISConnecting, and
 * the final flags are written under objLock. SetUnValid lets another thread make the worker stop
 * at its next check.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using SPacket.SocketInstance;
using UnityEngine;

namespace Network
{
    /// <summary>
    /// 网络连接线程
    /// </summary>
    internal class NetConnectThread
    {
#region 成员变量

        /// <summary>
        /// 链接线程
        /// </summary>
        private Thread m_HConnectThread = null;

        /// <summary>
        /// 睡眠时间
        /// </summary>
        private int m_NConnectSleep = 0;

        /// <summary>
        /// 服务器地址
        /// </summary>
        private string m_StrServerAddr = string.Empty;

        /// <summary>
        /// 服务器端口
        /// </summary>
        private int m_NServerPort = 0;

        /// <summary>
        /// 链接结果
        /// </summary>
        private string m_StrConnectResult = string.Empty;

        /// <summary>
        /// Guards the final writes of the success and connecting flags. The worker thread updates
        /// these flags while other threads may read them.
        /// </summary>
        public UnityEngine.Object objLock = new UnityEngine.Object();

        private SocketInstance m_Socket = new SocketInstance();

        /// <summary>
        /// Cleared by SetUnValid. The worker checks it before connecting, on each poll, and before
        /// declaring success. So a connection that completes after invalidation is not reported as
        /// successful.
        /// </summary>
        private bool m_BIsValid = true;

        /// <summary>
        /// 是否链接成功
        /// </summary>
        private bool m_BConnectSuccess = false;


#endregion

        public void SetUnValid()
        {
            m_BIsValid = false;
        }

        public SocketInstance Socket
        {
            get
            {
                return m_Socket;
            }
        }

        /// <summary>
        /// Its result is passed as the third argument to connect, so that argument is always false
        /// here.
        /// </summary>
        static bool IsTryIpv6()
        {
            return false;
        }

        /// <summary>
        /// 是否链接成功
        /// </summary>
        public bool IsConnectSuccess
        {
            get 
            {
                return m_BConnectSuccess;
            }
        }

        /// <summary>
        /// 获取链接结果信息
        /// </summary>
        public string ConnectResultInfo
        {
            get { return m_StrConnectResult; }
        }

        /// <summary>
        /// 是否正在连接中
        /// </summary>
        private bool m_BIsConnecting = false;
        public bool ISConnecting
        {
            get { return m_BIsConnecting;}
        }

        /// <summary>
        /// A call made while an attempt is in progress is ignored. A new address and port can only
        /// be used after the current attempt finishes and clears m_BIsConnecting.
        /// </summary>
        public void ConnectToServer(string szServerAddr, int nServerPort, int nSleepTime)
        {
            if (m_BIsConnecting)
            {
                return;
            }

            m_BIsConnecting = true;

            m_StrServerAddr = szServerAddr;
            m_NServerPort = nServerPort;
            m_NConnectSleep = nSleepTime;

            // The instance is passed as the thread argument, and the static _ConnectThread casts
            // it back to call ConnectThread.
            m_HConnectThread = new Thread(new ParameterizedThreadStart(_ConnectThread));
            m_HConnectThread.Start(this);
        }

        protected static void _ConnectThread(System.Object me)
        {
            (me as NetConnectThread).ConnectThread();
        }


        public void ConnectThread()
        {
            if (!m_BIsValid)
                return;

            LogModule.LogDebug("=================Close Socket 1");

            // The socket is closed first so that each attempt starts from a fresh connection. The
            // string returned by connect is kept as the result text, and the final check accepts
            // only a null or empty one.
            m_Socket.close();
            m_StrConnectResult = m_Socket.connect(m_StrServerAddr, m_NServerPort, IsTryIpv6());

            int nWaitCount;
            try
            {
                // Polls up to 20 times with a 100 ms sleep each time, about two seconds in total.
                // It stops early once the socket becomes invalid or reports a completed
                // connection.
                nWaitCount = 20;
                while(m_Socket.IsValid && !m_Socket.ConnectSucc() && nWaitCount > 0)
                {
                    LogModule.LogDebug("=================Socket Is Waiting Connect1:{0}", nWaitCount);

                    Thread.Sleep(100);

                    LogModule.LogDebug("=================Socket Is Waiting Connect2");

                    if (!m_BIsValid)
                        return;

                    LogModule.LogDebug("=================Socket Is Waiting Connect3");

                    nWaitCount--;

                    LogModule.LogDebug("=================Socket Is Waiting Connect4");
                }
            }
            catch (Exception ex)
            {
                LogModule.LogDebug("=================Wait socket connect Except:{0}", ex.Message);
                // Clears m_BIsConnecting so later ConnectToServer calls can start a new attempt.
                lock (objLock)
                {
                    m_BIsConnecting = false;
                }
                return;
            }

            LogModule.LogDebug("=================Socket Is Waiting Connect Finish");

            lock (objLock)
            {
                LogModule.LogDebug("=================Check Connect Result");

                // Success requires four things: no result text, a valid socket, the instance still
                // valid, and a completed connection. If the socket is valid but the connection did
                // not complete or the instance was invalidated, the socket is closed.
                if(string.IsNullOrEmpty(m_StrConnectResult) && m_Socket.IsValid)
                {
					if (m_BIsValid && m_Socket.ConnectSucc())
						m_BConnectSuccess = true;
					else
                    {
						LogModule.LogDebug("=================Close Socket 2");
                        m_Socket.close();
                        m_BConnectSuccess = false;
                    }

                }
                else
                    m_BConnectSuccess = false;

                // Cleared after m_BConnectSuccess is set, inside the same lock. So once
                // ISConnecting reads false after this point, the success flag for this attempt has
                // already been written.
                m_BIsConnecting = false;
            }
        }
    }
}

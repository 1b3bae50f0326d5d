/*
 * Runs one client connection to a game server from the Unity frame loop. ConnectToServer starts a
 * NetConnectThread, and Update polls it each frame, ending in Connected or Disconnected and
 * broadcasting the result. While connected, Update takes bytes queued by native code, flushes the
 * output stream, fills the input stream and decodes complete packets up to a per-frame budget. A
 * packet starts with a 4-byte header holding a 16-bit size and a 16-bit id; its body is decrypted
 * when encryption is on, then passed to a protobuf handler and/or a native handler. Sends are
 * framed by native code when the Md5 flag is set and otherwise here, and may be buffered while
 * offline until SendBackUp replays them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;
using AppLogic;
using Network;
using Network.StructMsg;
using ProtoBuf.Meta;

namespace Network
{
    public class NetWorkLogic
    {
        // 每帧处理消息个数
        public const int kEachframeProcesspacketCount = 12;

        public enum ConnectStatus
        {
            Invalid,
            Connecting,
            Connected,
            Disconnected
        }

        /// <summary>
        /// Drives Update: Connecting polls the connect thread, every other state moves native
        /// output along, and only Connected also flushes and reads the socket.
        /// </summary>
        protected ConnectStatus connectStatus = ConnectStatus.Invalid;
        readonly byte[] m_HeadbyteData = null;
        readonly byte[] m_LenbyteData = null;
        /// <summary>
        /// Receive body buffer, starting at 1024 bytes; ProcessPacket replaces it with a larger one
        /// when a bigger packet arrives and never shrinks it.
        /// </summary>
        byte[] m_MaxRevOnePacketbyte = null;
        int m_MaxRevOnePacketbyteCount = 1024;
        AOTDataConfig aotSerializer = new AOTDataConfig();
        MemoryStream msSerializer = new MemoryStream();

        /// <summary>
        /// Receiving has its own serializer and stream, so decoding never disturbs the send stream;
        /// both streams are reused by resetting their position rather than being reallocated.
        /// </summary>
        AOTDataConfig aotDeserializer = new AOTDataConfig();
        MemoryStream msDeserializer = new MemoryStream();

        // 连接用的信息
        int m_nConnectSleep = 0;
        /// <summary>
        /// Per-frame packet budget for ProcessPacket. It returns to 12 when a frame stops early and
        /// grows by 4 after each frame that uses the whole budget.
        /// </summary>
        int m_nEachFrame_ProcessPacket_Count = kEachframeProcesspacketCount;
        public const int kMaxOnePacketByteSize = 1024;
        int m_nServerPort = 0;
        /// <summary>
        /// The header is the 2-byte length plus the 2-byte id, and the length counts the header
        /// too, so a 10-byte body is announced as 14.
        /// </summary>
        public const short kPacketHeaderSize = 4;
        // 数据包长度
        public const short kDatalengthSize = 2;
        // 消息ID
        public const short kPackidSize = 2;

        // 获取系统错误
        public const uint kSocketError = 0xFFFFFFFF;

        /// <summary>
        /// m_bIsEncrypt gates every Encrypt/Decrypt call. m_bNeedMd5 routes sends through native
        /// SendArrayData and turns off the tick, range and monitor checks on receive.
        /// m_bBackupWhenUnConnect lets sends made while offline be buffered and replayed.
        /// </summary>
        bool m_bIsEncrypt = true;
        bool m_bNeedMd5 = true;
        bool m_bBackupWhenUnConnect = true;

        byte[] m_PacketIDbyteData = null;
        /// <summary>
        /// Send body buffer of 1020 bytes, which leaves room for the 4-byte header inside a
        /// 1024-byte frame; SendPacket rejects bodies larger than this.
        /// </summary>
        byte[] m_SendbyteData = null;
        /// <summary>
        /// Scratch buffer for bytes fetched from native send queues; it grows to the largest queued
        /// size and is then reused.
        /// </summary>
        byte[] m_ArrSendCppMsgBuf = new byte[kMaxOnePacketByteSize];
        string m_strServerAddr = null;
        SPacket.SocketInstance.SocketInputStream m_SocketInputStream = null;
        SPacket.SocketInstance.SocketOutputStream m_SocketOutputStream = null;
        private float m_FConnectBeginTime;  /// seconds
        private int m_NTimeOutSecond;       /// 0 - no time out

        private NetConnectThread m_ConnectThread = null;
        private SPacket.SocketInstance.SocketInstance m_Socket = null;

        public MessageHandlerMgr msgHandlerMgr = new MessageHandlerMgr();

        /// <summary>
        /// Stays -1 when native CreateNetWork throws in the constructor, and is passed as-is to
        /// every native call.
        /// </summary>
        int m_NCppNetWorkLogicIndex = -1;
        public int CppNetWorkLogicIndex { get { return m_NCppNetWorkLogicIndex; } }

        //加密
        int m_nSendEncryptorIndex = -1;
        /// <summary>
        /// Indices of native encryptor state for the two directions; SetConnectSuccess replaces
        /// both on every successful connect.
        /// </summary>
        int m_nRecvEncryptorIndex = -1;
        public int SendEncryptorIndex { get { return m_nSendEncryptorIndex; } }
        public int RecvEncryptorIndex { get { return m_nRecvEncryptorIndex; } }

        private NetworkReachability m_CurrUseNetType = NetworkReachability.NotReachable;
        public NetworkReachability CurrUseNetType { get { return m_CurrUseNetType; } }

        /// <summary>
        /// Header of a packet whose body had not fully arrived. When both values are non-zero,
        /// ProcessPacket reuses them instead of peeking and decrypting the same header again.
        /// </summary>
        short m_sBackupMessageId = 0;
        short m_sBackupMessageSize = 0;
        /// <summary>
        /// Unencrypted frames written while offline accumulate here up to m_nBackupLen; SendBackUp
        /// writes them out and ClearBackUp discards them.
        /// </summary>
        byte[] m_BackupBuf = null;
        int m_nBackupLen = 0;

        /// <summary>
        /// Only the send encryptor receives the new code; the receive index is left as it is.
        /// </summary>
        public void ChangeSendEncryptCode(UInt32 dwData)
        {
            CppInterface.LogicCppInterface.ChangeEncryptorCode(m_nSendEncryptorIndex, dwData);
        }

        //读取锁
        object m_OConnectStateLock = new object();

        /// <summary>
        /// The bIsEncrypt argument sets both the native instance and the managed flag.
        /// </summary>
        public NetWorkLogic(bool bIsEncrypt, bool bNeedMd5,bool bBackupWhenUnConnect)
        {
            // The body buffer is 1024 - 4 = 1020 bytes, so a full frame built from it fits in
            // kMaxOnePacketByteSize.
            m_SendbyteData = new byte[kMaxOnePacketByteSize - kPacketHeaderSize];
            m_LenbyteData = new byte[kDatalengthSize];
            m_PacketIDbyteData = new byte[kPackidSize];
            m_MaxRevOnePacketbyte = new byte[m_MaxRevOnePacketbyteCount];
            m_HeadbyteData = new byte[kPacketHeaderSize];
            m_nEachFrame_ProcessPacket_Count = kEachframeProcesspacketCount;
            m_SocketInputStream = new SPacket.SocketInstance.SocketInputStream(null, 256 * 1024, 1024 * 1024);
            m_SocketOutputStream = new SPacket.SocketInstance.SocketOutputStream(null, 8 * 1024, 20 * 1024);
            m_bIsEncrypt = bIsEncrypt;
            m_bNeedMd5 = bNeedMd5;
            m_bBackupWhenUnConnect = bBackupWhenUnConnect;

            LogModule.LogDebug("Create network in cpp");
            // If native creation throws, the exception is only logged; the object is still built,
            // with the native network and encryptor indices left at -1.
            try
            {
                m_NCppNetWorkLogicIndex = CppInterface.LogicCppInterface.CreateNetWork(bIsEncrypt, bNeedMd5, bBackupWhenUnConnect);
                // The send and receive indices are fetched separately here and are replaced again
                // by CreateEncryptor after each successful connect.
                m_nSendEncryptorIndex = CppInterface.LogicCppInterface.GetEncryptorIndex();
                m_nRecvEncryptorIndex = CppInterface.LogicCppInterface.GetEncryptorIndex();
            }
            catch (Exception ex)
            {
                LogModule.Error("Create network in cpp exception:{0}", ex.ToString());
            }
        }

        /// <summary>
        /// Fails at once with a broadcast when the device reports no network. A call made while a
        /// connect is already in progress is ignored; otherwise the old connection is torn down and
        /// the target, sleep, timeout and start time are stored for Update.
        /// </summary>
        public void ConnectToServer(string szServerAddr, int nServerPort, int nSleepTime, int nTimeOut = 0)
        {
            LogModule.LogDebug("======================ConnectToServer:{0}", connectStatus);
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                SetConnectFail("Network NotReachable");
                return;
            }

            if (connectStatus != ConnectStatus.Connecting)
            {
                // Runs against the previous address, so on the very first connect, with the
                // address still null, it does nothing.
                DisconnectServer();
                m_strServerAddr = szServerAddr;
                m_nServerPort = nServerPort;
                m_nConnectSleep = nSleepTime;
                m_NTimeOutSecond = nTimeOut;
                // realtimeSinceStartup keeps advancing while the game is paused or time-scaled, so
                // the timeout in Update measures real elapsed time.
                m_FConnectBeginTime = Time.realtimeSinceStartup;
                connectStatus = ConnectStatus.Connecting;
                m_ConnectThread = new NetConnectThread();
                m_ConnectThread.ConnectToServer(szServerAddr, nServerPort, nSleepTime);
            }
        }

        /// <summary>
        /// Does not close the socket itself; the callers close it first. It marks the state, clears
        /// monitor data and broadcasts the loss with this connection's native index.
        /// </summary>
        public void ConnectLost()
        {
            connectStatus = ConnectStatus.Disconnected;
            DataMonitor.Instance.Clear();
            MessageHelper.Broadcast(MessageName.NetworkConnectLose, CppNetWorkLogicIndex);
        }

        public void DisconnectServer()
        {
            // Does nothing until ConnectToServer has stored a server address, and the address is
            // kept afterwards, so later calls repeat the teardown.
            if (!String.IsNullOrEmpty(m_strServerAddr))
            {
                if (m_SocketOutputStream != null)
                {
                    // Pending output, with what native still queues, is flushed only over a live
                    // connection; otherwise it is left in the stream, which SetConnectSuccess cleans
                    // on the next connect.
                    if (connectStatus == ConnectStatus.Connected)
                    {
                        GetAndSendCppNetMsg();
                        m_SocketOutputStream.Flush();
                    }
                    m_SocketOutputStream.SetSocket(null);
                }

                if (m_Socket != null)
                {
                    LogModule.LogDebug("=================Close Socket 3");
                    m_Socket.close();
                }
                m_Socket = null;

                if (m_SocketInputStream != null)
                {
                    m_SocketInputStream.SetSocket(null);
                }

                connectStatus = ConnectStatus.Disconnected;
                DataMonitor.Instance.Clear();
            }
        }

        /// <summary>
        /// Finalization goes through DisconnectServer, which is a no-op if no address was ever set.
        /// </summary>
        ~NetWorkLogic()
        {
            DisconnectServer();
        }

        public ConnectStatus GetConnectStautus()
        {
            return connectStatus;
        }

        public bool IsConnected()
        {
            return (GetConnectStautus() == ConnectStatus.Connected);
        }

        public string GetIp()
        {
            return m_strServerAddr;
        }

        public int GetPort()
        {
            return m_nServerPort;
        }

        public bool IsDisconnected()
        {
            return (connectStatus == ConnectStatus.Disconnected);
        }

        // Input Handle
        bool ProcessInput()
        {
            if (m_SocketInputStream == null)
            {
                return false;
            }

            // Fill is only tried when the socket reports data to receive. A kSocketError result
            // closes the socket and raises ConnectLost, and returning false makes WaitPacket skip
            // packet parsing this frame.
            if (m_Socket.IsCanReceive() && (m_SocketInputStream.Fill() == kSocketError))
            {
                LogModule.LogDebug("=================Close Socket 4");
                m_Socket.close();

                ConnectLost();
                return false;
            }
            return true;
        }

        // Output Handle
        bool ProcessOutput()
        {
            if (m_SocketOutputStream == null)
            {
                return false;
            }
            // An empty stream or a socket that cannot send both return false without side effects;
            // only a failed Flush counts as a lost connection.
            if (m_SocketOutputStream.Length() <= 0)
            {
                return false;
            }

            if (!m_Socket.IsCanSend())
            {
                LogModule.LogDebug("===========================!m_Socket.IsCanSend()");
                return false;
            }

            if (m_SocketOutputStream.Flush() == kSocketError)
            {
                LogModule.LogDebug("=================Close Socket 5");
                m_Socket.close();

                ConnectLost();
                return false;
            }
            return true;
        }

        /// <summary>
        /// While false, ProcessPacket leaves buffered bytes untouched, so packets wait in the input
        /// stream until it is set back to true.
        /// </summary>
        bool m_bCanProcessPacket = true;
        public bool CanProcessPacket { get { return m_bCanProcessPacket; } set { m_bCanProcessPacket = value; } }
        /// <summary>
        /// Decodes complete packets from the input stream, stopping early when a header or body is
        /// not fully buffered or a size is invalid, and adjusts the next frame's budget from how
        /// the loop ended.
        /// </summary>
        void ProcessPacket()
        {
            if (m_SocketInputStream == null)
            {
                return;
            }

            int nExeCount = m_nEachFrame_ProcessPacket_Count;
            while (m_bCanProcessPacket && nExeCount-- > 0)
            {
                int nReadLength = kPacketHeaderSize;
                short sMessageSize = 0;
                short sMessageId = 0;


                // A header stored by an earlier call is reused as-is, because its bytes were
                // decrypted in the local copy only and are still unconsumed in the stream.
                if (m_sBackupMessageId != 0 && m_sBackupMessageSize != 0)
                {
                    sMessageSize = m_sBackupMessageSize;
                    sMessageId = m_sBackupMessageId;
                }
                else
                {
                    Array.Clear(m_HeadbyteData, 0, kPacketHeaderSize);
                    // Peek copies the header without consuming it, so if the body turns out to be
                    // incomplete the stream still starts at this header.
                    if (!m_SocketInputStream.Peek(m_HeadbyteData, (uint)nReadLength))
                    {
                        break;
                    }

                    if (m_bIsEncrypt)
                    {
                        // Only the local copy is decrypted; the encrypted header bytes stay in the
                        // stream until Skip discards them.
                        CppInterface.LogicCppInterface.Decrypt(m_nRecvEncryptorIndex, m_HeadbyteData, nReadLength);//解密包头
                    }

                    // On a little-endian host the header bytes 0x0E 0x00 0xE9 0x03 give size 14
                    // and id 1001, which matches the low-byte-first order used by SendByteDate.
                    sMessageSize = BitConverter.ToInt16(m_HeadbyteData, 0);
                    sMessageId = BitConverter.ToInt16(m_HeadbyteData, 2);
                }

                if (!m_bNeedMd5)
                {
                    if (sMessageId == 1012) //ROME_CONTROL_TICK
                    {
                        GameLogic.GameTickMsgMgr.Instance.RecvTick();
                    }

                    // Out-of-range values are only logged here and processing continues; only
                    // sizes below the header size are rejected further down.
                    if (sMessageSize <= 0 || sMessageSize >= 2045 || sMessageId < 1000 || sMessageId > 3000)
                    {
                        LogModule.Warn("Parse Net Msg Error, CurrMsgId:{0}, CurrMsgSize:{1}," +
                            "Head:{2}, Tail:{3}", sMessageId, sMessageSize,
                            m_SocketInputStream.HeadIndex, m_SocketInputStream.TailIndex);
                    }

                    if (GameLogic.GameAppConst.bGameNetworkMonitor)
                    {
                        DataMonitor.Instance.RecvMsg(sMessageId, sMessageSize);
                    }

                    if (GameManager.Instance.IsDoingLoginGame)
                    {
                        Base.RemoteLog.GameLoginLog.Instance.AddLogInfo(String.Format("/{0}/", sMessageId));
                    }
                }
                else if (AppManager.Instance.IsDebug)
                {
                    LogModule.LogDebug("Recv Msg:{0}, Size:{1}", sMessageId, sMessageSize);
                }

                // A size smaller than the header leaves no way to find the next packet boundary,
                // so the pending header is cleared, the socket closed and the loss reported. Sizes
                // of 32768 or more on the wire read as negative Int16 values and also end up here.
                if (sMessageSize < kPacketHeaderSize)
                {
                    LogModule.Warn("Invalid Net Msg Size, CurrMsgId:{0}, CurrMsgSize:{1}", sMessageId, sMessageSize);
                    m_sBackupMessageSize = 0;
                    m_sBackupMessageId = 0;
                    if (m_Socket != null)
                    {
                        m_Socket.close();
                    }
                    ConnectLost();
                    break;
                }

                //3.缓存不够解析数据
                if (m_SocketInputStream.Length() < sMessageSize)
                {
                    // 缓存不够解析数据
                    m_sBackupMessageSize = sMessageSize;
                    m_sBackupMessageId = sMessageId;
                    break;
                }

                // Reaching here means the whole packet is buffered; the stream length was compared
                // with the full size because it still counts the unconsumed header. The pending
                // header is cleared before parsing, so an exception below cannot cause it to be
                // reused.
                m_sBackupMessageSize = 0;
                m_sBackupMessageId = 0;

                try
                {
                    // The buffer grows to exactly the packet size when that exceeds the current
                    // capacity, e.g. a 1500-byte packet replaces the 1024-byte buffer with a
                    // 1500-byte one.
                    if (m_MaxRevOnePacketbyteCount < (int)sMessageSize)
                    {
                        m_MaxRevOnePacketbyte = new byte[(int)sMessageSize];
                        m_MaxRevOnePacketbyteCount = (int)sMessageSize;
                    }
                    Array.Clear(m_MaxRevOnePacketbyte, 0, m_MaxRevOnePacketbyteCount);

                    // 取包头
                    if (!m_SocketInputStream.Skip((uint)kPacketHeaderSize))
                    {
                        throw SPacket.SocketInstance.PacketException.PacketReadError(String.Format("Can not Create Packet MessageID({0},packetSize{1})", sMessageId, sMessageSize));
                    }

                    // 读取数据区
                    nReadLength = (int)sMessageSize - kPacketHeaderSize;

                    // The body length is the size minus the 4-byte header, so a size of 14 reads
                    // 10 bytes.
                    m_SocketInputStream.Read(m_MaxRevOnePacketbyte, (uint)nReadLength);

                    if (m_bIsEncrypt)
                    {
                        CppInterface.LogicCppInterface.Decrypt(m_nRecvEncryptorIndex, m_MaxRevOnePacketbyte, nReadLength);
                    }

                    // A packet can reach both paths: the managed protobuf handler when a type is
                    // registered for the id and the id is not marked as a struct message, and the
                    // native handler when native code has one registered.
                    Type protoBufType = msgHandlerMgr.GetMessageType(sMessageId);
                    if (protoBufType != null && !MessageIDCheck.IsStructMsg(sMessageId))
                    {
                        // The reused stream is rewound but not truncated, so it can still hold
                        // bytes from an earlier, longer packet; the length passed to Deserialize
                        // limits the read to this body.
                        msDeserializer.Position = 0;
                        msDeserializer.Write(m_MaxRevOnePacketbyte, 0, nReadLength);
                        msDeserializer.Position = 0;
                        object retPakcet = aotDeserializer.Deserialize(msDeserializer, null, protoBufType, sMessageSize - kPacketHeaderSize);
                        msgHandlerMgr.HandleMsg(sMessageId, retPakcet);
                    }
                    if(CppInterface.LogicCppInterface.HadRegNetMsgHandler(m_NCppNetWorkLogicIndex, sMessageId))
                    {
                        // Native code receives the whole receive buffer together with its capacity
                        // and the actual body length.
                        CppInterface.LogicCppInterface.HandleNetMsg(m_NCppNetWorkLogicIndex, sMessageId, m_MaxRevOnePacketbyte, (Int16)m_MaxRevOnePacketbyte.Length, (Int16)nReadLength);
                    }
                }
                catch (SPacket.SocketInstance.PacketException e)
                {
                    // A failing packet is logged and skipped, and the loop moves on to its next
                    // budgeted iteration. The pending header was already cleared, so that
                    // iteration peeks a fresh header.
                    LogModule.LogDebug(e.ToString());
                    continue;
                }
                catch (Exception e)
                {
                    LogModule.LogDebug(e.ToString());
                    continue;
                }
            }

            // The loop condition decrements even when it fails, so nExeCount ends at -1 only when
            // the budget ran out. For example, 12 packets leave -1 and the next budget becomes 16.
            // Any break, or m_bCanProcessPacket being false, leaves it at 0 or more and resets the
            // budget to 12.
            if (nExeCount >= 0)
            {
                m_nEachFrame_ProcessPacket_Count = kEachframeProcesspacketCount;
            }
            else
            {
                m_nEachFrame_ProcessPacket_Count += 4;
            }
        }

        // 初始化
        void Reset()
        {
            DisconnectServer();
        }

        /// <summary>
        /// Sends the first sMessageSize bytes of m_SendbyteData as message sMessageId. Without the
        /// Md5 flag, the length (body plus 4) and the id are written low byte first: a 10-byte body
        /// with id 1001 gives length bytes 0x0E 0x00 and id bytes 0xE9 0x03.
        /// </summary>
        public void SendByteDate(Int16 sMessageId, Int16 sMessageSize)
        {
            if (m_bNeedMd5)
            {
                CppInterface.LogicCppInterface.SendArrayData(m_NCppNetWorkLogicIndex, sMessageId, m_SendbyteData, sMessageSize);
                return;
            }

            Int16 sMessageDataIdSize = (Int16)(sMessageSize + kDatalengthSize + kPackidSize);

            Array.Clear(m_LenbyteData, 0, kDatalengthSize);
            m_LenbyteData[0] = (byte)(sMessageDataIdSize);
            m_LenbyteData[1] = (byte)(sMessageDataIdSize >> 8);

            Array.Clear(m_PacketIDbyteData, 0, kPackidSize);
            m_PacketIDbyteData[0] = (byte)(sMessageId);
            m_PacketIDbyteData[1] = (byte)(sMessageId >> 8);

            if (connectStatus == ConnectStatus.Connected)
            {
                // Length, id and body are encrypted separately, in the same order in which they
                // are then written to the output stream.
                if (m_bIsEncrypt)
                {
                    CppInterface.LogicCppInterface.Encrypt(m_nSendEncryptorIndex, m_LenbyteData, kDatalengthSize);

                    CppInterface.LogicCppInterface.Encrypt(m_nSendEncryptorIndex, m_PacketIDbyteData, kPackidSize);

                    CppInterface.LogicCppInterface.Encrypt(m_nSendEncryptorIndex, m_SendbyteData, sMessageSize);
                }

                m_SocketOutputStream.Write(m_LenbyteData, (uint)kDatalengthSize);
                m_SocketOutputStream.Write(m_PacketIDbyteData, (uint)kPackidSize);
                m_SocketOutputStream.Write(m_SendbyteData, (uint)sMessageSize);
            }
            else if (m_bBackupWhenUnConnect)
            {
                DoBackUp(m_LenbyteData, kDatalengthSize);
                DoBackUp(m_PacketIDbyteData, kPackidSize);
                DoBackUp(m_SendbyteData, sMessageSize);
            }
        }

        [Obsolete]
        public void SendStructMsg(StructMsgBase pMsg, Int16 sMessageId)
        {
        }

        /// <summary>
        /// Null packets are ignored. The packet is serialized into the reused stream from position
        /// 0, and its size is checked against the 1020-byte body buffer before the bytes are copied
        /// into it.
        /// </summary>
        public void SendPacket(object pPacket, Int16 sMessageId)
        {
            if (pPacket != null)
            {
                LogModule.LogDebug("Send Msg:{0}", sMessageId);
                msSerializer.Seek(0, SeekOrigin.Begin);
                aotSerializer.Serialize(msSerializer, pPacket);
                // Position, not Length, gives this message's size, because the stream is rewound
                // but not truncated between sends.
                Int16 sMessageSize = (short)msSerializer.Position;
                if (sMessageSize > m_SendbyteData.Length)
                {
                    LogModule.Error("消息长度太大，消息ID:{0}, 消息大小:{1}", sMessageId, sMessageSize);
                    return;
                }

                msSerializer.Seek(0, SeekOrigin.Begin);
                msSerializer.Read(m_SendbyteData, 0, sMessageSize);
                SendByteDate(sMessageId, sMessageSize);
            }       
        }

        /// <summary>
        /// Called once per frame. While connecting, it checks reachability, then the timeout, then
        /// whether the thread has finished. In any other state it moves native queued output, and
        /// when connected it also flushes and reads.
        /// </summary>
        public void Update()
        {
            if (connectStatus == ConnectStatus.Connecting)
            {
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    SetConnectFail("Network NotReachable");
                    if (m_ConnectThread != null)
                    {
                        m_ConnectThread.SetUnValid();
                    }
                    return;
                }

                // The cast truncates, so with a start at 10.0 and a 5-second timeout the check
                // fires at 15.0 or later, since (int)5.2 is 5. The success check and SetUnValid
                // then run under the connect thread's objLock.
                if ((m_ConnectThread != null) && (m_NTimeOutSecond != 0) &&
                    ((int)(Time.realtimeSinceStartup - m_FConnectBeginTime) >= m_NTimeOutSecond))
                {
                    /// connect time out
                    try
                    {
                        bool bIsTimeOut = false;
                        System.Object thisLock = m_ConnectThread.objLock;
                        System.Threading.Monitor.Enter(thisLock);
                        try
                        {
                            if (!m_ConnectThread.IsConnectSuccess)
                            {
                                LogModule.LogDebug("Connect Time Out:{0}", m_NTimeOutSecond);
                                bIsTimeOut = true;
                                m_ConnectThread.SetUnValid();
                            }
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(thisLock);
                        }

                        // A thread that had already succeeded when the timeout hit is still
                        // accepted. Either way the timeout is zeroed, which turns off this branch
                        // for the current attempt.
                        if (bIsTimeOut)
                        {
                            SetConnectFail("Time out" + m_NTimeOutSecond + " sec");
                        }
                        else
                        {
                            SetConnectSuccess();
                        }
                        m_NTimeOutSecond = 0;
                    }
                    catch (System.Exception ex)
                    {
                        LogModule.Warn("Network Connect Timeout Check Except:{0}", ex.Message);
                    }
                }
                else if ((m_ConnectThread != null) && (m_ConnectThread.ISConnecting == false))
                {
                    if (m_ConnectThread.IsConnectSuccess)
                    {
                        SetConnectSuccess();
                    }
                    else
                    {
                        SetConnectFail(m_ConnectThread.ConnectResultInfo);
                    }
                }
            }
            else
            {
                // Also runs in the Invalid and Disconnected states, so native messages queued
                // while offline are either backed up, which starts a reconnect, or fetched and
                // dropped.
                GetAndSendCppNetMsg();
                if (connectStatus == ConnectStatus.Connected)
                {
                    ProcessOutput();
                    WaitPacket();
                }

                if (!m_bNeedMd5 && GameLogic.GameAppConst.bGameNetworkMonitor)
                {
                    DataMonitor.Instance.Update();
                }
            }
        }

        /// <summary>
        /// Both streams are cleaned before being bound to the new socket, so bytes left over from a
        /// previous connection are discarded before any new traffic.
        /// </summary>
        void SetConnectSuccess()
        {
            if (m_ConnectThread != null)
            {
                connectStatus = ConnectStatus.Connected;
                m_CurrUseNetType = Application.internetReachability;
                LogModule.LogDebug("Connect Whit nettype:{0}", m_CurrUseNetType);
                if (m_SocketInputStream != null)
                {
                    m_SocketInputStream.CleanUp();
                    m_SocketInputStream.SetSocket(m_ConnectThread.Socket);
                }
                if (m_SocketOutputStream != null)
                {
                    m_SocketOutputStream.CleanUp();
                    m_SocketOutputStream.SetSocket(m_ConnectThread.Socket);
                }

                m_Socket = m_ConnectThread.Socket;

                // Each connection gets new send and receive encryptor indices from native code,
                // derived from the current ones.
                m_nSendEncryptorIndex = CppInterface.LogicCppInterface.CreateEncryptor(m_nSendEncryptorIndex, 0, 0);
                m_nRecvEncryptorIndex = CppInterface.LogicCppInterface.CreateEncryptor(m_nRecvEncryptorIndex, 0, 0);

                MessageHelper.Broadcast(MessageName.NetworkConnectServerResult, CppNetWorkLogicIndex, true, "");
            }
            else
            {
                // Without a connect thread the state falls back to Disconnected with no result
                // broadcast.
                connectStatus = ConnectStatus.Disconnected;
                DataMonitor.Instance.Clear();
            }
        }

        /// <summary>
        /// Only sets the state and broadcasts the failure; it neither closes a socket nor stops the
        /// connect thread.
        /// </summary>
        void SetConnectFail(string strReason)
        {
            connectStatus = ConnectStatus.Disconnected;
            DataMonitor.Instance.Clear();
            MessageHelper.Broadcast(MessageName.NetworkConnectServerResult, CppNetWorkLogicIndex, false, strReason);
        }

        /// <summary>
        /// Only switches the state; Update then polls m_ConnectThread, which this method does not
        /// create.
        /// </summary>
        public void WaitConnected()
        {
            connectStatus = ConnectStatus.Connecting;
        }

        /// <summary>
        /// A socket that is invalid or no longer connected is reported as lost before any read.
        /// Exceptions from reading or parsing are logged and swallowed, so the frame loop keeps
        /// running.
        /// </summary>
        void WaitPacket()
        {
            try
            {
                if (!m_Socket.IsValid || !m_Socket.IsConnected)
                {
                    ConnectLost();
                    return;
                }

                if (ProcessInput())
                {
                    ProcessPacket();
                }
            }
            catch (System.Exception ex)
            {
                LogModule.LogDebug(ex.Message);
            }
        }

        /// <summary>
        /// Copies bytes that native code has queued for sending into the output stream, encrypting
        /// them when needed. With backup on it needs GUIConnectServer.Instance, and while logging
        /// in it takes only the connection-message queue; otherwise it takes the normal queue.
        /// </summary>
        void GetAndSendCppNetMsg()
        {
            if (m_bBackupWhenUnConnect && (GUIConnectServer.Instance == null))
            {
                return;
            }
            if (m_bBackupWhenUnConnect && GUIConnectServer.Instance.IsLogining)
            {
                int nRet = 0;
                nRet = CppInterface.LogicCppInterface.GetSendNetMsgSize_ConnMsg(m_NCppNetWorkLogicIndex);
                if (nRet > 0)
                {
                    LogModule.LogDebug("=============GetSendNetMsgSize_ConnMsg 1 BufSize:{0}", nRet);
                    if (connectStatus == ConnectStatus.Connected)
                    {
                        // Only nRet bytes of the possibly larger scratch buffer are encrypted and
                        // written.
                        if (nRet > m_ArrSendCppMsgBuf.Length)
                        {
                            m_ArrSendCppMsgBuf = new byte[nRet];
                        }
                        CppInterface.LogicCppInterface.GetSendNetBuf_ConnMsg(m_NCppNetWorkLogicIndex, m_ArrSendCppMsgBuf);
                        if (m_bIsEncrypt)
                        {
                            CppInterface.LogicCppInterface.Encrypt(m_nSendEncryptorIndex, m_ArrSendCppMsgBuf, nRet);
                        }
                        m_SocketOutputStream.Write(m_ArrSendCppMsgBuf, (uint)nRet);
                    }
                }
                return;
            }
            else
            {
                int sSendSize = CppInterface.LogicCppInterface.GetSendNetMsgSize(m_NCppNetWorkLogicIndex);
                if (sSendSize > 0)
                {
                    if (connectStatus == ConnectStatus.Connected)
                    {
                        if (sSendSize > m_ArrSendCppMsgBuf.Length)
                        {
                            m_ArrSendCppMsgBuf = new byte[sSendSize];
                        }
                        CppInterface.LogicCppInterface.GetSendNetBuf(m_NCppNetWorkLogicIndex, m_ArrSendCppMsgBuf);
                        if (m_bIsEncrypt)
                        {
                            CppInterface.LogicCppInterface.Encrypt(m_nSendEncryptorIndex, m_ArrSendCppMsgBuf, sSendSize);
                        }
                        m_SocketOutputStream.Write(m_ArrSendCppMsgBuf, (uint)sSendSize);
                        // Without the Md5 flag each send also checks the tick-based network state
                        // and shows the same 3-second tip for both the jammed and the lost state.
                        if (!m_bNeedMd5)
                        {
                            if (GameLogic.GameTickMsgMgr.Instance.CheckNetWork() == GameLogic.GameTickMsgMgr.GameNetWorkState.JAM)
                            {
                                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg(ND.GET_STR(10325), 3.0f);
                                return;
                            }
                            else if (GameLogic.GameTickMsgMgr.Instance.CheckNetWork() == GameLogic.GameTickMsgMgr.GameNetWorkState.LOST)
                            {
                                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg(ND.GET_STR(10325), 3.0f);
                            }
                        }
                    }
                    else
                    {
                        // While offline, backup mode asks native code to keep its queued messages
                        // and starts a reconnect. Without backup, the queued bytes are fetched
                        // into the scratch buffer and go no further.
                        if (m_bBackupWhenUnConnect)
                        {
                            CppInterface.LogicCppInterface.BackupNetMsg(m_NCppNetWorkLogicIndex);
                            GUIConnectServer.Instance.DoConnect();
                            return;
                        }
                        else
                        {
                            if (sSendSize > m_ArrSendCppMsgBuf.Length)
                            {
                                m_ArrSendCppMsgBuf = new byte[sSendSize];
                            }
                            CppInterface.LogicCppInterface.GetSendNetBuf(m_NCppNetWorkLogicIndex, m_ArrSendCppMsgBuf);
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Appends nLen bytes to the backup buffer. The buffer starts at 1024 bytes and grows to
        /// exactly the needed length, e.g. 1000 stored plus a 30-byte body gives 1030. Each call
        /// also asks GUIConnectServer to reconnect, so one framed send triggers three requests.
        /// </summary>
        void DoBackUp(Byte[] arrDataBytes, Int32 nLen)
        {
            if (!m_bBackupWhenUnConnect)
            {
                return;
            }
            if (m_BackupBuf == null)
            {
                m_BackupBuf = new byte[kMaxOnePacketByteSize];
            }

            if (m_BackupBuf.Length < m_nBackupLen + nLen)
            {
                byte[] temArr = new byte[m_BackupBuf.Length];
                Array.Copy(m_BackupBuf, 0, temArr, 0, m_BackupBuf.Length);

                m_BackupBuf = new byte[m_nBackupLen + nLen];
                Array.Copy(temArr, 0, m_BackupBuf, 0, temArr.Length);
            }
            Array.Copy(arrDataBytes, 0, m_BackupBuf, m_nBackupLen, nLen);
            m_nBackupLen += nLen;
            GUIConnectServer.Instance.DoConnect();
        }

        /// <summary>
        /// Acts only when connected with backup on. The managed backup is encrypted as one block,
        /// written ahead of native's own backup and then marked empty, after which native code is
        /// told to resend its backup.
        /// </summary>
        public void SendBackUp()
        {
            if (m_bBackupWhenUnConnect && connectStatus == ConnectStatus.Connected)
            {
                if (m_nBackupLen > 0)
                {
                    if(m_bIsEncrypt)
                    {
                        CppInterface.LogicCppInterface.Encrypt(m_nSendEncryptorIndex, m_BackupBuf, m_nBackupLen);
                    }
                    m_SocketOutputStream.Write(m_BackupBuf, (uint)m_nBackupLen);
                    m_nBackupLen = 0;
                }
                CppInterface.LogicCppInterface.SendBackupNetMsg(m_NCppNetWorkLogicIndex);
            }
        }

        /// <summary>
        /// Drops both the managed and the native backups; the managed buffer keeps its size and is
        /// only marked empty.
        /// </summary>
        public void ClearBackUp()
        {
            m_nBackupLen = 0;
            CppInterface.LogicCppInterface.ClearBackupNetMsg(m_NCppNetWorkLogicIndex);
        }
    }
}

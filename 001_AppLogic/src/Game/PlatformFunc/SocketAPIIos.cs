/*
 * Static socket functions keyed by an integer socket id that ignore every argument and return
 * fixed results: zero from available, Connect, Recv and Send, false from Poll and
 * CheckConnectResult, and no action from Close.
 */
using UnityEngine;
using System;
using System.Net.Sockets;

namespace Game.PlatformFunc
{
    public class SocketApiIos
    {
        public static uint available(int nSocketId)
        {
            return 0;
        }

        public static void Close(int nSocketId)
        {
        }

        /// <summary>
        /// Leaves result unchanged, so after this call the caller still holds whatever string it
        /// passed in.
        /// </summary>
        public static Int32 Connect(string ServerIP, int nPort, ref string result)
        {
            return 0;
        }

        public static uint Recv(int nSocketId, byte[] buff, uint nLen, uint flags = 0)
        {
            return 0;

        }

        public static uint Send(int nSocketId, byte[] buff, uint nLen, System.Net.Sockets.SocketFlags flags = 0)
        {
            return 0;
        }

        public static bool Poll(int nSocketId, int nMicroSec, int nSelectMode)
        {
            return false;
        }

        public static bool CheckConnectResult(int nSocketId)
        {
            return false;
        }
    }
}

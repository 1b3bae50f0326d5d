/*
 * Packet failure exception derived from IOException, so IOException catch blocks also receive it;
 * internal factories prefix the text with a stage label.
 */
using UnityEngine;
using System.IO;

namespace SPacket.SocketInstance
{
    public class PacketException : IOException
    {
        internal PacketException(string message)
            : base(message)
        {
        }

        internal static PacketException PacketCreateError(string msg)
        {
            return new PacketException("PacketException CreateError:" + msg);
        }

        internal static PacketException PacketExecuteError(string msg)
        {
            return new PacketException("PacketException ExecuteError:" + msg);
        }

        /// <summary>
        /// For example, PacketReadError("len") yields the message "PacketException ReadError:len".
        /// </summary>
        internal static PacketException PacketReadError(string msg)
        {
            return new PacketException("PacketException ReadError:" + msg);
        }
    }
}

/*
 * Declares an empty class marked Obsolete, with no members or behavior.
 */
#region 命名空间

using System;

#endregion 命名空间

namespace Network
{
    [Obsolete]
    internal class MsgAdditionalInfo
    {
    }
}

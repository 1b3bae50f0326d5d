/*
 * Classifies a message id as a struct message when it is greater than 1000; 1000 and below are
 * not.
 */
#region 命名空间

using System;


#endregion 命名空间

namespace Network
{
    /// <summary>
    /// 消息id检查
    /// </summary>
    internal class MessageIDCheck
    {
        public static bool IsStructMsg(Int16 sMessageId)
        {
            if (sMessageId > 1000)
            {
                return true;
            }

            return false;
        }

        
    }

    
}

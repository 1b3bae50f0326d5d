/*
 * Declares an empty internal class in the Network namespace, with no members.
 */
namespace Network
{
    internal class MsgSender
    {
        
    }

    
}

/*
 * Declares an empty base class, from which MsgConnect and its nested MsgStruct derive.
 */
namespace Network.StructMsg
{
    public class StructMsgBase
    {
    }
    
}

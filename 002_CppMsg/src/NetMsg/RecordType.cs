/*
 * Lists three protobuf-net record kinds numbered 1 to 3; with no zero member, default(RecordType)
 * is 0, which matches none of them.
 */
namespace NetMsg
{
    [global::ProtoBuf.ProtoContract(Name=@"RecordType")]
    public enum RecordType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"RecordType_recently", Value=1)]
        RecordType_recently = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"RecordType_online", Value=2)]
        RecordType_online = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"RecordType_unread", Value=3)]
        RecordType_unread = 3
    }
}

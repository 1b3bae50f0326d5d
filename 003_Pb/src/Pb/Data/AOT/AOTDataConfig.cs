/*
 * Adapts untyped callers to enum-specific reads: each static method takes a boxed current value
 * and a ProtoReader, turns the value into one enum type, and passes both to the Read overload for
 * that type. The typed result is returned as object, so all six methods share one (object,
 * ProtoReader) shape.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

    public sealed partial class AOTDataConfig : TypeModel
    {
        internal static object _193(object value, ProtoReader reader)
        {
            // A null value stands for "no current value" and takes the default branch below.
            // Unboxing a non-null value succeeds only if it holds this enum or its underlying
            // integral type; otherwise it throws InvalidCastException.
            if (value != null)
            {
                return Read((NetMsg.MsgSetLogonLockS2C.ErrCode)value, reader);
            }
            // The default of an enum is its zero value, even if no named member equals zero.
            return Read(default(NetMsg.MsgSetLogonLockS2C.ErrCode), reader);
        }

        internal static object _197(object value, ProtoReader reader)
        {
            if (value != null)
            {
                return Read((NetMsg.MsgStartTaskS2C.ErrCode)value, reader);
            }
            return Read(default(NetMsg.MsgStartTaskS2C.ErrCode), reader);
        }

        internal static object _201(object value, ProtoReader reader)
        {
            if (value != null)
            {
                return Read((NetMsg.MsgTaskInfo.State)value, reader);
            }
            return Read(default(NetMsg.MsgTaskInfo.State), reader);
        }

        internal static object _205(object value, ProtoReader reader)
        {
            if (value != null)
            {
                return Read((NetMsg.MsgUnlockGameS2C.ReturnCode)value, reader);
            }
            return Read(default(NetMsg.MsgUnlockGameS2C.ReturnCode), reader);
        }

        internal static object _208(object value, ProtoReader reader)
        {
            if (value != null)
            {
                return Read((NetMsg.RecordType)value, reader);
            }
            return Read(default(NetMsg.RecordType), reader);
        }

        internal static object _213(object value, ProtoReader reader)
        {
            if (value != null)
            {
                // SurveySubjectInfo.SubType follows the same null and unboxing rules as the other
                // enums here.
                return Read((NetMsg.SurveySubjectInfo.SubType)value, reader);
            }
            return Read(default(NetMsg.SurveySubjectInfo.SubType), reader);
        }

    }

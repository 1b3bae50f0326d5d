/*
 * Holds one string key and a raw byte payload as a two-field protobuf message. Both fields are
 * marked required, so protobuf-net writes them on every serialize.
 */
using System;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name="CppMsgKeyBytesPair")]
    public class CppMsgKeyBytesPair : IExtensible
    {
        private string _strKey;
        [ProtoMember(1, IsRequired = true, Name="strKey", DataFormat = DataFormat.Default)]
        public string strKey
        {
            get { return this._strKey; }
            set { this._strKey = value; }
        }
        /// <summary>
        /// Written with a length prefix and no text decoding, so any bytes pass through unchanged,
        /// including an empty array.
        /// </summary>
        private byte[] _bytesValue;
        [ProtoMember(2, IsRequired = true, Name="bytesValue", DataFormat = DataFormat.Default)]
        public byte[] bytesValue
        {
            get { return this._bytesValue; }
            set { this._bytesValue = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

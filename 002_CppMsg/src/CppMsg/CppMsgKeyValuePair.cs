/*
 * Holds one string key and one string value as a two-field protobuf message. Both are marked
 * required, so they are written on every serialize, even when empty.
 */
using System;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name="CppMsgKeyValuePair")]
    public class CppMsgKeyValuePair : IExtensible
    {
        private string _strKey;
        [ProtoMember(1, IsRequired = true, Name="strKey", DataFormat = DataFormat.Default)]
        public string strKey
        {
            get { return this._strKey; }
            set { this._strKey = value; }
        }
        private string _strValue;
        [ProtoMember(2, IsRequired = true, Name="strValue", DataFormat = DataFormat.Default)]
        public string strValue
        {
            get { return this._strValue; }
            set { this._strValue = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Creates the store for unrecognized wire fields on first need, so data from a newer
        /// schema survives decode and re-encode. With createIfMissing false it can return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

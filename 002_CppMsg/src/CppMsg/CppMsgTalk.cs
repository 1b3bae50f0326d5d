/*
 * Defines a protobuf-net message contract named CppMsgTalk with six unsigned integer fields and
 * one repeated list of byte arrays, each bound to a fixed wire tag from 1 to 7. protobuf-net reads
 * and writes the public properties by those tags. Fields with unrecognized tags go into an
 * extension object, created only when needed, so they are kept across a read and write.
 */
namespace CppMsg {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgTalk")]
  public class CppMsgTalk : global::ProtoBuf.IExtensible
  {
    public CppMsgTalk() {}

    private uint _unTxtAttribute = default(uint);
    /// <summary>
    /// Tags 1 to 7 identify each field on the wire, so renumbering one breaks compatibility with
    /// peers that encode the same message. TwosComplement writes the uint as a plain varint. With
    /// DefaultValue 0, a zero is left off the wire, and an absent field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unTxtAttribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unTxtAttribute
    {
      get { return _unTxtAttribute; }
      set { _unTxtAttribute = value; }
    }
    private uint _unTxtStyle = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unTxtStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unTxtStyle
    {
      get { return _unTxtStyle; }
      set { _unTxtStyle = value; }
    }
    private uint _dwTime = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwTime
    {
      get { return _dwTime; }
      set { _dwTime = value; }
    }
    private uint _idEffectItem = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idEffectItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idEffectItem
    {
      get { return _idEffectItem; }
      set { _idEffectItem = value; }
    }
    private uint _dwLookFace = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwLookFace
    {
      get { return _dwLookFace; }
      set { _dwLookFace = value; }
    }
    /// <summary>
    /// There is no setter, so deserialization appends into this existing list. An empty list writes
    /// nothing, and each byte array becomes its own tag 6 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _szBufs = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(6, Name=@"szBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> szBufs
    {
      get { return _szBufs; }
    }
  
    private uint _dwWordsColor = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dwWordsColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwWordsColor
    {
      get { return _dwWordsColor; }
      set { _dwWordsColor = value; }
    }
    /// <summary>
    /// Holds fields with unknown tags and stays null until GetExtensionObject is called with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Defines protobuf-net contracts for two kinds of configuration records, application items and
 * audio clips, plus an array wrapper for each whose only member is repeated field 1. A caller
 * decodes an array type and reads its items list, and each element becomes a new record of the
 * matching type. Every type also implements IExtensible, so fields with tags it does not declare
 * are kept in a lazily created extension store and carried along when the object is serialized
 * again.
 */
using System.ComponentModel;
using System;

namespace DataConfig
{
  /// <summary>
  /// Field numbers, not declaration order, fix the wire layout. desc is declared before path but
  /// has tag 4, so output runs itemid, name, path, desc, path_big.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppItem")]
  public  class AppItem : global::ProtoBuf.IExtensible
  {
    public AppItem() {}
    
    private uint _itemid;
    /// <summary>
    /// IsRequired makes protobuf-net write itemid even when it is 0. For a uint, TwosComplement is
    /// a plain unsigned varint, so 300 takes two bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Optional strings start as "" and carry DefaultValue(""), so an empty value is not written,
    /// and a missing field reads back as "" rather than null.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Unlike desc, path has no initializer, so a new AppItem holds null here until it is set or
    /// decoded.
    /// </summary>
    private string _path;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string path
    {
      get { return _path; }
      set { _path = value; }
    }
    private string _path_big = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"path_big", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string path_big
    {
      get { return _path_big; }
      set { _path_big = value; }
    }
    /// <summary>
    /// Store for unknown fields. It stays null until protobuf-net calls GetExtensionObject with
    /// createIfMissing true, and Extensible then creates and keeps it in this field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppItemArray")]
  public  class AppItemArray : global::ProtoBuf.IExtensible
  {
    public AppItemArray() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so decoding appends to this instance and it is never
    /// null; an array with no items decodes to an empty list. IsPacked is not set, so each AppItem
    /// goes out as its own length-delimited field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppItem> _items = new global::System.Collections.Generic.List<AppItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppItem> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Audio")]
  public  class Audio : global::ProtoBuf.IExtensible
  {
    public Audio() {}
    
    private int _clipID;
    /// <summary>
    /// A negative clipID encoded as TwosComplement becomes a ten-byte varint, while small positive
    /// ids take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int clipID
    {
      get { return _clipID; }
      set { _clipID = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _path;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string path
    {
      get { return _path; }
      set { _path = value; }
    }
    private float _volume;
    /// <summary>
    /// FixedSize writes volume as four raw bytes, so 0.5 and 100.0 cost the same. delay below is
    /// encoded the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float volume
    {
      get { return _volume; }
      set { _volume = value; }
    }
    private float _delay;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float delay
    {
      get { return _delay; }
      set { _delay = value; }
    }
    private uint _isLoop;
    /// <summary>
    /// isLoop and curMaxPlayCount are unsigned and required, so both are written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isLoop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint isLoop
    {
      get { return _isLoop; }
      set { _isLoop = value; }
    }
    private uint _curMaxPlayCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"curMaxPlayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint curMaxPlayCount
    {
      get { return _curMaxPlayCount; }
      set { _curMaxPlayCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AudioArray")]
  public  class AudioArray : global::ProtoBuf.IExtensible
  {
    public AudioArray() {}
    
    /// <summary>
    /// Like AppItemArray.items: readonly, appended to on decode, never null, and each Audio is
    /// written as a separate field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Audio> _items = new global::System.Collections.Generic.List<Audio>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Audio> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}

/*
 * Maps seventeen uint properties to protobuf tags 1 to 17 so protobuf-net can encode and decode
 * the message. Each property is a bare backing field with no checks, encoded as a varint and left
 * out when 0, so zero and absent read the same on the receiving side. Nothing here relates the
 * fields to one another: no property computes, limits or updates another. Tags this contract does
 * not name are held in extensionObject and written back when the instance is serialized again.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using ProtoBuf;

namespace CppMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgItem")]
	public partial class CppMsgItem : global::ProtoBuf.IExtensible
	{
		public CppMsgItem() {}
		
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _dwData = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		/// <summary>
		/// usPosY takes tag 3 and usPosX tag 4, so Y is written before X; code that pairs them must
		/// go by property name, not by field order.
		/// </summary>
		private uint _usPosY = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPosY
		{
			get { return _usPosY; }
			set { _usPosY = value; }
		}
		private uint _usPosX = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPosX
		{
			get { return _usPosX; }
			set { _usPosX = value; }
		}
		/// <summary>
		/// u4UsedTimes, u8UpLevNum and u20ExpPrecent are all full uints with no masking, so any
		/// value up to 4294967295 is kept; 300, for instance, goes out as 0xAC 0x02 after the key.
		/// </summary>
		private uint _u4UsedTimes = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"u4UsedTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint u4UsedTimes
		{
			get { return _u4UsedTimes; }
			set { _u4UsedTimes = value; }
		}
		private uint _u8UpLevNum = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"u8UpLevNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint u8UpLevNum
		{
			get { return _u8UpLevNum; }
			set { _u8UpLevNum = value; }
		}
		private uint _u20ExpPrecent = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"u20ExpPrecent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint u20ExpPrecent
		{
			get { return _u20ExpPrecent; }
			set { _u20ExpPrecent = value; }
		}
		private uint _usAction = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usAction
		{
			get { return _usAction; }
			set { _usAction = value; }
		}
		private uint _usFlag = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usFlag
		{
			get { return _usFlag; }
			set { _usFlag = value; }
		}
		/// <summary>
		/// nData1 is a uint like the rest, so it cannot carry a negative number; a value of 0 is
		/// indistinguishable from an unset field.
		/// </summary>
		private uint _nData1 = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nData1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint nData1
		{
			get { return _nData1; }
			set { _nData1 = value; }
		}
		private uint _idTarget = default(uint);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idTarget
		{
			get { return _idTarget; }
			set { _idTarget = value; }
		}
		private uint _usBuyItemNumber = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"usBuyItemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usBuyItemNumber
		{
			get { return _usBuyItemNumber; }
			set { _usBuyItemNumber = value; }
		}
		private uint _ucBuyItemWay = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ucBuyItemWay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucBuyItemWay
		{
			get { return _ucBuyItemWay; }
			set { _ucBuyItemWay = value; }
		}
		private uint _ucPayType = default(uint);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ucPayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucPayType
		{
			get { return _ucPayType; }
			set { _ucPayType = value; }
		}
		/// <summary>
		/// nPrice is a uint, so it cannot hold a negative amount, and nothing here multiplies it by
		/// or checks it against usBuyItemNumber.
		/// </summary>
		private uint _nPrice = default(uint);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint nPrice
		{
			get { return _nPrice; }
			set { _nPrice = value; }
		}
		/// <summary>
		/// usApplyPosX at tag 16 is the first field in this message whose key needs two bytes, 0x80
		/// 0x01; usApplyPosY at tag 17 uses 0x88 0x01.
		/// </summary>
		private uint _usApplyPosX = default(uint);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"usApplyPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usApplyPosX
		{
			get { return _usApplyPosX; }
			set { _usApplyPosX = value; }
		}
		private uint _usApplyPosY = default(uint);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"usApplyPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usApplyPosY
		{
			get { return _usApplyPosY; }
			set { _usApplyPosY = value; }
		}
		/// <summary>
		/// Stays null until an unknown tag is read or a store is requested; unknown fields kept
		/// here are written back out on the next serialization.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Reachable only through an IExtensible reference; with createIfMissing false it returns
		/// null when no store exists, with true it creates one and assigns it through the ref.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#endregion

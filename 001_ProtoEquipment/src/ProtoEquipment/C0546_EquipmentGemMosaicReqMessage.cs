/*
 * Defines a protobuf-net request contract with two item identifier strings, a hole index and two
 * further integers under tags 1 to 5. It carries values only: nothing here checks that the hole
 * index is in range or that the two identifiers differ.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0546_EquipmentGemMosaicReqMessage")]
	public class C0546_EquipmentGemMosaicReqMessage : global::ProtoBuf.IExtensible
	{
		public C0546_EquipmentGemMosaicReqMessage() {}
		
		private string _goodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		/// <summary>
		/// Index zero is the DefaultValue and is therefore not written, so a receiver cannot tell
		/// an explicit 0 from an omitted field; it reads 0 either way.
		/// </summary>
		private int _holeIndex = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"holeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holeIndex
		{
			get { return _holeIndex; }
			set { _holeIndex = value; }
		}
		/// <summary>
		/// Length-delimited under key byte 0x22 (tag 4, wire type 2); a null assigned here is
		/// skipped on encode, so the receiver gets the initializer instead.
		/// </summary>
		private string _gemGoodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gemGoodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gemGoodsInstanceId
		{
			get { return _gemGoodsInstanceId; }
			set { _gemGoodsInstanceId = value; }
		}
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

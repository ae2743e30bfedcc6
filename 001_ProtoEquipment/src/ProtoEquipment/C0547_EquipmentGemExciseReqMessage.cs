/*
 * Defines a protobuf-net request contract with an item identifier and three integers, including a
 * hole index, under tags 1 to 4. Its layout matches the mosaic request without the gem identifier,
 * but the position integer moves from tag 5 to tag 4, so neither message can be decoded as the
 * other.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0547_EquipmentGemExciseReqMessage")]
	public class C0547_EquipmentGemExciseReqMessage : global::ProtoBuf.IExtensible
	{
		public C0547_EquipmentGemExciseReqMessage() {}
		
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
		/// Shares tag 3 with the mosaic request's hole index, so both messages carry it at the same
		/// key byte 0x18.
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
		/// Under tag 4 here; e.g. 2 goes out as 20 02, and 0 is omitted.
		/// </summary>
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

/*
 * Defines a protobuf-net request contract holding an item identifier string under tag 1 and an
 * integer under tag 2, with a store for unknown fields; both fields at their defaults encode to
 * zero bytes.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0542_EquipmentPolishInfoReqMessage")]
	public class C0542_EquipmentPolishInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0542_EquipmentPolishInfoReqMessage() {}
		
		private string _goodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		/// <summary>
		/// Key byte 0x10 (tag 2, varint) then the value, e.g. 10 03 for 3; a negative value costs
		/// ten bytes after the key.
		/// </summary>
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

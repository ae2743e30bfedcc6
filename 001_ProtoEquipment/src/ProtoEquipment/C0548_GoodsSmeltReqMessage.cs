/*
 * Defines a protobuf-net request contract with a single string under tag 1; the class puts no
 * structure on that string's contents, and an instance left at its initial value encodes to zero
 * bytes.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0548_GoodsSmeltReqMessage")]
	public class C0548_GoodsSmeltReqMessage : global::ProtoBuf.IExtensible
	{
		public C0548_GoodsSmeltReqMessage() {}
		
		private string _goodsInstanceIds = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsInstanceIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceIds
		{
			get { return _goodsInstanceIds; }
			set { _goodsInstanceIds = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

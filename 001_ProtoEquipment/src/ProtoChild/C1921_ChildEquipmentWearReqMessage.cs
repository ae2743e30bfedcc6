/*
 * Protobuf-net request contract pairing childId on tag 1 with goodsId on tag 2. Both are strings
 * that start empty and are omitted from the output while empty.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1921_ChildEquipmentWearReqMessage")]
	public class C1921_ChildEquipmentWearReqMessage : global::ProtoBuf.IExtensible
	{
		public C1921_ChildEquipmentWearReqMessage() {}

		private string _childId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"childId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string childId
		{
			get { return _childId; }
			set { _childId = value; }
		}

		/// <summary>
		/// Tag 2 fixes this field's place on the wire. Changing the number, not the property name,
		/// is what breaks compatibility with existing peers.
		/// </summary>
		private string _goodsId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Protobuf-net reply contract with a childId string, a nullable nested GoodsBaseItem and two
 * repeated lists, one of ChildAttributeDataItem and one of int, on tags 1 to 4. Both lists are
 * get-only and filled in place during decoding, and unknown tags go to the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1921_ChildEquipmentWearRespMessage")]
	public class C1921_ChildEquipmentWearRespMessage : global::ProtoBuf.IExtensible
	{
		public C1921_ChildEquipmentWearRespMessage() {}

		private string _childId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"childId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string childId
		{
			get { return _childId; }
			set { _childId = value; }
		}

		/// <summary>
		/// Null matches DefaultValue(null), so tag 2 is sent only once a GoodsBaseItem is assigned.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goodsItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> _items = new global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// Each int is a plain varint, and the list is written unpacked with one tag-4 entry per
		/// element. For example, three ids produce three separately tagged values.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _newShapeIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"newShapeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> newShapeIds
		{
			get { return _newShapeIds; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

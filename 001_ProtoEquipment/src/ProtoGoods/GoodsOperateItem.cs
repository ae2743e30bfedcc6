/*
 * Describes one item operation. It has a container type, slot index and instance id on one side,
 * the to-prefixed container type and instance id on the other, a count and a type, and an optional
 * full GoodsBaseItem. C0503_GoodsOperateNotifyMessage carries a list of these. The class only
 * holds values and does no checks.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsOperateItem")]
	public class GoodsOperateItem : global::ProtoBuf.IExtensible
	{
		public GoodsOperateItem() {}

		/// <summary>
		/// containerType and toContainerType (tag 6) are independent ints. With CommonBag as 0, a
		/// move within that container sends neither tag.
		/// </summary>
		private int _containerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		/// <summary>
		/// count is an opaque int. A 0 is not written and a negative one takes ten bytes.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}

		/// <summary>
		/// index 0 is the default and is not sent, so an entry with index 0 and one without an
		/// index decode the same.
		/// </summary>
		private int _index;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		/// <summary>
		/// An empty instance id is not written. The same holds for toInstanceGoodsId under tag 7,
		/// which also starts empty rather than null.
		/// </summary>
		private string _instanceGoodsId = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instanceGoodsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceGoodsId
		{
			get { return _instanceGoodsId; }
			set { _instanceGoodsId = value; }
		}

		/// <summary>
		/// item is null unless the sender included tag 5. Any code reading its nested parts must
		/// check for null first.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _item = default(global::ProtoGoodsCommon.GoodsBaseItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private int _toContainerType;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"toContainerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int toContainerType
		{
			get { return _toContainerType; }
			set { _toContainerType = value; }
		}

		private string _toInstanceGoodsId = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"toInstanceGoodsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string toInstanceGoodsId
		{
			get { return _toInstanceGoodsId; }
			set { _toInstanceGoodsId = value; }
		}

		/// <summary>
		/// type is an opaque int, omitted on the wire when 0.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

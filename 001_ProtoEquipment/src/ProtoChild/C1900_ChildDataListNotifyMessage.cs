/*
 * Protobuf-net message carrying one optional nested GoodsLiteItem at tag 1 and three repeated
 * lists at tags 2 to 4: boy shape templates, ChildBaseItem entries and girl shape templates. Boy
 * and girl templates share the ChildShapeTemplateItem type but arrive in separate lists, so which
 * list an entry sits in is what sets it apart.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1900_ChildDataListNotifyMessage")]
	public class C1900_ChildDataListNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1900_ChildDataListNotifyMessage() {}

		/// <summary>
		/// Starts null and stays null when tag 1 is absent, so readers must check
		/// addTalentGoodsItem for null before use.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _addTalentGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addTalentGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem addTalentGoodsItem
		{
			get { return _addTalentGoodsItem; }
			set { _addTalentGoodsItem = value; }
		}

		/// <summary>
		/// Readonly and filled in place: deserializing appends each tag-2 entry in order, and an
		/// empty list writes nothing and reads back as empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildShapeTemplateItem> _boyShapeItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildShapeTemplateItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"boyShapeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildShapeTemplateItem> boyShapeItems
		{
			get { return _boyShapeItems; }
		}

		/// <summary>
		/// Same pattern at tag 3: the list exists from construction, so it is never null, and
		/// incoming ChildBaseItem entries are added in arrival order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildBaseItem> _childItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"childItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildBaseItem> childItems
		{
			get { return _childItems; }
		}

		/// <summary>
		/// Uses the same element type as boyShapeItems but tag 4, so swapping the tags would
		/// silently move templates from one list to the other.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildShapeTemplateItem> _girlShapeItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildShapeTemplateItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"girlShapeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildShapeTemplateItem> girlShapeItems
		{
			get { return _girlShapeItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

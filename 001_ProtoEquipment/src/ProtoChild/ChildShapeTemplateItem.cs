/*
 * Links a detail string, a goods message, two ints and a RoleOutwardItem under tags 1 to 5 in one
 * protobuf-net contract. Strings and nested messages share wire type 2 and are length-prefixed,
 * while iconId and id are varints. The class adds no checks beyond what the serializer does.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildShapeTemplateItem")]
	public class ChildShapeTemplateItem : global::ProtoBuf.IExtensible
	{
		public ChildShapeTemplateItem() {}

		private string _detail = string.Empty;
		/// <summary>
		/// The field starts as an empty string rather than null, so reading it needs no null check
		/// unless a caller assigns null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private global::ProtoGoodsCommon.GoodsLiteItem _goodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// The id here is an int, while the id in ChildBaseItem is a string, so values cannot move
		/// between them without conversion.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// This nested message goes under tag byte 0x2A (field 5, wire type 2); it stays null and
		/// is not written when unset.
		/// </summary>
		private global::ProtoCommon.RoleOutwardItem _outwardItem = default(global::ProtoCommon.RoleOutwardItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"outwardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.RoleOutwardItem outwardItem
		{
			get { return _outwardItem; }
			set { _outwardItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

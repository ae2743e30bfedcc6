/*
 * Pairs a ProtoCommon.ShapeItem with a level, as an entry of FashionDataItem.fashionShapeItems;
 * both fields are optional and left off the wire when null or 0.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionShapeItem")]
	public class FashionShapeItem : global::ProtoBuf.IExtensible
	{
		public FashionShapeItem() {}

		/// <summary>
		/// Nested ShapeItem at tag 1, null by default; a FashionShapeItem with neither field set
		/// encodes to zero bytes.
		/// </summary>
		private global::ProtoCommon.ShapeItem _item = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

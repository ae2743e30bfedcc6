/*
 * Defines a protobuf-net message contract with eleven fields, each a property over a private
 * backing field, so the serializer does all the reading and writing. Tags 1 to 11 fix each field's
 * place on the wire. The DataFormat on each member sets its encoding: varints for the ints and the
 * bool, and length-prefixed bytes for strings and nested messages. A field that still holds its
 * declared default is skipped when writing. Unknown tags read from a stream are kept in the
 * extension object, so they survive a round trip.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildBaseItem")]
	public class ChildBaseItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net uses this public parameterless constructor to create an instance before it
		/// fills the members during deserialization.
		/// </summary>
		public ChildBaseItem() {}

		/// <summary>
		/// This nested message has no DefaultValue attribute, so it starts as null, and a null
		/// value is left out of the output.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _addExpGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addExpGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem addExpGoodsItem
		{
			get { return _addExpGoodsItem; }
			set { _addExpGoodsItem = value; }
		}

		private int _battleScore;
		/// <summary>
		/// With TwosComplement, a value of 300 is written as the bytes 10 AC 02: tag byte 0x10
		/// (field 2 as a varint), then 300 in 7-bit groups. Negative values take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private bool _completeTravel;
		/// <summary>
		/// A false value equals the default, so nothing is written for tag 3, and a reader leaves
		/// the field false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"completeTravel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool completeTravel
		{
			get { return _completeTravel; }
			set { _completeTravel = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// The field starts as string.Empty to match DefaultValue(""), so an empty id is not
		/// written and reads back as empty rather than null.
		/// </summary>
		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _sex;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private int _shapeId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeId
		{
			get { return _shapeId; }
			set { _shapeId = value; }
		}

		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

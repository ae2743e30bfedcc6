/*
 * Protobuf-net item with an int chestInstanceId, a name, a nested ShapeItem, four floats and an
 * int times across tags 1 to 8; the chest list notification carries a list of these, and
 * instanceId is the value the open and disappear messages refer back to.
 */
namespace ProtoChest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestItem")]
	public class ChestItem : global::ProtoBuf.IExtensible
	{
		public ChestItem() {}

		/// <summary>
		/// A varint with DefaultValue 0, so an id of 0 is not written; this is the same int that
		/// the open request and disappear list carry.
		/// </summary>
		private int _chestInstanceId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chestInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chestInstanceId
		{
			get { return _chestInstanceId; }
			set { _chestInstanceId = value; }
		}

		/// <summary>
		/// Empty by default and omitted when empty, so a chest without a name reads back with an
		/// empty string rather than null.
		/// </summary>
		private string _chestName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chestName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string chestName
		{
			get { return _chestName; }
			set { _chestName = value; }
		}

		/// <summary>
		/// Starts null and stays null when tag 3 is absent, so code reading shapeItem must check
		/// for null before using it.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private float _shapeRate;
		/// <summary>
		/// Floats are written as fixed 4-byte values; 0.0 equals DefaultValue and is skipped, so an
		/// unset shapeRate reads back as 0.0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shapeRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float shapeRate
		{
			get { return _shapeRate; }
			set { _shapeRate = value; }
		}

		private float _spriteRadius;
		/// <summary>
		/// Also a fixed 4-byte float; because 0.0 is the default and not sent, a radius of exactly
		/// 0 and a missing radius read the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"spriteRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float spriteRadius
		{
			get { return _spriteRadius; }
			set { _spriteRadius = value; }
		}

		private int _times;
		/// <summary>
		/// A varint with DefaultValue 0, so times of 0 is not written and reads back as 0 when tag
		/// 6 is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private float _x;
		/// <summary>
		/// x and y at tags 7 and 8 are fixed 4-byte floats that are written independently, so
		/// either one left at 0.0 is dropped from the wire and reads back as 0.0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}

		private float _y;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

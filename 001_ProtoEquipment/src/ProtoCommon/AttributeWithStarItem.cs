/*
 * Holds three ints, type, value and star, at tags 1, 2 and 3, each omitted from the wire when
 * zero.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttributeWithStarItem")]
	public class AttributeWithStarItem : global::ProtoBuf.IExtensible
	{
		public AttributeWithStarItem() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// The backing field is _value while the property is named value. Inside the setter the
		/// keyword value still means the incoming argument, so the assignment stores the new
		/// number.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// A star of 5 encodes as two bytes: the tag byte 0x18 and the varint 0x05.
		/// </summary>
		private int _star;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Describes one attribute entry with a float cur and four ints, extraValue, id, max and value.
 * Tags 1 to 5 follow alphabetical field order.
 */
namespace ProtoBaby
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BabyAttributeItem")]
	public class BabyAttributeItem : global::ProtoBuf.IExtensible
	{
		public BabyAttributeItem() {}

		/// <summary>
		/// FixedSize writes the float as four bytes after the key byte 0x0D, whatever its value;
		/// 0.0 is the default and is skipped.
		/// </summary>
		private float _cur;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float cur
		{
			get { return _cur; }
			set { _cur = value; }
		}

		/// <summary>
		/// The four ints are plain varints. cur is a float while max and value are ints, so
		/// comparing them needs a conversion.
		/// </summary>
		private int _extraValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int extraValue
		{
			get { return _extraValue; }
			set { _extraValue = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _max;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max
		{
			get { return _max; }
			set { _max = value; }
		}

		/// <summary>
		/// The property named value has a setter whose implicit parameter is also called value.
		/// _value = value assigns that parameter, not the property.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Defines a protobuf-net message contract named ImmortalQualifiedItem that holds four numeric
 * fields under tags 1 to 4, plus an extension slot for tags this class does not declare. Instances
 * only hold data: the serializer writes each field whose value differs from its declared default
 * and fills the backing fields back in when reading.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalQualifiedItem")]
	public class ImmortalQualifiedItem : global::ProtoBuf.IExtensible
	{
		public ImmortalQualifiedItem() {}

		private int _attrType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attrType
		{
			get { return _attrType; }
			set { _attrType = value; }
		}

		private int _curValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}

		/// <summary>
		/// Unlike the other three fields, this one is a long, so values beyond int range, such as
		/// 3000000000, survive a round trip. The field numbers 1 to 4 are part of the wire format
		/// and must not be renumbered.
		/// </summary>
		private long _maxValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long maxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; }
		}

		private int _minValue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"minValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minValue
		{
			get { return _minValue; }
			set { _minValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

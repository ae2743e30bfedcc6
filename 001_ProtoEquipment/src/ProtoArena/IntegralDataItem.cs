/*
 * Defines six optional fields with tags 1 to 6 in declaration order: varint ints for phase,
 * integral, qualityType, star and maxStar, plus a string name. Every field is skipped when it
 * holds its default, and a missing tag decodes to zero or to the initial string.
 */
namespace ProtoArena
{
	/// <summary>
	/// One division of the arena ladder (C0684): its phase, name and quality, the score it starts
	/// at, and the star within the phase with the phase's star count.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntegralDataItem")]
	public class IntegralDataItem : global::ProtoBuf.IExtensible
	{
		public IntegralDataItem() {}

		private int _phase;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phase
		{
			get { return _phase; }
			set { _phase = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// A plain varint. Nothing here requires the value to be non-negative or ordered across
		/// items, and a negative value would take ten bytes on the wire.
		/// </summary>
		private int _integral;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int integral
		{
			get { return _integral; }
			set { _integral = value; }
		}

		private int _qualityType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"qualityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityType
		{
			get { return _qualityType; }
			set { _qualityType = value; }
		}

		/// <summary>
		/// Nothing keeps star within 0 to maxStar; both values are copied as sent, so star 4 with
		/// maxStar 3 deserializes unchanged.
		/// </summary>
		private int _star;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		private int _maxStar;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxStar
		{
			get { return _maxStar; }
			set { _maxStar = value; }
		}

		/// <summary>
		/// Stores fields from tags other than 1 to 6 so they round-trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

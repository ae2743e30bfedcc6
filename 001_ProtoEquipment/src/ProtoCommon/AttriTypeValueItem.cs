/*
 * Pairs an int attriType with an int attriValue at tags 1 and 2. Both are plain varints and are
 * dropped from the wire when zero.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttriTypeValueItem")]
	public class AttriTypeValueItem : global::ProtoBuf.IExtensible
	{
		public AttriTypeValueItem() {}

		private int _attriType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attriType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attriType
		{
			get { return _attriType; }
			set { _attriType = value; }
		}

		/// <summary>
		/// A negative value such as -5 is still accepted, but TwosComplement encodes it as ten
		/// varint bytes rather than one.
		/// </summary>
		private int _attriValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attriValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attriValue
		{
			get { return _attriValue; }
			set { _attriValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

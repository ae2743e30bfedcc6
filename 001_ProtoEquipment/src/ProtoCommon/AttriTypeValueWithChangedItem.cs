/*
 * Adds an attriChanged int at tag 1 to the type and value pair, which shifts attriType to tag 2
 * and attriValue to tag 3. Its layout differs from AttriTypeValueItem, so bytes of one do not
 * decode into the other with matching meaning.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttriTypeValueWithChangedItem")]
	public class AttriTypeValueWithChangedItem : global::ProtoBuf.IExtensible
	{
		public AttriTypeValueWithChangedItem() {}

		/// <summary>
		/// A change of -3 encodes as ten bytes under TwosComplement. A zero change is omitted and
		/// reads back as zero.
		/// </summary>
		private int _attriChanged;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attriChanged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attriChanged
		{
			get { return _attriChanged; }
			set { _attriChanged = value; }
		}

		private int _attriType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attriType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attriType
		{
			get { return _attriType; }
			set { _attriType = value; }
		}

		private int _attriValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attriValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

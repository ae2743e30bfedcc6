/*
 * Pairs an int num with an int type. MakeGoodsMaterialItem holds two lists of these.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenTypeValueItem")]
	public class TokenTypeValueItem : global::ProtoBuf.IExtensible
	{
		public TokenTypeValueItem() {}

		private int _num;
		/// <summary>
		/// A num of 0 is not written, so an entry with num 0 and type 3 serializes as only the
		/// tag-2 bytes 0x10 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private int _type;
		/// <summary>
		/// type is a plain int, so the setter accepts any value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

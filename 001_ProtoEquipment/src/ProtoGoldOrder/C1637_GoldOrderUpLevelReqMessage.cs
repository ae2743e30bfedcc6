/*
 * Request numbered 1637 with id under tag 1 and upLevel under tag 2, both varint ints left off the
 * wire when 0.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1637_GoldOrderUpLevelReqMessage")]
	public class C1637_GoldOrderUpLevelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1637_GoldOrderUpLevelReqMessage() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Same tags and types as the 1636 request, so id 5 and upLevel 1 yield 0x08 0x05 0x10 0x01
		/// in both; the class and number used must match.
		/// </summary>
		private int _upLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upLevel
		{
			get { return _upLevel; }
			set { _upLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

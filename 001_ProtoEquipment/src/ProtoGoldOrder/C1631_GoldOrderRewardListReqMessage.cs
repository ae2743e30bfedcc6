/*
 * Request numbered 1631 carrying two varint ints, id under tag 1 and level under tag 2, each
 * omitted from the bytes when zero.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1631_GoldOrderRewardListReqMessage")]
	public class C1631_GoldOrderRewardListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1631_GoldOrderRewardListReqMessage() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Example: id 3 and level 5 encode as 0x08 0x03 0x10 0x05, four bytes in all; with level
		/// 0, only the first two bytes are written.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

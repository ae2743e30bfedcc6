/*
 * Request message carrying a string id plus two ints, goodsId and consumeNum, on tags 1 to 3 for
 * protobuf-net. Zero ints and the empty id equal their declared defaults and are skipped when
 * written.
 */
namespace ProtoIcecept
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0428_RoleIceceptAddExpReqMessage")]
	public class C0428_RoleIceceptAddExpReqMessage : global::ProtoBuf.IExtensible
	{
		public C0428_RoleIceceptAddExpReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _goodsId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		/// <summary>
		/// The consumeNum value is copied to the wire as it is, with no range check here, so 0 or a
		/// negative count is sent as given (0 is simply omitted).
		/// </summary>
		private int _consumeNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"consumeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumeNum
		{
			get { return _consumeNum; }
			set { _consumeNum = value; }
		}

		/// <summary>
		/// Keeps any fields whose tags this class does not declare, so they survive a read followed
		/// by a write. The protobuf-net Extensible helper creates this holder on first use only
		/// when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Request with two ints, a source id and a mix count, under tags 1 and 2. Its reply is
 * C0524_GoodsMixExecRespMessage.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0524_GoodsMixExecReqMessage")]
	public class C0524_GoodsMixExecReqMessage : global::ProtoBuf.IExtensible
	{
		public C0524_GoodsMixExecReqMessage() {}

		/// <summary>
		/// srcId 0 equals the default and is not written. Any other value, including a negative
		/// one, is sent as a varint.
		/// </summary>
		private int _srcId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"srcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int srcId
		{
			get { return _srcId; }
			set { _srcId = value; }
		}

		/// <summary>
		/// mixNum is not checked here. A zero count is omitted from the wire and reads back as 0,
		/// the same as never setting it.
		/// </summary>
		private int _mixNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mixNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mixNum
		{
			get { return _mixNum; }
			set { _mixNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Carries a draw result as a list of ints, an info text and a status number, all optional on the
 * wire.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0939_LotteryPrepareRespMessage")]
	public class C0939_LotteryPrepareRespMessage : global::ProtoBuf.IExtensible
	{
		public C0939_LotteryPrepareRespMessage() {}

		/// <summary>
		/// Field 1, filled in place; it holds one int per entry in received order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _goodsIndex = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"goodsIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> goodsIndex
		{
			get { return _goodsIndex; }
		}

		/// <summary>
		/// Empty by default and not written while empty.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// status decodes to 0 when the field is missing, so a sender that writes 0 cannot be told
		/// apart from one that omits it.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

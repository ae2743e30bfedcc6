/*
 * Describes one entry of the panel's optionList: a times count, a token id, a token amount and a
 * useGoods flag. All are scalars that are omitted from the wire at zero or false.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryOptionItem")]
	public class LotteryOptionItem : global::ProtoBuf.IExtensible
	{
		public LotteryOptionItem() {}

		/// <summary>
		/// times, tokenId and tokenValue are plain varints, and each decodes to 0 when absent.
		/// </summary>
		private int _times;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private int _tokenId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenId
		{
			get { return _tokenId; }
			set { _tokenId = value; }
		}

		private int _tokenValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenValue
		{
			get { return _tokenValue; }
			set { _tokenValue = value; }
		}

		/// <summary>
		/// A false useGoods equals the default and is never written, so a reader gets false both
		/// for an explicit false and for a missing field.
		/// </summary>
		private bool _useGoods;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"useGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool useGoods
		{
			get { return _useGoods; }
			set { _useGoods = value; }
		}

		/// <summary>
		/// Store for undeclared fields; it is built lazily when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

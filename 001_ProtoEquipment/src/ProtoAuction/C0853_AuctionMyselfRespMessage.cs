/*
 * Returns a list of AuctionMyselfItem entries with two int counters, canYellSecond and openNum,
 * plus a success flag and failureInfo text. Tags follow alphabetical field order, so items sits at
 * tag 3 between failureInfo and openNum.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0853_AuctionMyselfRespMessage")]
	public class C0853_AuctionMyselfRespMessage : global::ProtoBuf.IExtensible
	{
		public C0853_AuctionMyselfRespMessage() {}

		/// <summary>
		/// An int written as a varint. 0 is the DefaultValue and is omitted, so a reader gets 0
		/// both for an explicit 0 and for a missing field.
		/// </summary>
		private int _canYellSecond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"canYellSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int canYellSecond
		{
			get { return _canYellSecond; }
			set { _canYellSecond = value; }
		}

		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		/// <summary>
		/// Repeated tag 3, read by appending into this readonly list. Entries come back in wire
		/// order, and an empty list writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAuction.AuctionMyselfItem> _items = new global::System.Collections.Generic.List<global::ProtoAuction.AuctionMyselfItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAuction.AuctionMyselfItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// openNum is a separate field from items.Count; nothing here keeps the two equal.
		/// </summary>
		private int _openNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openNum
		{
			get { return _openNum; }
			set { _openNum = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Request carrying a market id and a card id as optional varint fields 1 and 2; the receive reply
 * uses the same two tags for the same names.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2825_MarketMonthCardRecevieReqMessage")]
	public class C2825_MarketMonthCardRecevieReqMessage : global::ProtoBuf.IExtensible
	{
		public C2825_MarketMonthCardRecevieReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// A card id of 0 is not written and can't be told apart from an unset one, because both
		/// read back as 0.
		/// </summary>
		private int _cardId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cardId
		{
			get { return _cardId; }
			set { _cardId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

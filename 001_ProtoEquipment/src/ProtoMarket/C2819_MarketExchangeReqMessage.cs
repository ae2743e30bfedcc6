/*
 * Carries two integer identifiers, a market and an exchange entry, as a protobuf-net message.
 * Fields 1 and 2 are encoded as plain varints and are skipped on the wire while zero, so a reader
 * sees 0 either way.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2819_MarketExchangeReqMessage")]
	public class C2819_MarketExchangeReqMessage : global::ProtoBuf.IExtensible
	{
		public C2819_MarketExchangeReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _exchangeId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exchangeId
		{
			get { return _exchangeId; }
			set { _exchangeId = value; }
		}

		/// <summary>
		/// Holds any fields with unknown tags met while reading, so they survive a re-serialize.
		/// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Request message with one optional int, marketId, at tag 1, written as a varint and omitted when
 * zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2813_MarketIntroduceReqMessage")]
	public class C2813_MarketIntroduceReqMessage : global::ProtoBuf.IExtensible
	{
		public C2813_MarketIntroduceReqMessage() {}

		private int _marketId = default(int);
		/// <summary>
		/// Matches the field layout of the C2811 and C2812 messages, so the message type has to be
		/// conveyed outside these bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

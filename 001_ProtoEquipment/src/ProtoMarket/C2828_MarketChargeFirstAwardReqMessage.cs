/*
 * Request with no fields of its own; an instance holding no extension data serializes to zero
 * bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2828_MarketChargeFirstAwardReqMessage")]
	public class C2828_MarketChargeFirstAwardReqMessage : global::ProtoBuf.IExtensible
	{
		public C2828_MarketChargeFirstAwardReqMessage() {}


		/// <summary>
		/// Unknown fields read into an instance land here and are written back on the next
		/// serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

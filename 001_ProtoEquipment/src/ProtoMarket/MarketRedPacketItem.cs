using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketRedPacketItem")]
	public class MarketRedPacketItem : global::ProtoBuf.IExtensible
	{
		public MarketRedPacketItem() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

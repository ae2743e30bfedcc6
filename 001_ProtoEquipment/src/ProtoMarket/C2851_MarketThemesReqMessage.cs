/*
 * Defines a protobuf-net message with no declared fields, so it serializes to zero bytes unless
 * extension data was captured on an earlier read.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2851_MarketThemesReqMessage")]
	public class C2851_MarketThemesReqMessage : global::ProtoBuf.IExtensible
	{
		public C2851_MarketThemesReqMessage() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

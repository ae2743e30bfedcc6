/*
 * Empty response contract with no fields, so a serialized instance is zero bytes. Its only state
 * is the extension object, which keeps any unknown fields read from the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0721_RedPacketsGiveRespMessage")]
	public class C0721_RedPacketsGiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C0721_RedPacketsGiveRespMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Carries a message with no fields, so it encodes to zero bytes unless the extension object holds
 * unknown fields kept from a peer.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1798_MatchThreeEnterNotifyMessage")]
	public class C1798_MatchThreeEnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1798_MatchThreeEnterNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Request with no fields of its own. It serializes to zero bytes unless unknown fields were
 * captured in its extension object, so only its contract type tells the receiver which request
 * this is.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0224_UpdateSpriteOutwardReqMessage")]
	public class C0224_UpdateSpriteOutwardReqMessage : global::ProtoBuf.IExtensible
	{
		public C0224_UpdateSpriteOutwardReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Response message with no fields of its own: it serializes to zero bytes, and any tags a sender
 * includes are kept only in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0436_GatherRespMessage")]
	public class C0436_GatherRespMessage : global::ProtoBuf.IExtensible
	{
		public C0436_GatherRespMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

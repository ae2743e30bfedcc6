/*
 * An empty protobuf-net message with no declared fields; it serializes to zero bytes unless the
 * extension store holds fields kept from an earlier read.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0591_QuestSecretPanelRespMessage")]
	public class C0591_QuestSecretPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0591_QuestSecretPanelRespMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

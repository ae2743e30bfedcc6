/*
 * A protobuf-net message with no declared fields, so its wire form is empty apart from any unknown
 * fields preserved in the lazily created extension store.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0599_QuestBusinessDataReqMessage")]
	public class C0599_QuestBusinessDataReqMessage : global::ProtoBuf.IExtensible
	{
		public C0599_QuestBusinessDataReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

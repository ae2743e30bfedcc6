/*
 * A field-free protobuf-net message whose wire form is empty; its only state is the lazily created
 * extension store, which keeps unrecognised fields across a read and rewrite.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0594_QuestBusinessRewardReqMessage")]
	public class C0594_QuestBusinessRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C0594_QuestBusinessRewardReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * This message encodes to an empty byte sequence, because the class declares no fields; its only
 * member is the extension store, which carries unknown fields through a round trip.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0598_QuestBusinessHelpPanelReqMessage")]
	public class C0598_QuestBusinessHelpPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0598_QuestBusinessHelpPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

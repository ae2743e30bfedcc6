/*
 * Declares no fields, so its protobuf encoding is empty except for any unknown fields kept through
 * the IExtensible hook below.
 */
using System;
using System.Collections.Generic;
namespace ProtoSeance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0870_SeancePanelReqMessage")]
	public class C0870_SeancePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0870_SeancePanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

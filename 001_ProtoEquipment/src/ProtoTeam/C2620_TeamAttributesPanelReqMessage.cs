/*
 * Empty request: it has no fields and encodes to zero bytes unless extension data kept from an
 * earlier read is written back.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2620_TeamAttributesPanelReqMessage")]
	public class C2620_TeamAttributesPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C2620_TeamAttributesPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

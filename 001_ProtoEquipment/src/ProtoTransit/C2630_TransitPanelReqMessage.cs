/*
 * Request message for the transit panel with no members. Only the unknown fields kept in the
 * extension object can reach the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransit
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2630_TransitPanelReqMessage")]
	public class C2630_TransitPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C2630_TransitPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

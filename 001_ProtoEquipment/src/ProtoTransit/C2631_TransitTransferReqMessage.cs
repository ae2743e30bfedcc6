/*
 * Request message for a transit transfer with no members. Only the unknown fields held in the
 * extension object can reach the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransit
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2631_TransitTransferReqMessage")]
	public class C2631_TransitTransferReqMessage : global::ProtoBuf.IExtensible
	{
		public C2631_TransitTransferReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

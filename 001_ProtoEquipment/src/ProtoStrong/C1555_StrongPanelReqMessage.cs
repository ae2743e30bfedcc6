/*
 * Declares a fieldless protobuf-net message: only its type tells the receiver what is asked, and
 * it encodes to zero bytes when no extension data is held.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1555_StrongPanelReqMessage")]
	public class C1555_StrongPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1555_StrongPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

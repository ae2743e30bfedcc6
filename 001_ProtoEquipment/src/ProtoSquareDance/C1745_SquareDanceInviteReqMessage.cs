/*
 * Declares a protobuf-net message with no fields, so it serializes to an empty body unless unknown
 * tags were read into its extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoSquareDance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1745_SquareDanceInviteReqMessage")]
	public class C1745_SquareDanceInviteReqMessage : global::ProtoBuf.IExtensible
	{
		public C1745_SquareDanceInviteReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

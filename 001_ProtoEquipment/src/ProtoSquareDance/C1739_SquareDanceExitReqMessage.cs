/*
 * Request contract with no fields; its encoded body is empty unless unknown fields were kept, so
 * sending the message is the whole request.
 */
using System;
using System.Collections.Generic;
namespace ProtoSquareDance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1739_SquareDanceExitReqMessage")]
	public class C1739_SquareDanceExitReqMessage : global::ProtoBuf.IExtensible
	{
		public C1739_SquareDanceExitReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

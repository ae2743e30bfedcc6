/*
 * Defines a message with no declared fields, so it serializes to an empty payload. The only thing
 * it could ever write back is an unknown field held in its extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1236_MarryFuckReqMessage")]
	public class C1236_MarryFuckReqMessage : global::ProtoBuf.IExtensible
	{
		public C1236_MarryFuckReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Request message with no declared fields. It serializes to an empty protobuf body unless its
 * extension object holds unknown fields, which protobuf-net writes back out.
 */
using System;
using System.Collections.Generic;
namespace ProtoSicbo
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1748_SicboDoneReqMessage")]
	public class C1748_SicboDoneReqMessage : global::ProtoBuf.IExtensible
	{
		public C1748_SicboDoneReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Declares a protobuf-net contract with no fields, so an instance serializes to zero bytes except
 * for any unknown fields kept in its extension object after a read.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1230_MarryRingListReqMessage")]
	public class C1230_MarryRingListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1230_MarryRingListReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Defines a message with no declared fields, so it encodes as an empty payload. Its type name
 * alone distinguishes it, and any unknown fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1237_MarryLoveTestReqMessage")]
	public class C1237_MarryLoveTestReqMessage : global::ProtoBuf.IExtensible
	{
		public C1237_MarryLoveTestReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Declares a protobuf-net contract with no fields, so an instance writes no bytes unless unknown
 * fields were kept in its extension object from an earlier read.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1234_MarryBaseInfoReqMessage")]
	public class C1234_MarryBaseInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C1234_MarryBaseInfoReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

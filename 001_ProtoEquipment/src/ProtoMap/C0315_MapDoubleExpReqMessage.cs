/*
 * Request with no declared fields. When serialized it produces an empty payload unless unknown
 * fields were kept in its extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0315_MapDoubleExpReqMessage")]
	public class C0315_MapDoubleExpReqMessage : global::ProtoBuf.IExtensible
	{
		public C0315_MapDoubleExpReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Carries a request with no fields, so its body is empty unless the extension object holds unknown
 * fields from an earlier decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0286_MeleeRankReqMessage")]
	public class C0286_MeleeRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C0286_MeleeRankReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Has no fields, so a fresh instance serializes to an empty payload. Only unknown tags kept from
 * an earlier read add bytes back.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2617_TeamTogetherReqMessage")]
	public class C2617_TeamTogetherReqMessage : global::ProtoBuf.IExtensible
	{
		public C2617_TeamTogetherReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

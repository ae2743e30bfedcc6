/*
 * Carries no fields, so it serializes to an empty payload. Only extension data kept from an
 * earlier read adds any bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2619_TeamFollowWhereLeaderReqMessage")]
	public class C2619_TeamFollowWhereLeaderReqMessage : global::ProtoBuf.IExtensible
	{
		public C2619_TeamFollowWhereLeaderReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

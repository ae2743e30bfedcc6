/*
 * Request message for receiving a VIP blessing, with no members. Only the unknown fields kept in
 * the extension object can reach the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoVip
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0991_VipBlessingReceiveReqMessage")]
	public class C0991_VipBlessingReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C0991_VipBlessingReceiveReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Declares a protobuf-net message with no fields. C1028_TanBaoDoneRespMessage shares its number,
 * and this one encodes to an empty body unless extension data is held.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1028_TanBaoDoneReqMessage")]
	public class C1028_TanBaoDoneReqMessage : global::ProtoBuf.IExtensible
	{
		public C1028_TanBaoDoneReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

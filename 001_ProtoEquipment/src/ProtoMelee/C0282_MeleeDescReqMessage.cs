/*
 * Carries a request with no fields, so its encoded body is empty apart from any unknown fields
 * held in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0282_MeleeDescReqMessage")]
	public class C0282_MeleeDescReqMessage : global::ProtoBuf.IExtensible
	{
		public C0282_MeleeDescReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Empty request contract with no fields, so it serializes to zero bytes. Only the extension object
 * can hold data, namely any unknown fields met while reading.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1776_RelationshipGiftListReqMessage")]
	public class C1776_RelationshipGiftListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1776_RelationshipGiftListReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

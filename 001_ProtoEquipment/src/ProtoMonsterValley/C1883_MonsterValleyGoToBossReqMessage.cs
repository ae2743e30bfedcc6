/*
 * Request with no fields of its own, so its serialized body is zero bytes and only the command
 * that carries it matters. Any unknown fields read in are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMonsterValley
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1883_MonsterValleyGoToBossReqMessage")]
	public class C1883_MonsterValleyGoToBossReqMessage : global::ProtoBuf.IExtensible
	{
		public C1883_MonsterValleyGoToBossReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

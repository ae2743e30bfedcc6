/*
 * Carries a single string npcId as a protobuf-net contract. An instance whose npcId is left at its
 * default serializes to no field bytes at all.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0218_NpcDestroyNotifyMessage")]
	public class C0218_NpcDestroyNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0218_NpcDestroyNotifyMessage() {}

		private string _npcId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}

		/// <summary>
		/// Holds fields read from the wire that this class does not declare, so they can be written
		/// back out. It stays null until something asks for it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

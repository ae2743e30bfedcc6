/*
 * Request contract that sends one string, npcId, at tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoSportsBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0733_SportsBattleLootReqMessage")]
	public class C0733_SportsBattleLootReqMessage : global::ProtoBuf.IExtensible
	{
		public C0733_SportsBattleLootReqMessage() {}

		private string _npcId = "";
		/// <summary>
		/// An empty npcId equals the default "" and is not written, so the receiver gets a message
		/// with no tag 1 and reads "" back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
